using System;
using System.Windows.Forms;

namespace LORVINOR.Sensors.Cyririo
{
    /// <summary>
    /// Spalte der Regeltabelle, deren Zellen mit einem SyntaxTextBoxEditingControl bearbeitet
    /// werden
    /// </summary>
    public class SyntaxTextBoxColumn : DataGridViewColumn
    {
        public SyntaxTextBoxColumn()
            : base(new SyntaxTextBoxCell())
        {
        }

        /// <summary>
        /// Textzelle, die zum Bearbeiten das SyntaxTextBoxEditingControl verwendet
        /// </summary>
        public class SyntaxTextBoxCell : DataGridViewTextBoxCell
        {
            public override Type EditType
            {
                get { return typeof(SyntaxTextBoxEditingControl); }
            }
        }
    }

    /// <summary>
    /// Editor einer Regelzelle. OhvJavascript merkt sich den zuletzt benutzten Editor, um auch
    /// nach Ende der Bearbeitung Sonderzeichen an der Schreibmarke einzufügen.
    /// </summary>
    public class SyntaxTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
    }
}
