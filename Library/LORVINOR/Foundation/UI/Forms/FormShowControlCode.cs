/*
 * Dialog that renders a text as a DataMatrix image and shows it with an explanation, an optional
 * hint and a close button. The caller sets CodeText, UnderlineText and ShowHint after
 * construction. The image is built at once inside the CodeText setter and is disposed together
 * with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataMatrix.net;

using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// Shows one control code as a DataMatrix for the reader to scan, with an explanation below
    /// it and, if wanted, a hint how to use it.
    /// </summary>
    public class FormShowControlCode : Form
    {
        private PictureBox pictureBox_Code;
        private Label label_Underline;
        private Label label_Hint;
        private OmniButton omniButton_Schliessen;

        public FormShowControlCode()
        {
            InitializeComponent();
            BackColor = DefaultColors.pfLightGray;
        }

        /// <summary>
        /// The content of the code. The text carries the reader's own command framing, so it is
        /// encoded as it is (ASCII, not marked as reader programming).
        /// </summary>
        public string CodeText
        {
            set
            {
                // The picture box centres the bitmap without scaling it, so the shown size follows
                // from ModuleSize, MarginSize and the length of the text.
                DmtxImageEncoderOptions options = new DmtxImageEncoderOptions();
                options.Scheme = DmtxScheme.DmtxSchemeAscii;
                options.MarginSize = 9;
                options.ModuleSize = 5;
                try
                {
                    pictureBox_Code.Image = new DmtxImageEncoder().EncodeImage(value, options);
                }
                catch (Exception ex)
                {
                    // A failed encoding leaves the previous image in place and only informs the
                    // user; the exception is not rethrown.
                    MessageBoxExManager.Show(this, "Error creating code image: " + ex.Message, Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
            }
        }

        /// <summary>
        /// Explanation shown below the code
        /// </summary>
        public string UnderlineText
        {
            get { return label_Underline.Text; }
            set { label_Underline.Text = value; }
        }

        /// <summary>
        /// Shows or hides the hint how to use the code
        /// </summary>
        public bool ShowHint
        {
            set { label_Hint.Visible = value; }
        }

        private void FormShowControlCode_Load(object sender, EventArgs e)
        {
            Text = Language.getTranslation("steuercode");
        }

        private void omniButton_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The image is null when CodeText was never set or every encoding failed. It is
            // disposed here because a PictureBox does not dispose its Image.
            if (disposing && pictureBox_Code.Image != null)
                pictureBox_Code.Image.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// pictureBox_Code is added to Controls first so that it is docked last and fills what the
        /// top hint strip and the two bottom strips leave free. CancelButton lets Esc close the
        /// dialog like the close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Code = new PictureBox();
            this.label_Underline = new Label();
            this.label_Hint = new Label();
            this.omniButton_Schliessen = new OmniButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Code)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Hint
            // 
            this.label_Hint.Dock = DockStyle.Top;
            this.label_Hint.Name = "label_Hint";
            this.label_Hint.Padding = new Padding(8);
            this.label_Hint.Size = new Size(420, 48);
            this.label_Hint.Text = "Scan this code with the reader to apply the settings.";
            // 
            // pictureBox_Code
            // 
            this.pictureBox_Code.BackColor = Color.White;
            this.pictureBox_Code.Dock = DockStyle.Fill;
            this.pictureBox_Code.Name = "pictureBox_Code";
            this.pictureBox_Code.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // label_Underline
            // 
            this.label_Underline.AutoSize = false;
            this.label_Underline.Dock = DockStyle.Bottom;
            this.label_Underline.Name = "label_Underline";
            this.label_Underline.Padding = new Padding(8);
            this.label_Underline.Size = new Size(420, 90);
            // 
            // omniButton_Schliessen
            // 
            this.omniButton_Schliessen.DefaultText = "schliessen";
            this.omniButton_Schliessen.Dock = DockStyle.Bottom;
            this.omniButton_Schliessen.Name = "omniButton_Schliessen";
            this.omniButton_Schliessen.Size = new Size(420, 30);
            this.omniButton_Schliessen.Click += new EventHandler(this.omniButton_Schliessen_Click);
            // 
            // FormShowControlCode
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 520);
            this.Controls.Add(this.pictureBox_Code);
            this.Controls.Add(this.label_Hint);
            this.Controls.Add(this.label_Underline);
            this.Controls.Add(this.omniButton_Schliessen);
            this.CancelButton = this.omniButton_Schliessen;
            this.MinimizeBox = false;
            this.Name = "FormShowControlCode";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FormShowControlCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Code)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
