using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Dialog "displayed message types": one check box per log message type of the sensor. The
    /// checked types form the bit mask MessageValue (bit 0 errors, 1 warnings, 2 information,
    /// 3 debug; debug only for administrators).
    /// </summary>
    public class FormLogMessageFilter : Form
    {
        private static readonly string[] _typeKeys = { "fehler", "warnung", "information", "debug" };
        private OmniCheckBox[] _checkBoxes = new OmniCheckBox[_typeKeys.Length];

        /// <summary>
        /// Builds the dialog.
        /// </summary>
        /// <param name="administrator">true: the debug type may be chosen too</param>
        public FormLogMessageFilter(bool administrator)
        {
            this.Text = Language.getTranslation("angezeigte_meldungstypen");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(260, 40 + 26 * _typeKeys.Length);
            for (int i = 0; i < _typeKeys.Length; i++)
            {
                _checkBoxes[i] = new OmniCheckBox();
                _checkBoxes[i].DefaultText = _typeKeys[i];
                _checkBoxes[i].SetBounds(12, 10 + 26 * i, 236, 22);
                _checkBoxes[i].Visible = i < 3 || administrator;
                this.Controls.Add(_checkBoxes[i]);
            }
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(170, 8 + 26 * _typeKeys.Length, 78, 26);
            this.Controls.Add(ok);
            this.AcceptButton = ok;
        }

        /// <summary>
        /// Bit mask of the chosen message types.
        /// </summary>
        public int MessageValue
        {
            get
            {
                int value = 0;
                for (int i = 0; i < _checkBoxes.Length; i++)
                {
                    if (_checkBoxes[i].Checked)
                    {
                        value |= 1 << i;
                    }
                }
                return value;
            }
            set
            {
                for (int i = 0; i < _checkBoxes.Length; i++)
                {
                    _checkBoxes[i].Checked = value > -1 && (value & (1 << i)) != 0;
                }
            }
        }
    }
}
