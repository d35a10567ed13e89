/*
 * Builds the first wizard page, which offers a save button and shows the name of the saved
 * parameter file. The page does no saving itself: a button click goes out through the base-class
 * wizard event with page index 0, and the file name shown is whatever a caller writes into
 * ParameterFilename. Whenever visibility changes, the Next button loses its Enabled flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
    public class WP0SaveData : WizardPage
    {
        private IContainer components = null;
        private OmniButton omniButton_Speichern;
        private OmniLabel omniLabel_GespeicherteDatei;
        private System.Windows.Forms.Label label_Datei;
        private System.Windows.Forms.Panel panel_Controls;

        public WP0SaveData(WizardFormBase parent) : base(parent, WizardPageType.INTERIOR)
        {
            InitializeComponent();

            this.Size = this.Size;
            // Runs after InitializeComponent so that the parent form receives the designer size of
            // 681 by 307.
            this.ParentWizardForm.DiscoverPagePanelSize(this.Size);

            this.Title = "Step 1 - " + Language.getTranslation("job_speichern");
            this.Subtitle = Language.getTranslation("aktuellen_parametersatz_speichern");
        }

        public String ParameterFilename
        {
            get { return this.label_Datei.Text; }
            set { this.label_Datei.Text = value; }
        }

        private void omniButton_Speichern_Click(object sender, EventArgs e)
        {
            // Eventhandler in der WizardSteuerung als Wrapper aufrufen
            base.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(0, omniButton_Speichern));
        }

        /// <summary>
        /// Runs on both show and hide; the AND with the complement clears only the Enabled bit, so
        /// other ButtonStateNext flags stay as they were.
        /// </summary>
        private void WP0SaveData_VisibleChanged(object sender, EventArgs e)
        {
            // Buttonzustand zurücksetzen
            this.ButtonStateNext &= ~WizardButtonState.Enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.omniButton_Speichern = new OmniButton();
            this.omniLabel_GespeicherteDatei = new OmniLabel();
            this.label_Datei = new System.Windows.Forms.Label();
            this.panel_Controls = new System.Windows.Forms.Panel();
            this.panel_Controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniButton_Speichern
            // 
            this.omniButton_Speichern.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Speichern.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Speichern.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_Speichern.DefaultText = "job_speichern";
            this.omniButton_Speichern.HelpText = null;
            this.omniButton_Speichern.IsCancelButton = false;
            this.omniButton_Speichern.Location = new System.Drawing.Point(0, 3);
            this.omniButton_Speichern.Name = "omniButton_Speichern";
            this.omniButton_Speichern.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Speichern.TabIndex = 0;
            this.omniButton_Speichern.Tag = "SaveJobFile";
            this.omniButton_Speichern.Text = "Job &speichern";
            this.omniButton_Speichern.UseVisualStyleBackColor = true;
            this.omniButton_Speichern.Value = null;
            this.omniButton_Speichern.Click += new System.EventHandler(this.omniButton_Speichern_Click);
            // 
            // omniLabel_GespeicherteDatei
            // 
            this.omniLabel_GespeicherteDatei.AutoEllipsis = true;
            this.omniLabel_GespeicherteDatei.AutoSize = true;
            this.omniLabel_GespeicherteDatei.DefaultText = "gespeicherte_datei";
            this.omniLabel_GespeicherteDatei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.omniLabel_GespeicherteDatei.Location = new System.Drawing.Point(1, 89);
            this.omniLabel_GespeicherteDatei.Name = "omniLabel_GespeicherteDatei";
            this.omniLabel_GespeicherteDatei.Size = new System.Drawing.Size(124, 16);
            this.omniLabel_GespeicherteDatei.TabIndex = 11;
            this.omniLabel_GespeicherteDatei.Text = "Gespeicherte Datei";
            // 
            // label_Datei
            // 
            this.label_Datei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.label_Datei.Location = new System.Drawing.Point(152, 89);
            this.label_Datei.Name = "label_Datei";
            this.label_Datei.Size = new System.Drawing.Size(495, 37);
            this.label_Datei.TabIndex = 10;
            this.label_Datei.Text = "-";
            // 
            // panel_Controls
            // 
            this.panel_Controls.Controls.Add(this.omniButton_Speichern);
            this.panel_Controls.Controls.Add(this.omniLabel_GespeicherteDatei);
            this.panel_Controls.Controls.Add(this.label_Datei);
            this.panel_Controls.Location = new System.Drawing.Point(17, 20);
            this.panel_Controls.Name = "panel_Controls";
            this.panel_Controls.Size = new System.Drawing.Size(661, 144);
            this.panel_Controls.TabIndex = 12;
            // 
            // WP0SaveData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel_Controls);
            this.Name = "WP0SaveData";
            this.Size = new System.Drawing.Size(681, 307);
            this.VisibleChanged += new System.EventHandler(this.WP0SaveData_VisibleChanged);
            this.panel_Controls.ResumeLayout(false);
            this.panel_Controls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
