namespace LORVINOR.Foundation.UI
{
    partial class WPJobSelection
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.omniButtonLoad = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.multiprofileViewControl1 = new LORVINOR.Foundation.UI.ToolboxControls.MultiprofileViewControl();
            this.omniButtonSave = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonSaveAll = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonLoadAll = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.PanelInvisibleControls = new System.Windows.Forms.Panel();
            this.omniButtonInitSmartRunner = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonGetAllData = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.ControlTBSave = new LORVINOR.Products.Wizard.ControlWeakTextBox();
            this.ControlTBSetJobInfo = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.ControlTBSetJobName = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.controlTextbox3 = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.ControlTB540001 = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.RightTextBox = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.PanelInvisibleControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMain
            // 
            this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMain.BackColor = System.Drawing.SystemColors.Window;
            this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMain.FilePath = "";
            this.lblMain.Font = new System.Drawing.Font("Arial", 10F);
            this.lblMain.Location = new System.Drawing.Point(3, 3);
            this.lblMain.Name = "lblMain";
            this.lblMain.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMain, 2);
            this.lblMain.Size = new System.Drawing.Size(409, 584);
            this.lblMain.TabIndex = 35;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.13613F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.00825F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.235669F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.996816F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.713376F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.18153F));
            this.tableLayoutPanel1.Controls.Add(this.omniButtonLoad, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.multiprofileViewControl1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniButtonSave, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.omniButtonSaveAll, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.omniButtonLoadAll, 5, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.32203F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.67797F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1256, 590);
            this.tableLayoutPanel1.TabIndex = 37;
            // 
            // omniButtonLoad
            // 
            this.omniButtonLoad.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonLoad.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonLoad.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonLoad.DefaultText = "profil_laden";
            this.omniButtonLoad.HelpText = null;
            this.omniButtonLoad.IsCancelButton = false;
            this.omniButtonLoad.Location = new System.Drawing.Point(558, 529);
            this.omniButtonLoad.Name = "omniButtonLoad";
            this.omniButtonLoad.Size = new System.Drawing.Size(99, 50);
            this.omniButtonLoad.TabIndex = 4;
            this.omniButtonLoad.Text = "profil_laden";
            this.omniButtonLoad.UseVisualStyleBackColor = true;
            this.omniButtonLoad.Value = null;
            this.omniButtonLoad.Click += new System.EventHandler(this.omniButton_Click);
            // 
            // multiprofileViewControl1
            // 
            this.multiprofileViewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.multiprofileViewControl1, 4);
            this.multiprofileViewControl1.Location = new System.Drawing.Point(444, 4);
            this.multiprofileViewControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.multiprofileViewControl1.Name = "multiprofileViewControl1";
            this.multiprofileViewControl1.SelectedIndex = 1;
            this.multiprofileViewControl1.Size = new System.Drawing.Size(808, 518);
            this.multiprofileViewControl1.TabIndex = 37;
            // 
            // omniButtonSave
            // 
            this.omniButtonSave.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonSave.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonSave.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonSave.DefaultText = "profil_speichern";
            this.omniButtonSave.HelpText = null;
            this.omniButtonSave.IsCancelButton = false;
            this.omniButtonSave.Location = new System.Drawing.Point(443, 529);
            this.omniButtonSave.Name = "omniButtonSave";
            this.omniButtonSave.Size = new System.Drawing.Size(105, 50);
            this.omniButtonSave.TabIndex = 38;
            this.omniButtonSave.Text = "profil_speichern";
            this.omniButtonSave.UseVisualStyleBackColor = true;
            this.omniButtonSave.Value = null;
            this.omniButtonSave.Click += new System.EventHandler(this.omniButton_Click);
            // 
            // omniButtonSaveAll
            // 
            this.omniButtonSaveAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonSaveAll.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonSaveAll.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonSaveAll.DefaultText = "alles_speichern";
            this.omniButtonSaveAll.HelpText = null;
            this.omniButtonSaveAll.IsCancelButton = false;
            this.omniButtonSaveAll.Location = new System.Drawing.Point(670, 529);
            this.omniButtonSaveAll.Name = "omniButtonSaveAll";
            this.omniButtonSaveAll.Size = new System.Drawing.Size(106, 50);
            this.omniButtonSaveAll.TabIndex = 39;
            this.omniButtonSaveAll.Text = "Alle speichern";
            this.omniButtonSaveAll.UseVisualStyleBackColor = true;
            this.omniButtonSaveAll.Value = null;
            this.omniButtonSaveAll.Click += new System.EventHandler(this.omniButton_Click);
            // 
            // omniButtonLoadAll
            // 
            this.omniButtonLoadAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonLoadAll.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonLoadAll.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonLoadAll.DefaultText = "alles_laden";
            this.omniButtonLoadAll.HelpText = null;
            this.omniButtonLoadAll.IsCancelButton = false;
            this.omniButtonLoadAll.Location = new System.Drawing.Point(791, 529);
            this.omniButtonLoadAll.Name = "omniButtonLoadAll";
            this.omniButtonLoadAll.Size = new System.Drawing.Size(113, 50);
            this.omniButtonLoadAll.TabIndex = 40;
            this.omniButtonLoadAll.Text = "Alle laden";
            this.omniButtonLoadAll.UseVisualStyleBackColor = true;
            this.omniButtonLoadAll.Value = null;
            this.omniButtonLoadAll.Click += new System.EventHandler(this.omniButton_Click);
            // 
            // PanelInvisibleControls
            // 
            this.PanelInvisibleControls.Controls.Add(this.omniButtonInitSmartRunner);
            this.PanelInvisibleControls.Controls.Add(this.omniButtonGetAllData);
            this.PanelInvisibleControls.Controls.Add(this.ControlTBSave);
            this.PanelInvisibleControls.Controls.Add(this.ControlTBSetJobInfo);
            this.PanelInvisibleControls.Controls.Add(this.ControlTBSetJobName);
            this.PanelInvisibleControls.Location = new System.Drawing.Point(6, 598);
            this.PanelInvisibleControls.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PanelInvisibleControls.Name = "PanelInvisibleControls";
            this.PanelInvisibleControls.Size = new System.Drawing.Size(1259, 64);
            this.PanelInvisibleControls.TabIndex = 38;
            this.PanelInvisibleControls.Visible = false;
            // 
            // omniButtonInitSmartRunner
            // 
            this.omniButtonInitSmartRunner.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonInitSmartRunner.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonInitSmartRunner.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonInitSmartRunner.DefaultText = null;
            this.omniButtonInitSmartRunner.HelpText = null;
            this.omniButtonInitSmartRunner.IsCancelButton = false;
            this.omniButtonInitSmartRunner.Location = new System.Drawing.Point(1011, 14);
            this.omniButtonInitSmartRunner.Name = "omniButtonInitSmartRunner";
            this.omniButtonInitSmartRunner.Size = new System.Drawing.Size(110, 36);
            this.omniButtonInitSmartRunner.TabIndex = 5;
            this.omniButtonInitSmartRunner.Text = "Turn off Autotrigger";
            this.omniButtonInitSmartRunner.UseVisualStyleBackColor = true;
            this.omniButtonInitSmartRunner.Value = null;
            this.omniButtonInitSmartRunner.Click += new System.EventHandler(this.omniButton_Click);
            // 
            // omniButtonGetAllData
            // 
            this.omniButtonGetAllData.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonGetAllData.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonGetAllData.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Default;
            this.omniButtonGetAllData.DefaultText = null;
            this.omniButtonGetAllData.HelpText = null;
            this.omniButtonGetAllData.IsCancelButton = false;
            this.omniButtonGetAllData.Location = new System.Drawing.Point(892, 14);
            this.omniButtonGetAllData.Name = "omniButtonGetAllData";
            this.omniButtonGetAllData.Size = new System.Drawing.Size(91, 23);
            this.omniButtonGetAllData.TabIndex = 4;
            this.omniButtonGetAllData.Text = "GetAllData";
            this.omniButtonGetAllData.UseVisualStyleBackColor = true;
            this.omniButtonGetAllData.Value = null;
            this.omniButtonGetAllData.Click += new System.EventHandler(this.omniButton_Click);
            // 
            // ControlTBSave
            // 
            this.ControlTBSave.Hit = true;
            this.ControlTBSave.Location = new System.Drawing.Point(10, 14);
            this.ControlTBSave.Margin = new System.Windows.Forms.Padding(0);
            this.ControlTBSave.MaxLength = -1;
            this.ControlTBSave.MinimumSize = new System.Drawing.Size(267, 36);
            this.ControlTBSave.Model = null;
            this.ControlTBSave.Name = "ControlTBSave";
            this.ControlTBSave.Size = new System.Drawing.Size(267, 36);
            this.ControlTBSave.TabIndex = 3;
            this.ControlTBSave.Tag = "0xF30001";
            this.ControlTBSave.Unit = "unit";
            this.ControlTBSave.Value = "";
            // 
            // ControlTBSetJobInfo
            // 
            this.ControlTBSetJobInfo.Hit = true;
            this.ControlTBSetJobInfo.Location = new System.Drawing.Point(590, 14);
            this.ControlTBSetJobInfo.Margin = new System.Windows.Forms.Padding(0);
            this.ControlTBSetJobInfo.MaxLength = -1;
            this.ControlTBSetJobInfo.MinimumSize = new System.Drawing.Size(267, 36);
            this.ControlTBSetJobInfo.Model = null;
            this.ControlTBSetJobInfo.Name = "ControlTBSetJobInfo";
            this.ControlTBSetJobInfo.Size = new System.Drawing.Size(267, 36);
            this.ControlTBSetJobInfo.TabIndex = 2;
            this.ControlTBSetJobInfo.Tag = "0x560001";
            this.ControlTBSetJobInfo.Unit = "unit";
            this.ControlTBSetJobInfo.Value = "";
            // 
            // ControlTBSetJobName
            // 
            this.ControlTBSetJobName.Hit = true;
            this.ControlTBSetJobName.Location = new System.Drawing.Point(309, 14);
            this.ControlTBSetJobName.Margin = new System.Windows.Forms.Padding(0);
            this.ControlTBSetJobName.MaxLength = -1;
            this.ControlTBSetJobName.MinimumSize = new System.Drawing.Size(267, 36);
            this.ControlTBSetJobName.Model = null;
            this.ControlTBSetJobName.Name = "ControlTBSetJobName";
            this.ControlTBSetJobName.Size = new System.Drawing.Size(267, 36);
            this.ControlTBSetJobName.TabIndex = 1;
            this.ControlTBSetJobName.Tag = "0x540001";
            this.ControlTBSetJobName.Unit = "unit";
            this.ControlTBSetJobName.Value = "";
            // 
            // controlTextbox3
            // 
            this.controlTextbox3.Hit = true;
            this.controlTextbox3.Location = new System.Drawing.Point(590, 14);
            this.controlTextbox3.Margin = new System.Windows.Forms.Padding(0);
            this.controlTextbox3.MaxLength = -1;
            this.controlTextbox3.MinimumSize = new System.Drawing.Size(267, 36);
            this.controlTextbox3.Model = null;
            this.controlTextbox3.Name = "controlTextbox3";
            this.controlTextbox3.Size = new System.Drawing.Size(267, 36);
            this.controlTextbox3.TabIndex = 2;
            this.controlTextbox3.Unit = "unit";
            this.controlTextbox3.Value = "";
            // 
            // ControlTB540001
            // 
            this.ControlTB540001.Hit = true;
            this.ControlTB540001.Location = new System.Drawing.Point(309, 14);
            this.ControlTB540001.Margin = new System.Windows.Forms.Padding(0);
            this.ControlTB540001.MaxLength = -1;
            this.ControlTB540001.MinimumSize = new System.Drawing.Size(267, 36);
            this.ControlTB540001.Model = null;
            this.ControlTB540001.Name = "ControlTB540001";
            this.ControlTB540001.Size = new System.Drawing.Size(267, 36);
            this.ControlTB540001.TabIndex = 1;
            this.ControlTB540001.Tag = "0x540001";
            this.ControlTB540001.Unit = "unit";
            this.ControlTB540001.Value = "";
            // 
            // RightTextBox
            // 
            this.RightTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RightTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.RightTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RightTextBox.FilePath = "";
            this.RightTextBox.Font = new System.Drawing.Font("Arial", 10F);
            this.RightTextBox.Location = new System.Drawing.Point(3, 3);
            this.RightTextBox.Name = "RightTextBox";
            this.RightTextBox.ReadOnly = true;
            this.RightTextBox.Size = new System.Drawing.Size(408, 584);
            this.RightTextBox.TabIndex = 35;
            // 
            // WPJobSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.PanelInvisibleControls);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "WPJobSelection";
            this.Size = new System.Drawing.Size(1280, 679);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.PanelInvisibleControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Foundation.UI.ToolboxControls.MultiprofileViewControl multiprofileViewControl1;
        private System.Windows.Forms.Panel PanelInvisibleControls;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard ControlTBSetJobInfo;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard ControlTBSetJobName;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard controlTextbox3;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard ControlTB540001;
        private LORVINOR.Products.Wizard.ControlWeakTextBox ControlTBSave;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonLoad;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonSave;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonGetAllData;
        private LORVINOR.Products.Wizard.OmniRichTextBox RightTextBox;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonSaveAll;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonLoadAll;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonInitSmartRunner;
    }
}
