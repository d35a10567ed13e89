/*
 * Third wizard page, which offers a Job-open button and shows the name of the parameter file to
 * load back. It works like the saving page: the click is raised through the base-class wizard
 * event with page index 2, and the file name is written in from outside through ParameterFilename,
 * which only reads and writes the label text. Whenever the page is shown or hidden, the Enabled
 * flag of Next is cleared.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
    public class WP2LoadParameters : WizardPage
    {
        private IContainer components = null;
        private OmniLabel omniLabel_ZuLadendeDatei;
        private System.Windows.Forms.Label label_Datei;
        private OmniButton omniButton_JobOeffnen;
        private System.Windows.Forms.Panel panel1;

        public WP2LoadParameters(WizardFormBase parent) : base(parent)
        {
            InitializeComponent();

            this.Size = this.Size;
            // Called after InitializeComponent so that the parent form gets the designer size of
            // 681 by 307.
            this.ParentWizardForm.DiscoverPagePanelSize(this.Size);

            this.Title = "Step 3 - " + Language.getTranslation("job_oeffnen");
            this.Subtitle = Language.getTranslation("aktuellen_parametersatz_auf_sensor_zurueckspielen");
        }

        public String ParameterFilename
        {
            get { return this.label_Datei.Text; }
            set { this.label_Datei.Text = value; }
        }

        private void omniButton_JobOeffnen_Click(object sender, EventArgs e)
        {
            // Eventhandler in der WizardSteuerung als Wrapper aufrufen
            base.Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(2, omniButton_JobOeffnen));
        }

        private void WP2LoadParameters_VisibleChanged(object sender, EventArgs e)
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
            this.omniLabel_ZuLadendeDatei = new OmniLabel();
            this.label_Datei = new System.Windows.Forms.Label();
            this.omniButton_JobOeffnen = new OmniButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniLabel_ZuLadendeDatei
            // 
            this.omniLabel_ZuLadendeDatei.AutoEllipsis = true;
            this.omniLabel_ZuLadendeDatei.AutoSize = true;
            this.omniLabel_ZuLadendeDatei.DefaultText = "zu_ladende_datei";
            this.omniLabel_ZuLadendeDatei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.omniLabel_ZuLadendeDatei.Location = new System.Drawing.Point(3, 3);
            this.omniLabel_ZuLadendeDatei.Name = "omniLabel_ZuLadendeDatei";
            this.omniLabel_ZuLadendeDatei.Size = new System.Drawing.Size(111, 16);
            this.omniLabel_ZuLadendeDatei.TabIndex = 14;
            this.omniLabel_ZuLadendeDatei.Text = "Zu ladende Datei";
            // 
            // label_Datei
            // 
            this.label_Datei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F);
            this.label_Datei.Location = new System.Drawing.Point(154, 3);
            this.label_Datei.Name = "label_Datei";
            this.label_Datei.Size = new System.Drawing.Size(495, 37);
            this.label_Datei.TabIndex = 13;
            this.label_Datei.Text = "-";
            // 
            // omniButton_JobOeffnen
            // 
            this.omniButton_JobOeffnen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_JobOeffnen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_JobOeffnen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_JobOeffnen.DefaultText = "job_oeffnen";
            this.omniButton_JobOeffnen.HelpText = null;
            this.omniButton_JobOeffnen.IsCancelButton = false;
            this.omniButton_JobOeffnen.Location = new System.Drawing.Point(3, 47);
            this.omniButton_JobOeffnen.Name = "omniButton_JobOeffnen";
            this.omniButton_JobOeffnen.Size = new System.Drawing.Size(125, 59);
            this.omniButton_JobOeffnen.TabIndex = 12;
            this.omniButton_JobOeffnen.Tag = "SaveJobFile";
            this.omniButton_JobOeffnen.Text = "Job ö&ffnen";
            this.omniButton_JobOeffnen.UseVisualStyleBackColor = true;
            this.omniButton_JobOeffnen.Value = null;
            this.omniButton_JobOeffnen.Click += new System.EventHandler(this.omniButton_JobOeffnen_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.omniLabel_ZuLadendeDatei);
            this.panel1.Controls.Add(this.omniButton_JobOeffnen);
            this.panel1.Controls.Add(this.label_Datei);
            this.panel1.Location = new System.Drawing.Point(17, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 144);
            this.panel1.TabIndex = 15;
            // 
            // WP2LoadParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "WP2LoadParameters";
            this.Size = new System.Drawing.Size(681, 307);
            this.VisibleChanged += new System.EventHandler(this.WP2LoadParameters_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
