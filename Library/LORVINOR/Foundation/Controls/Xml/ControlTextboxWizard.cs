using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Textbox of the wizard pages: built by the designer without an element and bound later by
    /// its Tag to the sensor's element (WPBaseXML.updateControls sets Model).
    /// </summary>
    public class ControlTextboxWizard : ControlTextbox
    {
        private TextBox _valueBox;

        /// <summary>
        /// Creates the textbox on an empty text element, which stands in until the sensor's
        /// element is set as Model.
        /// </summary>
        public ControlTextboxWizard()
            : base(new ElementTextbox())
        {
            _valueBox = findValueBox(Controls);
        }

        /// <summary>
        /// Gets or sets the most characters the user can type; the designer's -1 means no limit.
        /// </summary>
        public new int MaxLength
        {
            get { return base.MaxLength; }
            set { base.MaxLength = value < 0 ? 32767 : value; }
        }

        /// <summary>
        /// Gets or sets the background colour of the value field.
        /// </summary>
        public Color ValueBackColor
        {
            get { return _valueBox.BackColor; }
            set { _valueBox.BackColor = value; }
        }

        /// <summary>
        /// The text field that shows the value, found among the child controls.
        /// </summary>
        protected TextBox ValueBox
        {
            get { return _valueBox; }
        }

        private static TextBox findValueBox(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                TextBox box = control as TextBox ?? findValueBox(control.Controls);
                if (box != null)
                    return box;
            }
            return null;
        }
    }
}
