namespace LORVINOR.Foundation.UI
{
    partial class WPGoodComp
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
        private void InitializeComponent()
        {
            this.panelInvisible = new System.Windows.Forms.Panel();
            this.controlMeasuringRange = new LORVINOR.Products.Wizard.ControlWeakTextBox();
            this.controlXPos = new LORVINOR.Foundation.Controls.Xml.ControlLabel();
            this.controlTeach = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlZPos = new LORVINOR.Foundation.Controls.Xml.ControlLabel();
            this.controlTrigger = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlSRStropReq = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.controlSRStartReq = new LORVINOR.Foundation.Controls.Xml.ControlFunctionCall();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMain = new LORVINOR.Products.Wizard.OmniRichTextBox();
            this.omniGroupBox5 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabel7 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel8 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.controlLabelQGood2 = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.controlQualityGood = new LORVINOR.Products.Wizard.Templates.ControlQualityBar();
            this.omniGroupBox1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.omniButtonTeachTrig = new LORVINOR.Products.Wizard.OmniTriggerButton();
            this.omniButtonResetAll = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonUndoTrig = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButtonTrig = new LORVINOR.Products.Wizard.OmniTriggerButton();
            this.omniGroupBox4 = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabelX = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel4 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel3 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabelMaxXTrans = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.omniRulerZ = new LORVINOR.Products.Wizard.Template.OmniRulerControl();
            this.omniLabel2 = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabelMaxZTrans = new LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard();
            this.omniRulerX = new LORVINOR.Products.Wizard.Template.OmniRulerControl();
            this.panelInvisible.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniGroupBox5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.omniGroupBox1.SuspendLayout();
            this.omniGroupBox4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInvisible
            // 
            this.panelInvisible.Controls.Add(this.controlMeasuringRange);
            this.panelInvisible.Controls.Add(this.controlXPos);
            this.panelInvisible.Controls.Add(this.controlTeach);
            this.panelInvisible.Controls.Add(this.controlZPos);
            this.panelInvisible.Controls.Add(this.controlTrigger);
            this.panelInvisible.Controls.Add(this.controlSRStropReq);
            this.panelInvisible.Controls.Add(this.controlSRStartReq);
            this.panelInvisible.Location = new System.Drawing.Point(7, 593);
            this.panelInvisible.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelInvisible.Name = "panelInvisible";
            this.panelInvisible.Size = new System.Drawing.Size(1248, 81);
            this.panelInvisible.TabIndex = 45;
            this.panelInvisible.Visible = false;
            // 
            // controlMeasuringRange
            // 
            this.controlMeasuringRange.Hit = true;
            this.controlMeasuringRange.Location = new System.Drawing.Point(763, 12);
            this.controlMeasuringRange.Margin = new System.Windows.Forms.Padding(0);
            this.controlMeasuringRange.MaxLength = -1;
            this.controlMeasuringRange.MinimumSize = new System.Drawing.Size(267, 36);
            this.controlMeasuringRange.Model = null;
            this.controlMeasuringRange.Name = "controlMeasuringRange";
            this.controlMeasuringRange.Size = new System.Drawing.Size(267, 36);
            this.controlMeasuringRange.TabIndex = 27;
            this.controlMeasuringRange.Tag = "ViewingRange";
            this.controlMeasuringRange.Unit = "unit";
            this.controlMeasuringRange.Value = "";
            this.controlMeasuringRange.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // controlXPos
            // 
            this.controlXPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlXPos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlXPos.BackColor = System.Drawing.Color.White;
            this.controlXPos.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlXPos.Hit = true;
            this.controlXPos.Location = new System.Drawing.Point(539, 42);
            this.controlXPos.Margin = new System.Windows.Forms.Padding(0);
            this.controlXPos.Model = null;
            this.controlXPos.Name = "controlXPos";
            this.controlXPos.Size = new System.Drawing.Size(135, 20);
            this.controlXPos.TabIndex = 26;
            this.controlXPos.Tag = "XPosition";
            this.controlXPos.TextAutoSize = false;
            this.controlXPos.Value = "0";
            // 
            // controlTeach
            // 
            this.controlTeach.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTeach.Hit = true;
            this.controlTeach.Location = new System.Drawing.Point(399, 25);
            this.controlTeach.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.controlTeach.MinimumSize = new System.Drawing.Size(95, 32);
            this.controlTeach.Model = null;
            this.controlTeach.Name = "controlTeach";
            this.controlTeach.Size = new System.Drawing.Size(95, 37);
            this.controlTeach.TabIndex = 10;
            this.controlTeach.Tag = "0x6D0001";
            this.controlTeach.Value = null;
            // 
            // controlZPos
            // 
            this.controlZPos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlZPos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlZPos.BackColor = System.Drawing.Color.White;
            this.controlZPos.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlZPos.Hit = true;
            this.controlZPos.Location = new System.Drawing.Point(539, 12);
            this.controlZPos.Margin = new System.Windows.Forms.Padding(0);
            this.controlZPos.Model = null;
            this.controlZPos.Name = "controlZPos";
            this.controlZPos.Size = new System.Drawing.Size(135, 20);
            this.controlZPos.TabIndex = 25;
            this.controlZPos.Tag = "ZPosition";
            this.controlZPos.TextAutoSize = false;
            this.controlZPos.Value = "0";
            // 
            // controlTrigger
            // 
            this.controlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlTrigger.Hit = true;
            this.controlTrigger.Location = new System.Drawing.Point(269, 23);
            this.controlTrigger.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.controlTrigger.MinimumSize = new System.Drawing.Size(95, 32);
            this.controlTrigger.Model = null;
            this.controlTrigger.Name = "controlTrigger";
            this.controlTrigger.Size = new System.Drawing.Size(95, 37);
            this.controlTrigger.TabIndex = 2;
            this.controlTrigger.Tag = "0x640001";
            this.controlTrigger.Value = "";
            // 
            // controlSRStropReq
            // 
            this.controlSRStropReq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlSRStropReq.Hit = true;
            this.controlSRStropReq.Location = new System.Drawing.Point(135, 23);
            this.controlSRStropReq.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.controlSRStropReq.MinimumSize = new System.Drawing.Size(95, 32);
            this.controlSRStropReq.Model = null;
            this.controlSRStropReq.Name = "controlSRStropReq";
            this.controlSRStropReq.Size = new System.Drawing.Size(95, 37);
            this.controlSRStropReq.TabIndex = 1;
            this.controlSRStropReq.Tag = "SrStopRequest";
            this.controlSRStropReq.Value = "";
            // 
            // controlSRStartReq
            // 
            this.controlSRStartReq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.controlSRStartReq.Hit = true;
            this.controlSRStartReq.Location = new System.Drawing.Point(13, 23);
            this.controlSRStartReq.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.controlSRStartReq.MinimumSize = new System.Drawing.Size(95, 32);
            this.controlSRStartReq.Model = null;
            this.controlSRStartReq.Name = "controlSRStartReq";
            this.controlSRStartReq.Size = new System.Drawing.Size(95, 37);
            this.controlSRStartReq.TabIndex = 0;
            this.controlSRStartReq.Tag = "SrStartRequest";
            this.controlSRStartReq.Value = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.lblMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox5, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox4, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, -1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.55704F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.98646F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.37923F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1259, 592);
            this.tableLayoutPanel1.TabIndex = 44;
            // 
            // lblMain
            // 
            this.lblMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMain.BackColor = System.Drawing.SystemColors.Window;
            this.lblMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMain.FilePath = "..\\..\\Text\\Step3.1.rtf";
            this.lblMain.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMain.Location = new System.Drawing.Point(3, 4);
            this.lblMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMain.Name = "lblMain";
            this.lblMain.ReadOnly = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMain, 4);
            this.lblMain.Size = new System.Drawing.Size(409, 584);
            this.lblMain.TabIndex = 5;
            // 
            // omniGroupBox5
            // 
            this.omniGroupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox5.AutoHide = false;
            this.omniGroupBox5.BackColor = System.Drawing.Color.White;
            this.omniGroupBox5.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox5.BorderVisible = true;
            this.omniGroupBox5.CaptionHeight = 20;
            this.omniGroupBox5.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox5.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox5.Collapsed = false;
            this.tableLayoutPanel1.SetColumnSpan(this.omniGroupBox5, 2);
            this.omniGroupBox5.Controls.Add(this.tableLayoutPanel2);
            this.omniGroupBox5.DefaultText = "anzeige_qualitaetsparameter";
            this.omniGroupBox5.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox5.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox5.isCollapsable = false;
            this.omniGroupBox5.Location = new System.Drawing.Point(443, 4);
            this.omniGroupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniGroupBox5.Name = "omniGroupBox5";
            this.omniGroupBox5.Size = new System.Drawing.Size(813, 153);
            this.omniGroupBox5.SmoothCollapse = false;
            this.omniGroupBox5.SmoothCollapseSpeed = 5;
            this.omniGroupBox5.TabIndex = 40;
            this.omniGroupBox5.Text = "Qualität";
            this.omniGroupBox5.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.01521F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.403042F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.31369F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.93827F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.827161F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.403042F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.52947F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.403042F));
            this.tableLayoutPanel2.Controls.Add(this.omniLabel7, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniLabel8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.controlLabelQGood2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.controlQualityGood, 2, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 17);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.12621F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.163265F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 57.57576F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(810, 132);
            this.tableLayoutPanel2.TabIndex = 66;
            // 
            // omniLabel7
            // 
            this.omniLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel7.AutoEllipsis = true;
            this.omniLabel7.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.omniLabel7, 2);
            this.omniLabel7.DefaultText = "aktueller_wert";
            this.omniLabel7.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel7.Location = new System.Drawing.Point(265, 0);
            this.omniLabel7.Name = "omniLabel7";
            this.omniLabel7.Size = new System.Drawing.Size(312, 40);
            this.omniLabel7.TabIndex = 40;
            this.omniLabel7.Text = "Aktueller Wert";
            this.omniLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabel8
            // 
            this.omniLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel8.AutoEllipsis = true;
            this.omniLabel8.AutoSize = true;
            this.omniLabel8.DefaultText = "min_gut_teil";
            this.omniLabel8.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel8.Location = new System.Drawing.Point(3, 0);
            this.omniLabel8.Name = "omniLabel8";
            this.omniLabel8.Size = new System.Drawing.Size(213, 40);
            this.omniLabel8.TabIndex = 41;
            this.omniLabel8.Text = "Min. Gutteile (A)";
            this.omniLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // controlLabelQGood2
            // 
            this.controlLabelQGood2.BackColor = System.Drawing.Color.White;
            this.controlLabelQGood2.Enabled = false;
            this.controlLabelQGood2.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlLabelQGood2.Hit = true;
            this.controlLabelQGood2.Location = new System.Drawing.Point(0, 51);
            this.controlLabelQGood2.Margin = new System.Windows.Forms.Padding(0);
            this.controlLabelQGood2.MaxLength = -1;
            this.controlLabelQGood2.MinimumSize = new System.Drawing.Size(100, 36);
            this.controlLabelQGood2.Model = null;
            this.controlLabelQGood2.Name = "controlLabelQGood2";
            this.controlLabelQGood2.Size = new System.Drawing.Size(219, 62);
            this.controlLabelQGood2.TabIndex = 65;
            this.controlLabelQGood2.Tag = "MinQGoodG";
            this.controlLabelQGood2.Unit = "%";
            this.controlLabelQGood2.Value = "";
            this.controlLabelQGood2.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // controlQualityGood
            // 
            this.controlQualityGood.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlQualityGood.BackColor = System.Drawing.SystemColors.Window;
            this.controlQualityGood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel2.SetColumnSpan(this.controlQualityGood, 2);
            this.controlQualityGood.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlQualityGood.Hit = true;
            this.controlQualityGood.Location = new System.Drawing.Point(267, 42);
            this.controlQualityGood.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.controlQualityGood.Max = 100;
            this.controlQualityGood.Min = 0;
            this.controlQualityGood.Model = null;
            this.controlQualityGood.Name = "controlQualityGood";
            this.tableLayoutPanel2.SetRowSpan(this.controlQualityGood, 2);
            this.controlQualityGood.Size = new System.Drawing.Size(308, 88);
            this.controlQualityGood.TabIndex = 61;
            this.controlQualityGood.Tag = "QualityGood";
            this.controlQualityGood.Value = 0;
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
            this.tableLayoutPanel1.SetColumnSpan(this.omniGroupBox1, 2);
            this.omniGroupBox1.Controls.Add(this.omniButtonTeachTrig);
            this.omniGroupBox1.Controls.Add(this.omniButtonResetAll);
            this.omniGroupBox1.Controls.Add(this.omniButtonUndoTrig);
            this.omniGroupBox1.Controls.Add(this.omniButtonTrig);
            this.omniGroupBox1.DefaultText = "";
            this.omniGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox1.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox1.isCollapsable = false;
            this.omniGroupBox1.Location = new System.Drawing.Point(443, 484);
            this.omniGroupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniGroupBox1.Name = "omniGroupBox1";
            this.omniGroupBox1.Size = new System.Drawing.Size(813, 104);
            this.omniGroupBox1.SmoothCollapse = false;
            this.omniGroupBox1.SmoothCollapseSpeed = 5;
            this.omniGroupBox1.TabIndex = 41;
            this.omniGroupBox1.TimeToAutoHide = 0;
            // 
            // omniButtonTeachTrig
            // 
            this.omniButtonTeachTrig.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonTeachTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.omniButtonTeachTrig.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonTeachTrig.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonTeachTrig.DefaultText = "einlern_trigger";
            this.omniButtonTeachTrig.HelpText = null;
            this.omniButtonTeachTrig.IsCancelButton = false;
            this.omniButtonTeachTrig.Location = new System.Drawing.Point(538, 30);
            this.omniButtonTeachTrig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniButtonTeachTrig.Name = "omniButtonTeachTrig";
            this.omniButtonTeachTrig.Size = new System.Drawing.Size(117, 52);
            this.omniButtonTeachTrig.TabIndex = 31;
            this.omniButtonTeachTrig.Text = "Teach Trigger";
            this.omniButtonTeachTrig.UseVisualStyleBackColor = true;
            this.omniButtonTeachTrig.Value = null;
            this.omniButtonTeachTrig.Click += new System.EventHandler(this.omniButtonTeachTrig_Click);
            // 
            // omniButtonResetAll
            // 
            this.omniButtonResetAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonResetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.omniButtonResetAll.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonResetAll.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonResetAll.DefaultText = "teststatistik_zuruecksetzen";
            this.omniButtonResetAll.HelpText = null;
            this.omniButtonResetAll.IsCancelButton = false;
            this.omniButtonResetAll.Location = new System.Drawing.Point(83, 30);
            this.omniButtonResetAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniButtonResetAll.Name = "omniButtonResetAll";
            this.omniButtonResetAll.Size = new System.Drawing.Size(117, 52);
            this.omniButtonResetAll.TabIndex = 32;
            this.omniButtonResetAll.Text = "Teststatistik zurücksetzen";
            this.omniButtonResetAll.UseVisualStyleBackColor = true;
            this.omniButtonResetAll.Value = null;
            this.omniButtonResetAll.Click += new System.EventHandler(this.omniButtonResetAll_Click);
            // 
            // omniButtonUndoTrig
            // 
            this.omniButtonUndoTrig.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonUndoTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.omniButtonUndoTrig.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonUndoTrig.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonUndoTrig.DefaultText = "trigger_zuruecksetzen";
            this.omniButtonUndoTrig.HelpText = null;
            this.omniButtonUndoTrig.IsCancelButton = false;
            this.omniButtonUndoTrig.Location = new System.Drawing.Point(243, 30);
            this.omniButtonUndoTrig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniButtonUndoTrig.Name = "omniButtonUndoTrig";
            this.omniButtonUndoTrig.Size = new System.Drawing.Size(117, 52);
            this.omniButtonUndoTrig.TabIndex = 3;
            this.omniButtonUndoTrig.Text = "Trigger rückgängig";
            this.omniButtonUndoTrig.UseVisualStyleBackColor = true;
            this.omniButtonUndoTrig.Value = null;
            this.omniButtonUndoTrig.Click += new System.EventHandler(this.omniButtonUndoTrig_Click);
            // 
            // omniButtonTrig
            // 
            this.omniButtonTrig.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButtonTrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.omniButtonTrig.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButtonTrig.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Temlate;
            this.omniButtonTrig.DefaultText = "trigger";
            this.omniButtonTrig.HelpText = null;
            this.omniButtonTrig.IsCancelButton = false;
            this.omniButtonTrig.Location = new System.Drawing.Point(677, 30);
            this.omniButtonTrig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniButtonTrig.Name = "omniButtonTrig";
            this.omniButtonTrig.Size = new System.Drawing.Size(117, 52);
            this.omniButtonTrig.TabIndex = 2;
            this.omniButtonTrig.Text = "Trigger";
            this.omniButtonTrig.UseVisualStyleBackColor = true;
            this.omniButtonTrig.Value = null;
            this.omniButtonTrig.Click += new System.EventHandler(this.omniButtonTrig_Click);
            // 
            // omniGroupBox4
            // 
            this.omniGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniGroupBox4.AutoHide = false;
            this.omniGroupBox4.BackColor = System.Drawing.Color.White;
            this.omniGroupBox4.BorderColor = System.Drawing.Color.LightGray;
            this.omniGroupBox4.BorderVisible = true;
            this.omniGroupBox4.CaptionHeight = 20;
            this.omniGroupBox4.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox4.CaptionTextColor = System.Drawing.Color.White;
            this.omniGroupBox4.Collapsed = false;
            this.tableLayoutPanel1.SetColumnSpan(this.omniGroupBox4, 2);
            this.omniGroupBox4.Controls.Add(this.tableLayoutPanel3);
            this.omniGroupBox4.DefaultText = "positions_toleranz";
            this.omniGroupBox4.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox4.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox4.isCollapsable = false;
            this.omniGroupBox4.Location = new System.Drawing.Point(443, 165);
            this.omniGroupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.omniGroupBox4.Name = "omniGroupBox4";
            this.omniGroupBox4.Size = new System.Drawing.Size(813, 194);
            this.omniGroupBox4.SmoothCollapse = false;
            this.omniGroupBox4.SmoothCollapseSpeed = 5;
            this.omniGroupBox4.TabIndex = 43;
            this.omniGroupBox4.Text = "Positionstoleranz";
            this.omniGroupBox4.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.474403F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.09047F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.311563F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.001F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.4559F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Controls.Add(this.omniLabelX, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.omniLabel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniLabel3, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniLabelMaxXTrans, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.omniRulerZ, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.omniLabel2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.omniLabelMaxZTrans, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.omniRulerX, 3, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 18);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.45839F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.51763F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.02398F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(810, 171);
            this.tableLayoutPanel3.TabIndex = 26;
            // 
            // omniLabelX
            // 
            this.omniLabelX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabelX.AutoEllipsis = true;
            this.omniLabelX.AutoSize = true;
            this.omniLabelX.DefaultText = null;
            this.omniLabelX.Location = new System.Drawing.Point(185, 43);
            this.omniLabelX.Name = "omniLabelX";
            this.omniLabelX.Size = new System.Drawing.Size(28, 64);
            this.omniLabelX.TabIndex = 11;
            this.omniLabelX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabel4
            // 
            this.omniLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel4.AutoEllipsis = true;
            this.omniLabel4.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabel4, 2);
            this.omniLabel4.DefaultText = "max_abs_gutteil";
            this.omniLabel4.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel4.Location = new System.Drawing.Point(3, 0);
            this.omniLabel4.Name = "omniLabel4";
            this.omniLabel4.Size = new System.Drawing.Size(176, 43);
            this.omniLabel4.TabIndex = 27;
            this.omniLabel4.Text = "Max. abs. Abweichung Gutteile";
            this.omniLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabel3
            // 
            this.omniLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel3.AutoEllipsis = true;
            this.omniLabel3.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabel3, 3);
            this.omniLabel3.DefaultText = "aktueller_wert";
            this.omniLabel3.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabel3.Location = new System.Drawing.Point(185, 0);
            this.omniLabel3.Name = "omniLabel3";
            this.omniLabel3.Size = new System.Drawing.Size(484, 43);
            this.omniLabel3.TabIndex = 26;
            this.omniLabel3.Text = "Aktueller Wert";
            this.omniLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabelMaxXTrans
            // 
            this.omniLabelMaxXTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabelMaxXTrans, 2);
            this.omniLabelMaxXTrans.Enabled = false;
            this.omniLabelMaxXTrans.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabelMaxXTrans.Hit = true;
            this.omniLabelMaxXTrans.Location = new System.Drawing.Point(0, 43);
            this.omniLabelMaxXTrans.Margin = new System.Windows.Forms.Padding(0);
            this.omniLabelMaxXTrans.MaxLength = -1;
            this.omniLabelMaxXTrans.MinimumSize = new System.Drawing.Size(100, 36);
            this.omniLabelMaxXTrans.Model = null;
            this.omniLabelMaxXTrans.Name = "omniLabelMaxXTrans";
            this.omniLabelMaxXTrans.Size = new System.Drawing.Size(182, 64);
            this.omniLabelMaxXTrans.TabIndex = 33;
            this.omniLabelMaxXTrans.Tag = "AbsMaxXPos";
            this.omniLabelMaxXTrans.Unit = "unit";
            this.omniLabelMaxXTrans.Value = "";
            this.omniLabelMaxXTrans.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // omniRulerZ
            // 
            this.omniRulerZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniRulerZ.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel3.SetColumnSpan(this.omniRulerZ, 2);
            this.omniRulerZ.Divisions = ((ushort)(5));
            this.omniRulerZ.EndValidRange = 100D;
            this.omniRulerZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniRulerZ.Hit = true;
            this.omniRulerZ.Location = new System.Drawing.Point(220, 109);
            this.omniRulerZ.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.omniRulerZ.Max = 90D;
            this.omniRulerZ.Min = -90D;
            this.omniRulerZ.Model = null;
            this.omniRulerZ.Name = "omniRulerZ";
            this.omniRulerZ.Oriantation = LORVINOR.Products.Wizard.enumOrientation.orHorizontal;
            this.omniRulerZ.Size = new System.Drawing.Size(448, 59);
            this.omniRulerZ.StartValidRange = 0D;
            this.omniRulerZ.TabIndex = 59;
            this.omniRulerZ.Unit = "mm";
            this.omniRulerZ.Value = 0D;
            // 
            // omniLabel2
            // 
            this.omniLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniLabel2.AutoEllipsis = true;
            this.omniLabel2.AutoSize = true;
            this.omniLabel2.DefaultText = null;
            this.omniLabel2.Location = new System.Drawing.Point(63, 170);
            this.omniLabel2.Name = "omniLabel2";
            this.omniLabel2.Size = new System.Drawing.Size(116, 1);
            this.omniLabel2.TabIndex = 36;
            this.omniLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // omniLabelMaxZTrans
            // 
            this.omniLabelMaxZTrans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.omniLabelMaxZTrans, 2);
            this.omniLabelMaxZTrans.Enabled = false;
            this.omniLabelMaxZTrans.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniLabelMaxZTrans.Hit = true;
            this.omniLabelMaxZTrans.Location = new System.Drawing.Point(0, 107);
            this.omniLabelMaxZTrans.Margin = new System.Windows.Forms.Padding(0);
            this.omniLabelMaxZTrans.MaxLength = -1;
            this.omniLabelMaxZTrans.MinimumSize = new System.Drawing.Size(100, 36);
            this.omniLabelMaxZTrans.Model = null;
            this.omniLabelMaxZTrans.Name = "omniLabelMaxZTrans";
            this.omniLabelMaxZTrans.Size = new System.Drawing.Size(182, 63);
            this.omniLabelMaxZTrans.TabIndex = 34;
            this.omniLabelMaxZTrans.Tag = "AbsMaxZPos";
            this.omniLabelMaxZTrans.Unit = "unit";
            this.omniLabelMaxZTrans.Value = "";
            this.omniLabelMaxZTrans.ValueBackColor = System.Drawing.SystemColors.Window;
            // 
            // omniRulerX
            // 
            this.omniRulerX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.omniRulerX.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel3.SetColumnSpan(this.omniRulerX, 2);
            this.omniRulerX.Divisions = ((ushort)(5));
            this.omniRulerX.EndValidRange = 100D;
            this.omniRulerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.omniRulerX.Hit = true;
            this.omniRulerX.Location = new System.Drawing.Point(220, 45);
            this.omniRulerX.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.omniRulerX.Max = 90D;
            this.omniRulerX.Min = -90D;
            this.omniRulerX.Model = null;
            this.omniRulerX.Name = "omniRulerX";
            this.omniRulerX.Oriantation = LORVINOR.Products.Wizard.enumOrientation.orHorizontal;
            this.omniRulerX.Size = new System.Drawing.Size(448, 60);
            this.omniRulerX.StartValidRange = 0D;
            this.omniRulerX.TabIndex = 58;
            this.omniRulerX.Unit = "mm";
            this.omniRulerX.Value = 0D;
            // 
            // WPGoodComp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelInvisible);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "WPGoodComp";
            this.Size = new System.Drawing.Size(1283, 681);
            this.WizardPageActivated += new LORVINOR.Foundation.UI.ToolboxControls.WizardPageActivateHandler(this.WPGoodComp_WizardPageActivated);
            this.panelInvisible.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.omniGroupBox5.ResumeLayout(false);
            this.omniGroupBox5.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.omniGroupBox1.ResumeLayout(false);
            this.omniGroupBox1.PerformLayout();
            this.omniGroupBox4.ResumeLayout(false);
            this.omniGroupBox4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonUndoTrig;
        private LORVINOR.Products.Wizard.OmniRichTextBox lblMain;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButtonResetAll;
        private LORVINOR.Products.Wizard.OmniTriggerButton omniButtonTeachTrig;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox4;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox1;
        private LORVINOR.Products.Wizard.OmniTriggerButton omniButtonTrig;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox5;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel8;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Products.Wizard.Templates.ControlQualityBar controlQualityGood;
        private System.Windows.Forms.Panel panelInvisible;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTrigger;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlSRStropReq;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlSRStartReq;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard controlLabelQGood2;
        private LORVINOR.Foundation.Controls.Xml.ControlLabel controlZPos;
        private LORVINOR.Foundation.Controls.Xml.ControlFunctionCall controlTeach;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel3;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel4;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard omniLabelMaxXTrans;
        private LORVINOR.Foundation.Controls.Xml.ControlTextboxWizard omniLabelMaxZTrans;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabelX;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel2;
        private LORVINOR.Foundation.Controls.Xml.ControlLabel controlXPos;
        private LORVINOR.Products.Wizard.ControlWeakTextBox controlMeasuringRange;
        protected LORVINOR.Products.Wizard.Template.OmniRulerControl omniRulerX;
        protected LORVINOR.Products.Wizard.Template.OmniRulerControl omniRulerZ;
    }
}
