using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// Table of special characters (the ASCII control characters) or of code symbologies; a
    /// double click or "insert" hands the chosen entry to OnInsertClicked in the form the text
    /// it goes into needs:
    /// <list type="bullet">
    /// <item>for a script (forScript): the control character's symbol (U+2400 + code, DEL
    /// U+2421), which ReplaceSpecialCharsWithFormat turns into "\xNN" when the script is made;
    /// a symbology by its name;</item>
    /// <item>for a serial reader: "\xNN";</item>
    /// <item>for a reader in USB keyboard mode: "/t" for TAB, "/n" for CR, "/xNN" for the
    /// others.</item>
    /// </list>
    /// </summary>
    public class FormSpecialSigns : Form
    {
        /// <summary>
        /// Handler of OnInsertClicked
        /// </summary>
        public delegate void OnInsertClickedEventHandler(string value);

        /// <summary>
        /// Raised with the value of the chosen entry
        /// </summary>
        public event OnInsertClickedEventHandler OnInsertClicked;

        /// <summary>
        /// What the table lists
        /// </summary>
        public enum TableContent
        {
            /// <summary>the control characters as symbols</summary>
            Unicode,
            /// <summary>the code symbologies</summary>
            Symbology,
            /// <summary>the control characters as the reader takes them</summary>
            ASCII
        }

        private static readonly string[] ControlNames =
        {
            "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
            "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US"
        };

        private static readonly string[] Symbologies =
        {
            "Aztec", "Codabar", "Code 11", "Code 39", "Code 93", "Code 128", "DataMatrix", "EAN-8", "EAN-13",
            "Interleaved 2 of 5", "MaxiCode", "PDF417", "QR Code", "RSS", "UPC-A", "UPC-E"
        };

        private const char DelSymbol = '\u2421';

        private readonly bool _forScript;
        private readonly bool _isSerial;
        private TableContent _tableContent;
        private DataGridView dataGridView_Signs;
        private DataGridViewTextBoxColumn Column_Sign;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Value;
        private OmniButton omniButton_Einfuegen;
        private OmniButton omniButton_Schliessen;

        /// <summary>
        /// The table for a script or for a reader's prefix and suffix
        /// </summary>
        /// <param name="forScript">true: values for a decode-rule script</param>
        /// <param name="isSerial">true: the reader is connected serially, false: in USB keyboard mode</param>
        /// <param name="height">height of the window</param>
        public FormSpecialSigns(bool forScript, bool isSerial, int height)
        {
            _forScript = forScript;
            _isSerial = isSerial;
            InitializeComponent();
            BackColor = DefaultColors.pfLightGray;
            Height = height;
            CurrentTableContent = TableContent.ASCII;
        }

        /// <summary>
        /// What the table lists; setting it fills the table
        /// </summary>
        public TableContent CurrentTableContent
        {
            get { return _tableContent; }
            set
            {
                _tableContent = value;
                dataGridView_Signs.Rows.Clear();
                if (value == TableContent.Symbology)
                {
                    foreach (string name in Symbologies)
                        dataGridView_Signs.Rows.Add(string.Empty, name, name);
                }
                else
                {
                    for (int code = 0; code < 32; code++)
                        dataGridView_Signs.Rows.Add(Symbol(code).ToString(), ControlNames[code], ValueOf(code));
                    dataGridView_Signs.Rows.Add(DelSymbol.ToString(), "DEL", ValueOf(127));
                }
            }
        }

        /// <summary>
        /// Turns the symbols of the control characters into "\xNN"
        /// </summary>
        public static void ReplaceSpecialCharsWithFormat(ref string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                int code = Code(c);
                result.Append(code >= 0 ? "\\x" + code.ToString("x2") : c.ToString());
            }
            text = result.ToString();
        }

        /// <summary>
        /// Turns the control characters into their symbols, for showing
        /// </summary>
        public static void ReplaceSpecialCharsWithSymbol(ref string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                if (c < 32)
                    result.Append(Symbol(c));
                else if (c == 127)
                    result.Append(DelSymbol);
                else
                    result.Append(c);
            }
            text = result.ToString();
        }

        /// <summary>
        /// The symbol of a control character
        /// </summary>
        private static char Symbol(int code)
        {
            return code == 127 ? DelSymbol : (char)(0x2400 + code);
        }

        /// <summary>
        /// The control character a symbol stands for, or -1
        /// </summary>
        private static int Code(char symbol)
        {
            if (symbol >= '\u2400' && symbol < '\u2420')
                return symbol - 0x2400;
            return symbol == DelSymbol ? 127 : -1;
        }

        /// <summary>
        /// The value inserted for a control character
        /// </summary>
        private string ValueOf(int code)
        {
            if (_forScript && _tableContent == TableContent.Unicode)
                return Symbol(code).ToString();
            if (_isSerial || _forScript)
                return "\\x" + code.ToString("x2");
            if (code == 9)
                return "/t";
            if (code == 13)
                return "/n";
            return "/x" + code.ToString("x2");
        }

        private void Insert()
        {
            if (dataGridView_Signs.CurrentRow == null || OnInsertClicked == null)
                return;
            OnInsertClicked((string)dataGridView_Signs.CurrentRow.Cells[Column_Value.Index].Value);
        }

        private void FormSpecialSigns_Load(object sender, EventArgs e)
        {
            Text = Language.getTranslation("sonderzeichen_einfuegen");
        }

        private void dataGridView_Signs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                Insert();
        }

        private void omniButton_Einfuegen_Click(object sender, EventArgs e)
        {
            Insert();
        }

        private void omniButton_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView_Signs = new DataGridView();
            this.Column_Sign = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Value = new DataGridViewTextBoxColumn();
            this.omniButton_Einfuegen = new OmniButton();
            this.omniButton_Schliessen = new OmniButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Signs)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Signs
            // 
            this.dataGridView_Signs.AllowUserToAddRows = false;
            this.dataGridView_Signs.AllowUserToDeleteRows = false;
            this.dataGridView_Signs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Signs.BackgroundColor = Color.White;
            this.dataGridView_Signs.Columns.AddRange(new DataGridViewColumn[] { this.Column_Sign, this.Column_Name, this.Column_Value });
            this.dataGridView_Signs.Dock = DockStyle.Fill;
            this.dataGridView_Signs.MultiSelect = false;
            this.dataGridView_Signs.Name = "dataGridView_Signs";
            this.dataGridView_Signs.ReadOnly = true;
            this.dataGridView_Signs.RowHeadersVisible = false;
            this.dataGridView_Signs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Signs.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_Signs_CellDoubleClick);
            this.Column_Sign.HeaderText = "";
            this.Column_Sign.Name = "Column_Sign";
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Value.HeaderText = "Value";
            this.Column_Value.Name = "Column_Value";
            // 
            // omniButton_Einfuegen
            // 
            this.omniButton_Einfuegen.DefaultText = "einfuegen";
            this.omniButton_Einfuegen.Dock = DockStyle.Bottom;
            this.omniButton_Einfuegen.Name = "omniButton_Einfuegen";
            this.omniButton_Einfuegen.Size = new Size(260, 30);
            this.omniButton_Einfuegen.Click += new EventHandler(this.omniButton_Einfuegen_Click);
            // 
            // omniButton_Schliessen
            // 
            this.omniButton_Schliessen.DefaultText = "schliessen";
            this.omniButton_Schliessen.Dock = DockStyle.Bottom;
            this.omniButton_Schliessen.Name = "omniButton_Schliessen";
            this.omniButton_Schliessen.Size = new Size(260, 30);
            this.omniButton_Schliessen.Click += new EventHandler(this.omniButton_Schliessen_Click);
            // 
            // FormSpecialSigns
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(260, 400);
            this.Controls.Add(this.dataGridView_Signs);
            this.Controls.Add(this.omniButton_Einfuegen);
            this.Controls.Add(this.omniButton_Schliessen);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormSpecialSigns";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormSpecialSigns_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Signs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
