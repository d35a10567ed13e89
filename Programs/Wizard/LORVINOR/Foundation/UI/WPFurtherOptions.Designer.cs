namespace LORVINOR.Foundation.UI
{
    partial class WPFurtherOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.omniGroupBox2 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.controlCheckboxPresentationMode = new LORVINOR.Foundation.Controls.Xml.ControlCheckbox();
            this.controlCheckboxAutoTrigger = new LORVINOR.Foundation.Controls.Xml.ControlCheckbox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.controlComboboxRS485HeadAdress = new LORVINOR.Foundation.Controls.Xml.ControlCombobox();
            this.controlComboboxBusTermination = new LORVINOR.Foundation.Controls.Xml.ControlCombobox();
            this.controlComboboxBaudRate = new LORVINOR.Foundation.Controls.Xml.ControlCombobox();
            this.omniGroupBox3 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
			this.omniButtonSaveOnDevice = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
			this.omniButtonSave = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
			this.omniControlCode = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonSaveSensor = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.omniGroupBox1.SuspendLayout();
            this.omniGroupBox3.SuspendLayout();
            this.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox3, 2, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.07246F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.74327F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.18427F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1256, 590);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblMain
            // 
            this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMain.BackColor = System.Drawing.SystemColors.Window;
            this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMain.FilePath = "PF.Products.Wizard.Resources.PF.Products.Wizard.Resources.PF.Products.Wizard.Resources.PF.Products.Wizard.Resources..rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf.rtf";
            this.lblMain.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMain.Location = new System.Drawing.Point(3, 3);
            this.lblMain.Name = "lblMain";
            this.lblMain.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMain, 4);
            this.lblMain.Size = new System.Drawing.Size(408, 584);
            this.lblMain.TabIndex = 3;
            // 
            // omniGroupBox2
            // 
            this.omniGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox2.AutoHide = false;
            this.omniGroupBox2.BackColor = System.Drawing.Color.White;
            this.omniGroupBox2.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox2.BorderVisible = true;
            this.omniGroupBox2.CaptionHeight = 20;
            this.omniGroupBox2.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox2.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox2.Collapsed = false;
            this.omniGroupBox2.Controls.Add(this.controlCheckboxPresentationMode);
            this.omniGroupBox2.Controls.Add(this.controlCheckboxAutoTrigger);
            this.omniGroupBox2.DefaultText = "weitere_einstellungen";
            this.omniGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox2.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox2.isCollapsable = false;
            this.omniGroupBox2.Location = new System.Drawing.Point(442, 431);
            this.omniGroupBox2.Name = "omniGroupBox2";
            this.omniGroupBox2.Size = new System.Drawing.Size(811, 66);
            this.omniGroupBox2.SmoothCollapse = false;
            this.omniGroupBox2.SmoothCollapseSpeed = 5;
            this.omniGroupBox2.TabIndex = 1;
            this.omniGroupBox2.Text = "Weitere Einstellungen";
            this.omniGroupBox2.TimeToAutoHide = 0;
            // 
            // controlCheckboxPresentationMode
            // 
            this.controlCheckboxPresentationMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlCheckboxPresentationMode.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlCheckboxPresentationMode.Hit = true;
            this.controlCheckboxPresentationMode.Location = new System.Drawing.Point(560, 19);
            this.controlCheckboxPresentationMode.Margin = new System.Windows.Forms.Padding(0);
            this.controlCheckboxPresentationMode.MinimumSize = new System.Drawing.Size(200, 36);
            this.controlCheckboxPresentationMode.Model = null;
            this.controlCheckboxPresentationMode.Name = "controlCheckboxPresentationMode";
            this.controlCheckboxPresentationMode.Size = new System.Drawing.Size(200, 36);
            this.controlCheckboxPresentationMode.TabIndex = 11;
            this.controlCheckboxPresentationMode.Tag = "0xFD0001";
            this.controlCheckboxPresentationMode.Value = false;
            // 
            // controlCheckboxAutoTrigger
            // 
            this.controlCheckboxAutoTrigger.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlCheckboxAutoTrigger.Hit = true;
            this.controlCheckboxAutoTrigger.Location = new System.Drawing.Point(11, 19);
            this.controlCheckboxAutoTrigger.Margin = new System.Windows.Forms.Padding(0);
            this.controlCheckboxAutoTrigger.MinimumSize = new System.Drawing.Size(200, 36);
            this.controlCheckboxAutoTrigger.Model = null;
            this.controlCheckboxAutoTrigger.Name = "controlCheckboxAutoTrigger";
            this.controlCheckboxAutoTrigger.Size = new System.Drawing.Size(200, 36);
            this.controlCheckboxAutoTrigger.TabIndex = 10;
            this.controlCheckboxAutoTrigger.Tag = "0x510001";
            this.controlCheckboxAutoTrigger.Value = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::LORVINOR.Products.Wizard.Properties.Resources.SmartRunnerFront;
            this.pictureBox1.Location = new System.Drawing.Point(442, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(811, 279);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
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
            this.omniGroupBox1.Controls.Add(this.controlComboboxRS485HeadAdress);
            this.omniGroupBox1.Controls.Add(this.controlComboboxBusTermination);
            this.omniGroupBox1.Controls.Add(this.controlComboboxBaudRate);
            this.omniGroupBox1.DefaultText = "kommunikation";
            this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox1.isCollapsable = false;
            this.omniGroupBox1.Location = new System.Drawing.Point(442, 288);
            this.omniGroupBox1.Name = "omniGroupBox1";
            this.omniGroupBox1.Size = new System.Drawing.Size(811, 137);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 0;
            this.omniGroupBox1.Text = "Kommunikation";
            this.omniGroupBox1.TimeToAutoHide = 0;
            // 
            // controlComboboxRS485HeadAdress
            // 
            this.controlComboboxRS485HeadAdress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.controlComboboxRS485HeadAdress.AutoSize = true;
            this.controlComboboxRS485HeadAdress.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlComboboxRS485HeadAdress.Hit = true;
            this.controlComboboxRS485HeadAdress.Location = new System.Drawing.Point(0, 75);
            this.controlComboboxRS485HeadAdress.Margin = new System.Windows.Forms.Padding(0);
            this.controlComboboxRS485HeadAdress.MinimumSize = new System.Drawing.Size(200, 30);
            this.controlComboboxRS485HeadAdress.Model = null;
            this.controlComboboxRS485HeadAdress.Multiline = false;
            this.controlComboboxRS485HeadAdress.Name = "controlComboboxRS485HeadAdress";
            this.controlComboboxRS485HeadAdress.Size = new System.Drawing.Size(499, 63);
            this.controlComboboxRS485HeadAdress.TabIndex = 16;
            this.controlComboboxRS485HeadAdress.Tag = "0x200001";
            // 
            // controlComboboxBusTermination
            // 
            this.controlComboboxBusTermination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.controlComboboxBusTermination.AutoSize = true;
            this.controlComboboxBusTermination.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlComboboxBusTermination.Hit = true;
            this.controlComboboxBusTermination.Location = new System.Drawing.Point(310, 18);
            this.controlComboboxBusTermination.Margin = new System.Windows.Forms.Padding(0);
            this.controlComboboxBusTermination.MinimumSize = new System.Drawing.Size(200, 30);
            this.controlComboboxBusTermination.Model = null;
            this.controlComboboxBusTermination.Multiline = false;
            this.controlComboboxBusTermination.Name = "controlComboboxBusTermination";
            this.controlComboboxBusTermination.Size = new System.Drawing.Size(499, 63);
            this.controlComboboxBusTermination.TabIndex = 15;
            this.controlComboboxBusTermination.Tag = "0x250001";
            // 
            // controlComboboxBaudRate
            // 
            this.controlComboboxBaudRate.AutoSize = true;
            this.controlComboboxBaudRate.Font = new System.Drawing.Font("Arial", 10.2F);
            this.controlComboboxBaudRate.Hit = true;
            this.controlComboboxBaudRate.Location = new System.Drawing.Point(0, 18);
            this.controlComboboxBaudRate.Margin = new System.Windows.Forms.Padding(0);
            this.controlComboboxBaudRate.MinimumSize = new System.Drawing.Size(200, 30);
            this.controlComboboxBaudRate.Model = null;
            this.controlComboboxBaudRate.Multiline = false;
            this.controlComboboxBaudRate.Name = "controlComboboxBaudRate";
            this.controlComboboxBaudRate.Size = new System.Drawing.Size(499, 63);
            this.controlComboboxBaudRate.TabIndex = 14;
            this.controlComboboxBaudRate.Tag = "0x230001";
            // 
            // omniGroupBox3
            // 
            this.omniGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox3.AutoHide = false;
            this.omniGroupBox3.BackColor = System.Drawing.Color.White;
            this.omniGroupBox3.BorderColor = System.Drawing.Color.Silver;
            this.omniGroupBox3.BorderVisible = true;
            this.omniGroupBox3.CaptionHeight = 20;
            this.omniGroupBox3.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox3.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox3.Collapsed = false;
            this.omniGroupBox3.Controls.Add(this.omniButtonSaveOnDevice);
            this.omniGroupBox3.Controls.Add(this.omniButtonSave);
            this.omniGroupBox3.Controls.Add(this.omniControlCode);
            this.omniGroupBox3.DefaultText = "";
            this.omniGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox3.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox3.isCollapsable = false;
            this.omniGroupBox3.Location = new System.Drawing.Point(442, 503);
            this.omniGroupBox3.Name = "omniGroupBox3";
            this.omniGroupBox3.Size = new System.Drawing.Size(811, 84);
            this.omniGroupBox3.SmoothCollapse = false;
            this.omniGroupBox3.SmoothCollapseSpeed = 5;
            this.omniGroupBox3.TabIndex = 4;
            this.omniGroupBox3.TimeToAutoHide = 0;
            // 
            // omniButtonSaveOnDevice
            // 
            this.omniButtonSaveOnDevice.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonSaveOnDevice.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonSaveOnDevice.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.FlatGreen;
            this.omniButtonSaveOnDevice.DefaultText = "benutzereinstellungen_speichern";
            this.omniButtonSaveOnDevice.HelpText = null;
            this.omniButtonSaveOnDevice.IsCancelButton = false;
            this.omniButtonSaveOnDevice.Location = new System.Drawing.Point(345, 26);
            this.omniButtonSaveOnDevice.Name = "omniButtonSaveOnDevice";
            this.omniButtonSaveOnDevice.Size = new System.Drawing.Size(154, 55);
            this.omniButtonSaveOnDevice.TabIndex = 10;
            this.omniButtonSaveOnDevice.Text = "Benutzereinstellungen speichern";
            this.omniButtonSaveOnDevice.UseVisualStyleBackColor = true;
            this.omniButtonSaveOnDevice.Value = null;
            this.omniButtonSaveOnDevice.Click += new System.EventHandler(this.omniButtonSaveOnDevice_Click);
            // 
            // omniButtonSave
            // 
            this.omniButtonSave.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonSave.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonSave.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.FlatGreen;
            this.omniButtonSave.DefaultText = "job_speichern";
            this.omniButtonSave.HelpText = null;
            this.omniButtonSave.IsCancelButton = false;
            this.omniButtonSave.Location = new System.Drawing.Point(11, 26);
            this.omniButtonSave.Name = "omniButtonSave";
            this.omniButtonSave.Size = new System.Drawing.Size(114, 55);
            this.omniButtonSave.TabIndex = 9;
            this.omniButtonSave.Text = "Job &speichern";
            this.omniButtonSave.UseVisualStyleBackColor = true;
            this.omniButtonSave.Value = null;
            this.omniButtonSave.Click += new System.EventHandler(this.omniButtonSave_Click);
            // 
            // omniControlCode
            // 
            this.omniControlCode.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniControlCode.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniControlCode.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.FlatGreen;
            this.omniControlCode.DefaultText = "steuercode_erzeugen";
            this.omniControlCode.HelpText = null;
            this.omniControlCode.IsCancelButton = false;
            this.omniControlCode.Location = new System.Drawing.Point(175, 26);
            this.omniControlCode.Name = "omniControlCode";
            this.omniControlCode.Size = new System.Drawing.Size(131, 55);
            this.omniControlCode.TabIndex = 8;
            this.omniControlCode.Text = "Steuercode erzeugen";
            this.omniControlCode.UseVisualStyleBackColor = true;
            this.omniControlCode.Value = null;
            this.omniControlCode.Click += new System.EventHandler(this.omniControlCode_Click);
            // 
            // omniButtonSaveSensor
            // 
            this.omniButtonSaveSensor.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonSaveSensor.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonSaveSensor.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.FlatGreen;
            this.omniButtonSaveSensor.DefaultText = "benutzereinstellungen_speichern";
            this.omniButtonSaveSensor.HelpText = null;
            this.omniButtonSaveSensor.IsCancelButton = false;
            this.omniButtonSaveSensor.Location = new System.Drawing.Point(345, 24);
            this.omniButtonSaveSensor.Name = "omniButtonSaveSensor";
            this.omniButtonSaveSensor.Size = new System.Drawing.Size(139, 50);
            this.omniButtonSaveSensor.TabIndex = 10;
            this.omniButtonSaveSensor.Text = "Benutzereinstellungen speichern";
            this.omniButtonSaveSensor.UseVisualStyleBackColor = true;
            this.omniButtonSaveSensor.Value = null;
            this.omniButtonSaveSensor.Visible = false;
            // 
            // WPFurtherOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "WPFurtherOptions";
            this.Size = new System.Drawing.Size(1280, 679);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.omniGroupBox2.ResumeLayout(false);
            this.omniGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            this.omniGroupBox3.ResumeLayout(false);
            this.omniGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox1;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniControlCode;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonSave;
		private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonSaveOnDevice;
		private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Foundation.Controls.Xml.ControlCheckbox controlCheckboxPresentationMode;
        private LORVINOR.Foundation.Controls.Xml.ControlCheckbox controlCheckboxAutoTrigger;
        private LORVINOR.Foundation.Controls.Xml.ControlCombobox controlComboboxRS485HeadAdress;
        private LORVINOR.Foundation.Controls.Xml.ControlCombobox controlComboboxBusTermination;
        private LORVINOR.Foundation.Controls.Xml.ControlCombobox controlComboboxBaudRate;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox3;
        private ToolboxControls.OmniButton omniButtonSaveSensor;
    }
}
