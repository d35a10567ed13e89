using System.IO;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Window with additional information on an info point of a wizard page. The wizard sets its
    /// Text (page type name and the clicked word) and shows it; the text is loaded from the RTF
    /// file of that name in the folder of the current language. Closing only hides the window, so
    /// the wizard can show it again.
    /// </summary>
    public class FormAdditionalInfo : Form
    {
        private OmniRichTextBox omniRichTextBoxInfo;

        /// <summary>
        /// Creates the window.
        /// </summary>
        public FormAdditionalInfo()
        {
            omniRichTextBoxInfo = new OmniRichTextBox();
            omniRichTextBoxInfo.Dock = DockStyle.Fill;
            omniRichTextBoxInfo.ReadOnly = true;
            omniRichTextBoxInfo.BackColor = System.Drawing.SystemColors.Window;
            omniRichTextBoxInfo.BorderStyle = BorderStyle.None;
            Controls.Add(omniRichTextBoxInfo);
            ClientSize = new System.Drawing.Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Loads the text of the info point when the window is shown.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            if (Visible)
            {
                omniRichTextBoxInfo.Clear();
                omniRichTextBoxInfo.FilePath = Language.CurrentThreadLanguage + Path.DirectorySeparatorChar + Text + ".rtf";
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Hides the window instead of closing it when the user closes it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
