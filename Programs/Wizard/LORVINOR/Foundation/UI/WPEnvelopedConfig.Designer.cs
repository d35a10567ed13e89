namespace LORVINOR.Foundation.UI
{
    partial class WPEnvelopedConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard controlToleranceObject;
        private System.Windows.Forms.Panel InvisiblePanel;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTriggerLine;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlGetLine;
        private System.Windows.Forms.PictureBox pictureBoxEnveloped;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WPEnvelopedConfig));
            this.InvisiblePanel = new System.Windows.Forms.Panel();
            this.controlGetLine = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlTriggerLine = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.controlToleranceObject = new LORVINOR.Foundation.Controls.Xml.ControlSpinboxWizard();
            this.pictureBoxEnveloped = new System.Windows.Forms.PictureBox();
            this.InvisiblePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnveloped)).BeginInit();
            this.SuspendLayout();
            // 
            // InvisiblePanel
            // 
            this.InvisiblePanel.Controls.Add(this.controlGetLine);
            this.InvisiblePanel.Controls.Add(this.controlTriggerLine);
            this.InvisiblePanel.Location = new System.Drawing.Point(7, 609);
            this.InvisiblePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InvisiblePanel.Name = "InvisiblePanel";
            this.InvisiblePanel.Size = new System.Drawing.Size(1247, 52);
            this.InvisiblePanel.TabIndex = 29;
            this.InvisiblePanel.Visible = false;
            // 
            // controlGetLine
            // 
            this.controlGetLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlGetLine.Hit = true;
            this.controlGetLine.Location = new System.Drawing.Point(172, 11);
            this.controlGetLine.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.controlGetLine.MinimumSize = new System.Drawing.Size(95, 32);
            this.controlGetLine.Model = null;
            this.controlGetLine.Name = "controlGetLine";
            this.controlGetLine.Size = new System.Drawing.Size(95, 37);
            this.controlGetLine.TabIndex = 3;
            this.controlGetLine.Tag = "GetLines";
            this.controlGetLine.Value = null;
            // 
            // controlTriggerLine
            // 
            this.controlTriggerLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTriggerLine.Hit = true;
            this.controlTriggerLine.Location = new System.Drawing.Point(23, 11);
            this.controlTriggerLine.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.controlTriggerLine.MinimumSize = new System.Drawing.Size(95, 32);
            this.controlTriggerLine.Model = null;
            this.controlTriggerLine.Name = "controlTriggerLine";
            this.controlTriggerLine.Size = new System.Drawing.Size(95, 37);
            this.controlTriggerLine.TabIndex = 1;
            this.controlTriggerLine.Tag = "0x640001";
            this.controlTriggerLine.Value = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Controls.Add(this.lblMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxEnveloped, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1256, 590);
            this.tableLayoutPanel1.TabIndex = 28;
            // 
            // lblMain
            // 
            this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMain.BackColor = System.Drawing.SystemColors.Window;
            this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMain.FilePath = resources.GetString("lblMain.FilePath");
            this.lblMain.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMain.Location = new System.Drawing.Point(3, 4);
            this.lblMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMain.Name = "lblMain";
            this.lblMain.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMain, 2);
            this.lblMain.Size = new System.Drawing.Size(408, 582);
            this.lblMain.TabIndex = 26;
            // 
            // omniGroupBox1
            // 
            this.omniGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox1.AutoHide = false;
            this.omniGroupBox1.BackColor = System.Drawing.Color.White;
            this.omniGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox1.BorderVisible = true;
            this.omniGroupBox1.CaptionHeight = 20;
            this.omniGroupBox1.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox1.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox1.Collapsed = false;
            this.omniGroupBox1.Controls.Add(this.controlToleranceObject);
            this.omniGroupBox1.DefaultText = "huellkurve";
            this.omniGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox1.isCollapsable = false;
            this.omniGroupBox1.Location = new System.Drawing.Point(442, 505);
            this.omniGroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniGroupBox1.Name = "omniGroupBox1";
            this.omniGroupBox1.Size = new System.Drawing.Size(811, 81);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 27;
            this.omniGroupBox1.Text = "Hüllkurve";
            this.omniGroupBox1.TimeToAutoHide = 0;
            // 
            // controlToleranceObject
            // 
            this.controlToleranceObject.DecimalPlaces = 0;
            this.controlToleranceObject.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlToleranceObject.Hit = true;
            this.controlToleranceObject.Location = new System.Drawing.Point(8, 23);
            this.controlToleranceObject.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.controlToleranceObject.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.controlToleranceObject.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.controlToleranceObject.MinimumSize = new System.Drawing.Size(267, 36);
            this.controlToleranceObject.Model = null;
            this.controlToleranceObject.Name = "controlToleranceObject";
            this.controlToleranceObject.Size = new System.Drawing.Size(427, 36);
            this.controlToleranceObject.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.controlToleranceObject.TabIndex = 26;
            this.controlToleranceObject.Tag = "0xCD0001";
            this.controlToleranceObject.Unit = "x0.1mm";
            this.controlToleranceObject.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // pictureBoxEnveloped
            // 
            this.pictureBoxEnveloped.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxEnveloped.Image = global::LORVINOR.Products.Wizard.Properties.Resources.EnvelopedImg;
            this.pictureBoxEnveloped.Location = new System.Drawing.Point(442, 4);
            this.pictureBoxEnveloped.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxEnveloped.Name = "pictureBoxEnveloped";
            this.pictureBoxEnveloped.Size = new System.Drawing.Size(811, 493);
            this.pictureBoxEnveloped.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEnveloped.TabIndex = 28;
            this.pictureBoxEnveloped.TabStop = false;
            // 
            // WPEnvelopedConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.InvisiblePanel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "WPEnvelopedConfig";
            this.Size = new System.Drawing.Size(1280, 679);
            this.InvisiblePanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnveloped)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
