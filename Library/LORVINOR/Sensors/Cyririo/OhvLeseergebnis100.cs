/*
 * Lets the user edit the prefix and suffix that are placed around a read result, and whether the
 * code type is output, and sends each change to the sensor at once. The values live in
 * CyririoParameters.Instance. The text boxes show them with control characters written as %xx, and
 * each edit stores the decoded characters. Special characters come from fixed button strings or
 * from a FormSpecialSigns window, and are inserted at the caret of the prefix or suffix box. Which
 * button group is visible depends on TheSensor.Instance.CurrentConnectionType.
 */
using System;
using System.Text;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.Communication.Cyririo;
using LORVINOR.Foundation.Localization;
using System.Text.RegularExpressions;
using System.Globalization;
using LORVINOR.Types;

namespace LORVINOR.Sensors.Cyririo
{
    public partial class OhvLeseergebnis : Subtabs
    {
        #region Private fields

        /// <summary>
        /// Holds the most recently opened special-character window; each "weitere" click replaces
        /// it with a new one.
        /// </summary>
        private FormSpecialSigns _formSpecialSigns;              //Sonderzeichen-Fenster
        /// <summary>
        /// Target box for inserts from the special-character window; it starts as the prefix box
        /// and changes only on a Click in either box.
        /// </summary>
        private TextBox _currentTextbox;                         //Aktuell benutzte TextBox

        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent must run before setValues, which writes into the controls; writing
        /// the box texts raises TextChanged, which stores the values back and sends them.
        /// </summary>
        public OhvLeseergebnis()
        {
            InitializeComponent();
            _currentTextbox = textBox_Praefix;
            setValues();
        }
        #endregion // Constructors

        #region Form events


        private void OhvLeseergebnis100_Load(object sender, EventArgs e)
        {
            //Löschen Buttons passend
            omniButton_PraefixLoeschen.Enabled = textBox_Praefix.Text != string.Empty;
            omniButton_SuffixLoeschen.Enabled = textBox_Suffix.Text != string.Empty;

            //Je nach Typ Buttons anzeigen oder nicht
            omniGroupBox_SonderzeichenSeriell.Visible = TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Serial;
            // If the connection type is neither Serial nor Usb, both special-character groups stay
            // hidden.
            omniGroupBox_SonderzeichenUsb.Visible = TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb;
        }


        #endregion // Form events

        #region Public methods

        /// <summary>
        /// Einstellungswerte definiert das Objekt frei, es ist aber wichtig, dass auch das Senden von Werten an den Sensor, bzw. das Verändern der
        /// Elemente in diese Methode mit einbezogen wird und auch bei 'RestoreDefault' z.B im Designer definierte Werte vorgenommen werden.
        /// </summary>
        public override void setValues()
        {
            omniCheckBox_CodeartGelesenerCode.Checked = CyririoParameters.Instance.codeartAusgeben.Value;
            // Stored values hold raw characters, so control characters are shown escaped, e.g.
            // "\r\n" is shown as "%0d%0a".
            textBox_Praefix.Text = hexToString(CyririoParameters.Instance.praefix.Value);
            textBox_Suffix.Text = hexToString(CyririoParameters.Instance.suffix.Value);
            omniButton_PraefixLoeschen.Enabled = textBox_Praefix.Text != string.Empty;
            omniButton_SuffixLoeschen.Enabled = textBox_Suffix.Text != string.Empty;
        }

        /// <summary>
        /// Alle Einstellungswerte aus diesem Control an den Sensor senden
        /// </summary>
        public override void sendValues()
        {
            // Sends three blocking 'P' commands in this order: prefix, suffix, code-type flag.
            sendPraefix();
            sendSuffix();
            sendCodeartEinschalten();
        }
        private void sendPraefix()
        {
            // Sends the stored form, in which %xx escapes are already decoded to characters, not
            // the escaped text shown in the box.
            Connection.SendCommandDataBlocking('P', "(prefix)" + CyririoParameters.Instance.praefix.Value);
        }

        private void sendSuffix()
        {
            Connection.SendCommandDataBlocking('P', "(suffix)" + CyririoParameters.Instance.suffix.Value);
        }

        private void sendCodeartEinschalten()
        {
            // The flag goes out as "(ED)1" or "(ED)0".
            if(CyririoParameters.Instance.codeartAusgeben.Value) Connection.SendCommandDataBlocking('P', "(ED)1");
            else Connection.SendCommandDataBlocking('P', "(ED)0");
        }
        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Each change, including each keystroke, stores the value and sends it to the sensor with
        /// a blocking call.
        /// </summary>
        private void textBox_Praefix_TextChanged(object sender, EventArgs e)
        {
            omniButton_PraefixLoeschen.Enabled = textBox_Praefix.Text != string.Empty;
            // Decodes escapes before storing, e.g. "AB%0d" is stored as "AB" followed by char 13.
            CyririoParameters.Instance.praefix.Value = stringToHex(textBox_Praefix.Text);
            sendPraefix();
        }

        private void textBox_Suffix_TextChanged(object sender, EventArgs e)
        {
            omniButton_SuffixLoeschen.Enabled = textBox_Suffix.Text != string.Empty;
            CyririoParameters.Instance.suffix.Value = stringToHex(textBox_Suffix.Text);
            sendSuffix();
        }

        private void omniButton_PraefixLoeschen_Click(object sender, EventArgs e)
        {
            // Clearing the box runs textBox_Praefix_TextChanged, which stores the empty value,
            // sends it and disables this button.
            textBox_Praefix.Text = string.Empty;
        }

        private void omniButton_SuffixLoeschen_Click(object sender, EventArgs e)
        {
            textBox_Suffix.Text = string.Empty;
        }

        /// <summary>
        /// Fügt das entsprechende Zeichen in die Textbox ein. USB
        /// </summary>
        private void omniButton_PraefixTabUsb_Click(object sender, EventArgs e)
        {

            // One handler serves all four USB buttons and picks the action by comparing sender
            // with each button.
            if (sender.Equals(omniButton_PraefixTabUsb))
            {
                // Inserts at the caret; the resulting TextChanged decodes, stores and sends the
                // new prefix.
                textBox_Praefix.Text = textBox_Praefix.Text.Insert(textBox_Praefix.SelectionStart, @"%01X%1ean//t%04");
            }
            else if (sender.Equals(omniButton_SuffixEnterUsb))
            {
                textBox_Suffix.Text = textBox_Suffix.Text.Insert(textBox_Suffix.SelectionStart, @"%01X%1ean//n%04");
            }
            else if (sender.Equals(omniButton_SuffixTabUsb))
            {
                textBox_Suffix.Text = textBox_Suffix.Text.Insert(textBox_Suffix.SelectionStart, @"%01X%1ean//t%04");
            }
            else if (sender.Equals(omniButton_WeitereUsb))
            {
                // With no open forms the height argument is 100, otherwise the first open form's
                // height minus 50, e.g. 600 gives 550.
                _formSpecialSigns = new FormSpecialSigns(false, false, Application.OpenForms.Count == 0 ? 100 : Application.OpenForms[0].Height - 50);
                _formSpecialSigns.OnInsertClicked += new FormSpecialSigns.OnInsertClickedEventHandler(formSpecialSigns_OnInsertClicked);
                _formSpecialSigns.CurrentTableContent = FormSpecialSigns.TableContent.ASCII;
                _formSpecialSigns.Show(this);
            }
        }

        /// <summary>
        /// Fügt das entsprechende Zeichen in die Textbox ein.
        /// </summary>
        private void omniButton_PraefixTabSeriell_Click(object sender, EventArgs e)
        {

            // One handler serves all seven serial buttons, chosen by comparing sender with each
            // button.
            if (sender.Equals(omniButton_PraefixTabSeriell))
            {
                textBox_Praefix.Text = textBox_Praefix.Text.Insert(textBox_Praefix.SelectionStart, @"%09");
            }
            else if (sender.Equals(omniButton_PraefixCrLfSeriell))
            {
                // After TextChanged decodes it, "%0d%0a" is stored as char 13 followed by char 10.
                textBox_Praefix.Text = textBox_Praefix.Text.Insert(textBox_Praefix.SelectionStart, @"%0d%0a");
            }
            else if (sender.Equals(omniButton_SuffixTabSeriell))
            {
                textBox_Suffix.Text = textBox_Suffix.Text.Insert(textBox_Suffix.SelectionStart, @"%09");
            }
            else if (sender.Equals(omniButton_SuffixCrLfSeriell))
            {
                textBox_Suffix.Text = textBox_Suffix.Text.Insert(textBox_Suffix.SelectionStart, @"%0d%0a");
            }
            else if (sender.Equals(omniButton_SuffixCrSeriell))
            {
                textBox_Suffix.Text = textBox_Suffix.Text.Insert(textBox_Suffix.SelectionStart, @"%0d");
            }
            else if (sender.Equals(omniButton_SuffixLfSeriell))
            {
                textBox_Suffix.Text = textBox_Suffix.Text.Insert(textBox_Suffix.SelectionStart, @"%0a");
            }
            else if (sender.Equals(omniButton_WeitereSeriell))
            {
                // Differs from the USB call only in its second argument.
                _formSpecialSigns = new FormSpecialSigns(false, true, (Application.OpenForms.Count == 0 ? 100 : Application.OpenForms[0].Height - 50));
                _formSpecialSigns.OnInsertClicked += new FormSpecialSigns.OnInsertClickedEventHandler(formSpecialSigns_OnInsertClicked);
                _formSpecialSigns.CurrentTableContent = FormSpecialSigns.TableContent.ASCII;
                _formSpecialSigns.Show(this);
            }
        }

        /// <summary>
        /// Übernimmt Wert aus Sonderzeichen-Fenster in die aktuelle Textbox.
        /// </summary>
        private void formSpecialSigns_OnInsertClicked(string value)
        {
            //Wenn KeyboardMode Sonderzeichen anders verändern
            value = TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ? "%01X%1ean/" + value + "%04" : value.Replace("\\x", "%");

            // By here a USB value is wrapped in the same framing as the USB button strings, while
            // a serial value has each backslash-x pair turned into %, so "\x09" becomes "%09" and
            // is stored as a tab.
            _currentTextbox.Text = _currentTextbox.Text.Insert(_currentTextbox.SelectionStart, value);
            // Adds the inserted length to SelectionStart after Text was replaced.
            _currentTextbox.SelectionStart += value.Length;
        }

        #endregion // Private methods

        /// <summary>
        /// Reads Checked at Click time, stores it and sends the flag at once.
        /// </summary>
        private void omniCheckBox_CodeartGelesenerCode_Click(object sender, EventArgs e)
        {
            CyririoParameters.Instance.codeartAusgeben.Value = omniCheckBox_CodeartGelesenerCode.Checked;
            sendCodeartEinschalten();
        }
        /// <summary>
        /// Wandelt den String, der hexadezimal werte enthält in einen String mit den jeweiligen Ascii Zeichen um
        /// </summary>
        /// <param name="originalString">String, der von Hexadezimal in Ascii umgewandelt werden soll </param>
        /// <returns>String mit den jeweiligen Ascii Zeichen</returns>
        private string stringToHex(string originalString)
        {
            // Turns each % followed by exactly two hex digits into that character, e.g. "%0D" or
            // "%0d" gives char 13; "%zz" or "%1" stays as written.
            MatchEvaluator PerformReplace = delegate(Match a)
            {
                // The regex allows only two hex digits, so the parse always succeeds and yields 0
                // to 255.
                return string.Empty + (char)int.Parse(a.Value.Substring(1), NumberStyles.HexNumber);
            };
            return Regex.Replace(originalString, @"%[0-9a-fA-F]{2}", PerformReplace);
        }

        /// <summary>
        /// Wandelt die Ascii Zeichen in Hexcode
        /// </summary>
        /// <param name="originalString">String, der in Hexcode umgewandelt werden soll</param>
        /// <returns>Hexadezimal-String</returns>
        private string hexToString(string originalString)
        {
            // Escapes each control character as % with two lowercase hex digits, e.g. char 9 gives
            // "%09".
            MatchEvaluator PerformReplace = delegate(Match a)
            {
                // Control characters (\p{Cc}) are all at or below U+009F, so the byte cast loses
                // nothing and stringToHex restores the same character.
                return String.Format("%{0:x2}", (byte)a.Value[0]);
            };
            return Regex.Replace(originalString, @"\p{Cc}", PerformReplace);
        }

        /// <summary>
        /// Above 429 px the first four of the five columns stay at 107 each; otherwise each gets a
        /// quarter of the width, e.g. 400 gives 100, and 429 gives (int)107.25 = 107, so the sizes
        /// meet at the threshold.
        /// </summary>
        private void OhvLeseergebnis100_Resize(object sender, EventArgs e)
        {
            //Kleine Yuppy Buttons in der Mitte mitwachsen lassen
            if (omniGroupBox_SonderzeichenUsb.Width > 429)
            {
                tableLayoutPanel3.ColumnStyles[0].Width = 107;
                tableLayoutPanel3.ColumnStyles[1].Width = 107;
                tableLayoutPanel3.ColumnStyles[2].Width = 107;
                tableLayoutPanel3.ColumnStyles[3].Width = 107;
            }
            else
            {
                tableLayoutPanel3.ColumnStyles[0].Width = (int)(omniGroupBox_SonderzeichenUsb.Width * 0.25);
                tableLayoutPanel3.ColumnStyles[1].Width = (int)(omniGroupBox_SonderzeichenUsb.Width * 0.25);
                tableLayoutPanel3.ColumnStyles[2].Width = (int)(omniGroupBox_SonderzeichenUsb.Width * 0.25);
                tableLayoutPanel3.ColumnStyles[3].Width = (int)(omniGroupBox_SonderzeichenUsb.Width * 0.25);
            }
        }

        private void textBox_Praefix_Click(object sender, EventArgs e)
        {
            // Both boxes' Click events point here, so the clicked box becomes the insert target.
            _currentTextbox = sender as TextBox;
        }
    }
}
