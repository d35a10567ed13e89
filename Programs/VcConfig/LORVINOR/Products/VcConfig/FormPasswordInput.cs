using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Asks for the password of a protected function (firmware update, LED calibration, ...).
    /// OK closes it with DialogResult.OK only when the typed password equals DesiredPw.
    /// </summary>
    public class FormPasswordInput : Form
    {
        private TextBox textBox_Password = new TextBox();

        /// <summary>
        /// Builds the dialog.
        /// </summary>
        public FormPasswordInput()
        {
            this.Text = Language.getTranslation("passwort");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(260, 76);
            textBox_Password.UseSystemPasswordChar = true;
            textBox_Password.SetBounds(12, 12, 236, 22);
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(170, 42, 78, 26);
            ok.Click += new EventHandler(button_Ok_Click);
            this.Controls.AddRange(new Control[] { textBox_Password, ok });
            this.AcceptButton = ok;
        }

        /// <summary>
        /// The password the function wants.
        /// </summary>
        public string DesiredPw { get; set; } = string.Empty;

        private void button_Ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = textBox_Password.Text == DesiredPw ? DialogResult.OK : DialogResult.Cancel;
            textBox_Password.Clear();
        }
    }
}
