/*
 * Second wizard page for the case where the firmware is flashed with outside tools: it shows an
 * instruction text plus a Disconnect and a Connect button. Both buttons forward their click
 * through the base-class wizard event with page index 1, so the connection work happens in the
 * handler of that event. Unlike the other pages, it has no VisibleChanged handler, so it never
 * clears the Next button's Enabled flag itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV
{
    public class WP1ExternalUpdate : WizardPage
    {
        private IContainer components = null;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_Text;
        private System.Windows.Forms.Panel panel_Controls;
        private OmniButton omniButton_Trennen;
        private OmniButton omniButton_Verbinden;

        /// <summary>
        /// Passes no page type to the base constructor, unlike WP0SaveData, which passes
        /// WizardPageType.INTERIOR.
        /// </summary>
        public WP1ExternalUpdate(WizardFormBase parent) : base(parent)
        {
            InitializeComponent();

            this.Size = this.Size;
            this.ParentWizardForm.DiscoverPagePanelSize(this.Size);

            this.Title = "Step 2 - " + Language.getTranslation("firmware_update");
            this.Subtitle = Language.getTranslation("neue_firmwaredatei_auf_sensor_aufspielen");
        }

        private void omniButton_Trennen_Click(object sender, EventArgs e)
        {
            // Wrapper
            Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(1, omniButton_Trennen));
        }

        private void omniButton_Verbinden_Click(object sender, EventArgs e)
        {
            // Wrapper
            Raise_WizardButtonClickedEvent(new WizardButtonClickedArgs(1, omniButton_Verbinden));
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
            this.omniLabel_Text = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.panel_Controls = new System.Windows.Forms.Panel();
            this.omniButton_Trennen = new OmniButton();
            this.omniButton_Verbinden = new OmniButton();
            this.panel_Controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniLabel_Text
            // 
            this.omniLabel_Text.AutoEllipsis = true;
            this.omniLabel_Text.DefaultText = "update_mit_externen_tools_durchfuehren";
            this.omniLabel_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel_Text.Location = new System.Drawing.Point(17, 20);
            this.omniLabel_Text.Name = "omniLabel_Text";
            this.omniLabel_Text.Size = new System.Drawing.Size(549, 58);
            this.omniLabel_Text.TabIndex = 11;
            this.omniLabel_Text.Text = "Bitte Verbindung zum Sensor trennen und anschließend Firmware Update mit den exte" +
                "rnen Tools durchführen . ANSCHLIESSEND Verbindung zum Sensor wieder herstellen \"W" +
                "eiter\" drücken.";
            // 
            // panel_Controls
            // 
            this.panel_Controls.Controls.Add(this.omniButton_Trennen);
            this.panel_Controls.Controls.Add(this.omniButton_Verbinden);
            this.panel_Controls.Location = new System.Drawing.Point(17, 88);
            this.panel_Controls.Name = "panel_Controls";
            this.panel_Controls.Size = new System.Drawing.Size(661, 144);
            this.panel_Controls.TabIndex = 12;
            // 
            // omniButton_Trennen
            // 
            this.omniButton_Trennen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Trennen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Trennen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_Trennen.DefaultText = "trennen";
            this.omniButton_Trennen.HelpText = null;
            this.omniButton_Trennen.IsCancelButton = false;
            this.omniButton_Trennen.Location = new System.Drawing.Point(0, 0);
            this.omniButton_Trennen.Name = "omniButton_Trennen";
            this.omniButton_Trennen.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Trennen.TabIndex = 14;
            this.omniButton_Trennen.Tag = "Disconnect";
            this.omniButton_Trennen.Text = "T&rennen";
            this.omniButton_Trennen.UseVisualStyleBackColor = true;
            this.omniButton_Trennen.Value = null;
            this.omniButton_Trennen.Click += new System.EventHandler(this.omniButton_Trennen_Click);
            // 
            // omniButton_Verbinden
            // 
            this.omniButton_Verbinden.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Verbinden.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Verbinden.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButton_Verbinden.DefaultText = "verbinden";
            this.omniButton_Verbinden.HelpText = null;
            this.omniButton_Verbinden.IsCancelButton = false;
            this.omniButton_Verbinden.Location = new System.Drawing.Point(152, 0);
            this.omniButton_Verbinden.Name = "omniButton_Verbinden";
            this.omniButton_Verbinden.Size = new System.Drawing.Size(125, 59);
            this.omniButton_Verbinden.TabIndex = 13;
            this.omniButton_Verbinden.Tag = "Connect";
            this.omniButton_Verbinden.Text = "Verbinden";
            this.omniButton_Verbinden.UseVisualStyleBackColor = true;
            this.omniButton_Verbinden.Value = null;
            this.omniButton_Verbinden.Click += new System.EventHandler(this.omniButton_Verbinden_Click);
            // 
            // WP1ExternalUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.omniLabel_Text);
            this.Controls.Add(this.panel_Controls);
            this.Name = "WP1ExternalUpdate";
            this.Size = new System.Drawing.Size(681, 307);
            this.panel_Controls.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
