/*
 * Second wizard page for sending a firmware file: a picture with instruction text, a button to
 * choose a file, a label showing the chosen file name and an Ok button. Both buttons only raise
 * the base-class wizard event with page index 1, and a chosen name enters the page only through
 * FirmwareFilename. The label text "-" means no file, and both the FirmwareFilename setter and the
 * VisibleChanged handler keep Ok disabled exactly while the label holds it.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
    public class WP1SendFile : WizardPage
    {
        private IContainer components = null;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_Anleitung;
        private System.Windows.Forms.PictureBox pictureBox;
        private OmniButton omniButton_Ok;
        private OmniButton omniButton_DateiAuswaehlen;
        private System.Windows.Forms.Label label_Datei;
        private OmniLabel omniLabel_AusgewaehlteDatei;

        public WP1SendFile(WizardFormBase parent) : base(parent)
        {
            InitializeComponent();

            this.Size = this.Size;
            this.ParentWizardForm.DiscoverPagePanelSize(this.Size);

            this.Title = "Step 2 - " + Language.getTranslation("firmware_update");
            this.Subtitle = Language.getTranslation("neue_firmwaredatei_auf_sensor_aufspielen");
        }

        public String FirmwareFilename
        {
            get { return this.label_Datei.Text; }
            set
            {
                this.label_Datei.Text = value;
                // Any value other than the placeholder, even an empty string, enables Ok; writing
                // "-" back disables it again.
                this.omniButton_Ok.Enabled = (value != "-");
            }
        }

        private void omniButton_Ok_Click(object sender, EventArgs e)
        {
            // Eventhandler in der WizardSteuerung als Wrapper aufrufen
            Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(1, omniButton_Ok));
        }

        private void omniButton_DateiAuswaehlen_Click(object sender, EventArgs e)
        {
            // Eventhandler in der WizardSteuerung als Wrapper aufrufen
            Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(1, omniButton_DateiAuswaehlen));
        }

        /// <summary>
        /// Recomputes Ok from the label on each show or hide, then clears only the Enabled bit of
        /// ButtonStateNext, leaving its other flags.
        /// </summary>
        private void WP1SendFile_VisibleChanged(object sender, EventArgs e)
        {
            // Ok-Taste nur aktivieren, wenn eine Datei ausgewählt ist
            this.omniButton_Ok.Enabled = (this.label_Datei.Text != "-");

            // Buttonzustand zurücksetzen
            this.ButtonStateNext &= ~WizardButtonState.Enabled;
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP1SendFile));
            this.omniLabel_Anleitung = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.omniButton_Ok = new OmniButton();
            this.omniButton_DateiAuswaehlen = new OmniButton();
            this.label_Datei = new System.Windows.Forms.Label();
            this.omniLabel_AusgewaehlteDatei = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // omniLabel_Anleitung
            // 
            this.omniLabel_Anleitung.AutoEllipsis = true;
            this.omniLabel_Anleitung.DefaultText = "anleitung_firmwareupdate_pxv";
            this.omniLabel_Anleitung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel_Anleitung.Location = new System.Drawing.Point(396, 12);
            this.omniLabel_Anleitung.Name = "omniLabel_Anleitung";
            this.omniLabel_Anleitung.Size = new System.Drawing.Size(277, 144);
            this.omniLabel_Anleitung.TabIndex = 5;
            this.omniLabel_Anleitung.Text = resources.GetString("omniLabel_Anleitung.Text");
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(15, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(375, 281);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // omniButton_Ok
            // 
            this.omniButton_Ok.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Ok.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Ok.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_Ok.DefaultText = "ok";
            this.omniButton_Ok.Enabled = false;
            this.omniButton_Ok.HelpText = null;
            this.omniButton_Ok.IsCancelButton = false;
            this.omniButton_Ok.Location = new System.Drawing.Point(561, 237);
            this.omniButton_Ok.Name = "omniButton_Ok";
            this.omniButton_Ok.Size = new System.Drawing.Size(96, 56);
            this.omniButton_Ok.TabIndex = 6;
            this.omniButton_Ok.Tag = "Ok";
            this.omniButton_Ok.Text = "&Ok";
            this.omniButton_Ok.UseVisualStyleBackColor = true;
            this.omniButton_Ok.Value = null;
            this.omniButton_Ok.Click += new System.EventHandler(this.omniButton_Ok_Click);
            // 
            // omniButton_DateiAuswaehlen
            // 
            this.omniButton_DateiAuswaehlen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_DateiAuswaehlen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_DateiAuswaehlen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_DateiAuswaehlen.DefaultText = "datei_auswaehlen";
            this.omniButton_DateiAuswaehlen.HelpText = null;
            this.omniButton_DateiAuswaehlen.IsCancelButton = false;
            this.omniButton_DateiAuswaehlen.Location = new System.Drawing.Point(412, 237);
            this.omniButton_DateiAuswaehlen.Name = "omniButton_DateiAuswaehlen";
            this.omniButton_DateiAuswaehlen.Size = new System.Drawing.Size(96, 56);
            this.omniButton_DateiAuswaehlen.TabIndex = 7;
            this.omniButton_DateiAuswaehlen.Tag = "SelectFile";
            this.omniButton_DateiAuswaehlen.Text = "Datei auswählen";
            this.omniButton_DateiAuswaehlen.UseVisualStyleBackColor = true;
            this.omniButton_DateiAuswaehlen.Value = null;
            this.omniButton_DateiAuswaehlen.Click += new System.EventHandler(this.omniButton_DateiAuswaehlen_Click);
            // 
            // label_Datei
            // 
            this.label_Datei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.label_Datei.Location = new System.Drawing.Point(396, 180);
            this.label_Datei.Name = "label_Datei";
            this.label_Datei.Size = new System.Drawing.Size(277, 43);
            this.label_Datei.TabIndex = 8;
            this.label_Datei.Text = "-";
            // 
            // omniLabel_AusgewaehlteDatei
            // 
            this.omniLabel_AusgewaehlteDatei.AutoEllipsis = true;
            this.omniLabel_AusgewaehlteDatei.AutoSize = true;
            this.omniLabel_AusgewaehlteDatei.DefaultText = "ausgewaehlte_datei";
            this.omniLabel_AusgewaehlteDatei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.omniLabel_AusgewaehlteDatei.Location = new System.Drawing.Point(396, 153);
            this.omniLabel_AusgewaehlteDatei.Name = "omniLabel_AusgewaehlteDatei";
            this.omniLabel_AusgewaehlteDatei.Size = new System.Drawing.Size(120, 16);
            this.omniLabel_AusgewaehlteDatei.TabIndex = 9;
            this.omniLabel_AusgewaehlteDatei.Text = "Ausgewählte Datei";
            // 
            // WP1SendFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.omniLabel_AusgewaehlteDatei);
            this.Controls.Add(this.label_Datei);
            this.Controls.Add(this.omniButton_DateiAuswaehlen);
            this.Controls.Add(this.omniButton_Ok);
            this.Controls.Add(this.omniLabel_Anleitung);
            this.Controls.Add(this.pictureBox);
            this.Name = "WP1SendFile";
            this.Size = new System.Drawing.Size(681, 307);
            this.VisibleChanged += new System.EventHandler(this.WP1SendFile_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
