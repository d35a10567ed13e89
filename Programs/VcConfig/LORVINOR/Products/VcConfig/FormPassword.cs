/*
 * A modal dialog asks for a new password twice and returns it through NewPassword once both
 * entries match. The OK click handler compares the two boxes. Only on a match does it set
 * NewPassword and then DialogResult, which closes a dialog shown with ShowDialog.
 */
using System;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Change password: the new password typed twice; OK only when both are equal.
    /// </summary>
    public class FormPassword : Form
    {
        private TextBox textBox_New = new TextBox();
        private TextBox textBox_Repeat = new TextBox();

        /// <summary>
        /// Builds the dialog.
        /// </summary>
        public FormPassword()
        {
            this.Text = Language.getTranslation("passwort_aendern");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(260, 104);
            textBox_New.UseSystemPasswordChar = true;
            textBox_Repeat.UseSystemPasswordChar = true;
            textBox_New.SetBounds(12, 12, 236, 22);
            textBox_Repeat.SetBounds(12, 40, 236, 22);
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(170, 70, 78, 26);
            ok.Click += new EventHandler(button_Ok_Click);
            this.Controls.AddRange(new Control[] { textBox_New, textBox_Repeat, ok });
        }

        /// <summary>
        /// The new password once OK was given.
        /// </summary>
        public string NewPassword { get; private set; } = string.Empty;

        private void button_Ok_Click(object sender, EventArgs e)
        {
            // The comparison is ordinal and case-sensitive. On a mismatch nothing happens and the
            // dialog stays open without a message. Two empty boxes match, so an empty password is
            // accepted.
            if (textBox_New.Text == textBox_Repeat.Text)
            {
                NewPassword = textBox_New.Text;
                // NewPassword is set only on this path, so callers should read it only when
                // ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
