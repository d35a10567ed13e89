using LORVINOR.Types;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    partial class OitResultViewControl
    {
        private System.ComponentModel.IContainer components;
        private OmniGroupBox omniGroupBox_OitStatus;
        private LedBulb ledBulb1;
        private OmniLabel omniLabel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private OmniLabel omniLabel2;
        private LedBulb ledBulb2;
        private Panel panel3;
        private OmniLabel omniLabel3;
        private LedBulb ledBulb3;
        private Panel panel4;
        private OmniLabel omniLabel4;
        private LedBulb ledBulb4;
        private Panel panel5;
        private OmniLabel omniLabel5;
        private LedBulb ledBulb5;
        private Panel panel6;
        private OmniLabel omniLabel6;
        private LedBulb ledBulb6;
        private Panel panel7;
        private OmniLabel omniLabel7;
        private LedBulb ledBulb7;
        private Panel panel8;
        private OmniLabel omniLabel9;
        private Label label_StatusAusgabe;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private OmniButton omniButton_Start;
        private OmniButton omniButton_Stopp;
        private OmniGroupBox omniGroupBox_StatusNichtLesbarerCode;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.omniGroupBox_OitStatus = new OmniGroupBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.omniLabel1 = new OmniLabel();
            this.ledBulb1 = new LedBulb();
            this.panel2 = new Panel();
            this.omniLabel2 = new OmniLabel();
            this.ledBulb2 = new LedBulb();
            this.panel3 = new Panel();
            this.omniLabel3 = new OmniLabel();
            this.ledBulb3 = new LedBulb();
            this.panel4 = new Panel();
            this.omniLabel4 = new OmniLabel();
            this.ledBulb4 = new LedBulb();
            this.panel5 = new Panel();
            this.omniLabel5 = new OmniLabel();
            this.ledBulb5 = new LedBulb();
            this.panel6 = new Panel();
            this.omniLabel6 = new OmniLabel();
            this.ledBulb6 = new LedBulb();
            this.panel7 = new Panel();
            this.omniLabel7 = new OmniLabel();
            this.ledBulb7 = new LedBulb();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.omniButton_Start = new OmniButton();
            this.omniButton_Stopp = new OmniButton();
            this.omniGroupBox_StatusNichtLesbarerCode = new OmniGroupBox();
            this.panel8 = new Panel();
            this.omniLabel9 = new OmniLabel();
            this.label_StatusAusgabe = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniGroupBox_OitStatus.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.omniGroupBox_StatusNichtLesbarerCode.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox_OitStatus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.omniGroupBox_StatusNichtLesbarerCode, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 197F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 106F));
            this.tableLayoutPanel1.Size = new Size(1072, 635);
            this.tableLayoutPanel1.TabIndex = 29;
            // 
            // omniGroupBox_OitStatus
            // 
            this.omniGroupBox_OitStatus.AutoHide = false;
            this.omniGroupBox_OitStatus.BackColor = Color.FromArgb(208, 215, 223);
            this.omniGroupBox_OitStatus.BorderColor = Color.White;
            this.omniGroupBox_OitStatus.BorderVisible = true;
            this.omniGroupBox_OitStatus.CaptionHeight = 15;
            this.omniGroupBox_OitStatus.CaptionTextAlignment = ContentAlignment.MiddleLeft;
            this.omniGroupBox_OitStatus.CaptionTextColor = Color.White;
            this.omniGroupBox_OitStatus.Collapsed = false;
            this.omniGroupBox_OitStatus.Controls.Add(this.flowLayoutPanel1);
            this.omniGroupBox_OitStatus.DefaultText = "warnung_code_lesbar";
            this.omniGroupBox_OitStatus.Dock = DockStyle.Fill;
            this.omniGroupBox_OitStatus.ForeColor = Color.Black;
            this.omniGroupBox_OitStatus.HighlightCaptionTextColor = Color.DodgerBlue;
            this.omniGroupBox_OitStatus.isCollapsable = false;
            this.omniGroupBox_OitStatus.Location = new Point(3, 3);
            this.omniGroupBox_OitStatus.Name = "omniGroupBox_OitStatus";
            this.omniGroupBox_OitStatus.Size = new Size(1066, 326);
            this.omniGroupBox_OitStatus.SmoothCollapse = false;
            this.omniGroupBox_OitStatus.SmoothCollapseSpeed = 5;
            this.omniGroupBox_OitStatus.TabIndex = 0;
            this.omniGroupBox_OitStatus.Text = "Warnung (lesbarer Code)";
            this.omniGroupBox_OitStatus.TimeToAutoHide = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(0, 17, 0, 0);
            this.flowLayoutPanel1.Size = new Size(1066, 326);
            this.flowLayoutPanel1.TabIndex = 28;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.omniLabel1);
            this.panel1.Controls.Add(this.ledBulb1);
            this.panel1.Location = new Point(10, 20);
            this.panel1.Margin = new Padding(10, 3, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(326, 29);
            this.panel1.TabIndex = 22;
            // 
            // omniLabel1
            // 
            this.omniLabel1.AutoEllipsis = true;
            this.omniLabel1.AutoSize = true;
            this.omniLabel1.DefaultText = "kamerabild_zu_hell";
            this.omniLabel1.Location = new Point(49, 9);
            this.omniLabel1.Name = "omniLabel1";
            this.omniLabel1.Size = new Size(92, 13);
            this.omniLabel1.TabIndex = 9;
            this.omniLabel1.Text = "Kamerabild zu hell";
            // 
            // ledBulb1
            // 
            this.ledBulb1.Color = Color.Gray;
            this.ledBulb1.Location = new Point(3, 3);
            this.ledBulb1.Name = "ledBulb1";
            this.ledBulb1.On = true;
            this.ledBulb1.Size = new Size(75, 23);
            this.ledBulb1.TabIndex = 8;
            this.ledBulb1.Text = "ledBulb1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.omniLabel2);
            this.panel2.Controls.Add(this.ledBulb2);
            this.panel2.Location = new Point(10, 55);
            this.panel2.Margin = new Padding(10, 3, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(326, 29);
            this.panel2.TabIndex = 23;
            // 
            // omniLabel2
            // 
            this.omniLabel2.AutoEllipsis = true;
            this.omniLabel2.AutoSize = true;
            this.omniLabel2.DefaultText = "kamerabild_zu_dunkel";
            this.omniLabel2.Location = new Point(49, 9);
            this.omniLabel2.Name = "omniLabel2";
            this.omniLabel2.Size = new Size(108, 13);
            this.omniLabel2.TabIndex = 9;
            this.omniLabel2.Text = "Kamerabild zu dunkel";
            // 
            // ledBulb2
            // 
            this.ledBulb2.Color = Color.Gray;
            this.ledBulb2.Location = new Point(3, 3);
            this.ledBulb2.Name = "ledBulb2";
            this.ledBulb2.On = true;
            this.ledBulb2.Size = new Size(75, 23);
            this.ledBulb2.TabIndex = 8;
            this.ledBulb2.Text = "ledBulb2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.omniLabel3);
            this.panel3.Controls.Add(this.ledBulb3);
            this.panel3.Location = new Point(10, 90);
            this.panel3.Margin = new Padding(10, 3, 3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(326, 29);
            this.panel3.TabIndex = 24;
            // 
            // omniLabel3
            // 
            this.omniLabel3.AutoEllipsis = true;
            this.omniLabel3.AutoSize = true;
            this.omniLabel3.DefaultText = "zu_viele_strukturen_im_bild";
            this.omniLabel3.Location = new Point(49, 9);
            this.omniLabel3.Name = "omniLabel3";
            this.omniLabel3.Size = new Size(130, 13);
            this.omniLabel3.TabIndex = 9;
            this.omniLabel3.Text = "Zu viele Strukturen im Bild";
            // 
            // ledBulb3
            // 
            this.ledBulb3.Color = Color.Gray;
            this.ledBulb3.Location = new Point(3, 3);
            this.ledBulb3.Name = "ledBulb3";
            this.ledBulb3.On = true;
            this.ledBulb3.Size = new Size(75, 23);
            this.ledBulb3.TabIndex = 8;
            this.ledBulb3.Text = "ledBulb3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.omniLabel4);
            this.panel4.Controls.Add(this.ledBulb4);
            this.panel4.Location = new Point(10, 125);
            this.panel4.Margin = new Padding(10, 3, 3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(326, 29);
            this.panel4.TabIndex = 23;
            // 
            // omniLabel4
            // 
            this.omniLabel4.AutoEllipsis = true;
            this.omniLabel4.AutoSize = true;
            this.omniLabel4.DefaultText = "abstand_zu_gross";
            this.omniLabel4.Location = new Point(49, 9);
            this.omniLabel4.Name = "omniLabel4";
            this.omniLabel4.Size = new Size(84, 13);
            this.omniLabel4.TabIndex = 9;
            this.omniLabel4.Text = "Abstand zu groß";
            // 
            // ledBulb4
            // 
            this.ledBulb4.Color = Color.Gray;
            this.ledBulb4.Location = new Point(3, 3);
            this.ledBulb4.Name = "ledBulb4";
            this.ledBulb4.On = true;
            this.ledBulb4.Size = new Size(75, 23);
            this.ledBulb4.TabIndex = 8;
            this.ledBulb4.Text = "ledBulb4";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.omniLabel5);
            this.panel5.Controls.Add(this.ledBulb5);
            this.panel5.Location = new Point(10, 160);
            this.panel5.Margin = new Padding(10, 3, 3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(326, 29);
            this.panel5.TabIndex = 25;
            // 
            // omniLabel5
            // 
            this.omniLabel5.AutoEllipsis = true;
            this.omniLabel5.AutoSize = true;
            this.omniLabel5.DefaultText = "abstand_zu_klein";
            this.omniLabel5.Location = new Point(49, 9);
            this.omniLabel5.Name = "omniLabel5";
            this.omniLabel5.Size = new Size(85, 13);
            this.omniLabel5.TabIndex = 9;
            this.omniLabel5.Text = "Abstand zu klein";
            // 
            // ledBulb5
            // 
            this.ledBulb5.Color = Color.Gray;
            this.ledBulb5.Location = new Point(3, 3);
            this.ledBulb5.Name = "ledBulb5";
            this.ledBulb5.On = true;
            this.ledBulb5.Size = new Size(75, 23);
            this.ledBulb5.TabIndex = 8;
            this.ledBulb5.Text = "ledBulb5";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.omniLabel6);
            this.panel6.Controls.Add(this.ledBulb6);
            this.panel6.Location = new Point(10, 195);
            this.panel6.Margin = new Padding(10, 3, 3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(326, 29);
            this.panel6.TabIndex = 26;
            // 
            // omniLabel6
            // 
            this.omniLabel6.AutoEllipsis = true;
            this.omniLabel6.AutoSize = true;
            this.omniLabel6.DefaultText = "kontrast_zu_klein";
            this.omniLabel6.Location = new Point(49, 9);
            this.omniLabel6.Name = "omniLabel6";
            this.omniLabel6.Size = new Size(85, 13);
            this.omniLabel6.TabIndex = 9;
            this.omniLabel6.Text = "Kontrast zu klein";
            // 
            // ledBulb6
            // 
            this.ledBulb6.Color = Color.Gray;
            this.ledBulb6.Location = new Point(3, 3);
            this.ledBulb6.Name = "ledBulb6";
            this.ledBulb6.On = true;
            this.ledBulb6.Size = new Size(75, 23);
            this.ledBulb6.TabIndex = 8;
            this.ledBulb6.Text = "ledBulb6";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.omniLabel7);
            this.panel7.Controls.Add(this.ledBulb7);
            this.panel7.Location = new Point(10, 230);
            this.panel7.Margin = new Padding(10, 3, 3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(326, 29);
            this.panel7.TabIndex = 27;
            // 
            // omniLabel7
            // 
            this.omniLabel7.AutoEllipsis = true;
            this.omniLabel7.AutoSize = true;
            this.omniLabel7.DefaultText = "codetraeger_am_rand";
            this.omniLabel7.Location = new Point(49, 9);
            this.omniLabel7.Name = "omniLabel7";
            this.omniLabel7.Size = new Size(105, 13);
            this.omniLabel7.TabIndex = 9;
            this.omniLabel7.Text = "Codeträger am Rand";
            // 
            // ledBulb7
            // 
            this.ledBulb7.Color = Color.Gray;
            this.ledBulb7.Location = new Point(3, 3);
            this.ledBulb7.Name = "ledBulb7";
            this.ledBulb7.On = true;
            this.ledBulb7.Size = new Size(75, 23);
            this.ledBulb7.TabIndex = 8;
            this.ledBulb7.Text = "ledBulb7";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.omniButton_Start);
            this.flowLayoutPanel2.Controls.Add(this.omniButton_Stopp);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Location = new Point(3, 532);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(1066, 100);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // omniButton_Start
            // 
            this.omniButton_Start.AdjustImageLocation = new Point(0, 0);
            this.omniButton_Start.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_Start.BtnStyle = enumType.XPStyle.OmniStyle;
            this.omniButton_Start.DefaultText = "start_status_erhalten";
            this.omniButton_Start.HelpText = null;
            this.omniButton_Start.IsCancelButton = false;
            this.omniButton_Start.Location = new Point(3, 3);
            this.omniButton_Start.Name = "omniButton_Start";
            this.omniButton_Start.Size = new Size(112, 49);
            this.omniButton_Start.TabIndex = 0;
            this.omniButton_Start.Text = "Starte Status lesen";
            this.omniButton_Start.UseVisualStyleBackColor = true;
            this.omniButton_Start.Value = null;
            this.omniButton_Start.Click += new EventHandler(this.omniButton_Start_Click);
            // 
            // omniButton_Stopp
            // 
            this.omniButton_Stopp.AdjustImageLocation = new Point(0, 0);
            this.omniButton_Stopp.BtnShape = enumType.BtnShape.Rectangle;
            this.omniButton_Stopp.BtnStyle = enumType.XPStyle.OmniStyle;
            this.omniButton_Stopp.DefaultText = "stopp_status_erhalten";
            this.omniButton_Stopp.Enabled = false;
            this.omniButton_Stopp.HelpText = null;
            this.omniButton_Stopp.IsCancelButton = false;
            this.omniButton_Stopp.Location = new Point(121, 3);
            this.omniButton_Stopp.Name = "omniButton_Stopp";
            this.omniButton_Stopp.Size = new Size(112, 49);
            this.omniButton_Stopp.TabIndex = 1;
            this.omniButton_Stopp.Text = "Stoppe Status lesen";
            this.omniButton_Stopp.UseVisualStyleBackColor = true;
            this.omniButton_Stopp.Value = null;
            this.omniButton_Stopp.Click += new EventHandler(this.omniButton_Stopp_Click);
            // 
            // omniGroupBox_StatusNichtLesbarerCode
            // 
            this.omniGroupBox_StatusNichtLesbarerCode.AutoHide = false;
            this.omniGroupBox_StatusNichtLesbarerCode.BackColor = Color.FromArgb(208, 215, 223);
            this.omniGroupBox_StatusNichtLesbarerCode.BorderColor = Color.White;
            this.omniGroupBox_StatusNichtLesbarerCode.BorderVisible = true;
            this.omniGroupBox_StatusNichtLesbarerCode.CaptionHeight = 15;
            this.omniGroupBox_StatusNichtLesbarerCode.CaptionTextAlignment = ContentAlignment.MiddleLeft;
            this.omniGroupBox_StatusNichtLesbarerCode.CaptionTextColor = Color.White;
            this.omniGroupBox_StatusNichtLesbarerCode.Collapsed = false;
            this.omniGroupBox_StatusNichtLesbarerCode.Controls.Add(this.panel8);
            this.omniGroupBox_StatusNichtLesbarerCode.DefaultText = "status_nicht_lesbarer_code";
            this.omniGroupBox_StatusNichtLesbarerCode.Dock = DockStyle.Fill;
            this.omniGroupBox_StatusNichtLesbarerCode.ForeColor = Color.Black;
            this.omniGroupBox_StatusNichtLesbarerCode.HighlightCaptionTextColor = Color.DodgerBlue;
            this.omniGroupBox_StatusNichtLesbarerCode.isCollapsable = false;
            this.omniGroupBox_StatusNichtLesbarerCode.Location = new Point(3, 335);
            this.omniGroupBox_StatusNichtLesbarerCode.Name = "omniGroupBox_StatusNichtLesbarerCode";
            this.omniGroupBox_StatusNichtLesbarerCode.Size = new Size(1066, 191);
            this.omniGroupBox_StatusNichtLesbarerCode.SmoothCollapse = false;
            this.omniGroupBox_StatusNichtLesbarerCode.SmoothCollapseSpeed = 5;
            this.omniGroupBox_StatusNichtLesbarerCode.TabIndex = 2;
            this.omniGroupBox_StatusNichtLesbarerCode.Text = "Status (nicht lesbarer Code)";
            this.omniGroupBox_StatusNichtLesbarerCode.TimeToAutoHide = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.omniLabel9);
            this.panel8.Controls.Add(this.label_StatusAusgabe);
            this.panel8.Location = new Point(10, 19);
            this.panel8.Margin = new Padding(10, 3, 3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(326, 29);
            this.panel8.TabIndex = 28;
            // 
            // omniLabel9
            // 
            this.omniLabel9.AutoEllipsis = true;
            this.omniLabel9.AutoSize = true;
            this.omniLabel9.DefaultText = "status";
            this.omniLabel9.Location = new Point(0, 9);
            this.omniLabel9.Name = "omniLabel9";
            this.omniLabel9.Size = new Size(37, 13);
            this.omniLabel9.TabIndex = 10;
            this.omniLabel9.Text = "Status";
            // 
            // label_StatusAusgabe
            // 
            this.label_StatusAusgabe.AutoSize = true;
            this.label_StatusAusgabe.Location = new Point(49, 9);
            this.label_StatusAusgabe.Name = "label_StatusAusgabe";
            this.label_StatusAusgabe.Size = new Size(21, 13);
            this.label_StatusAusgabe.TabIndex = 29;
            this.label_StatusAusgabe.Text = "Ok";
            // 
            // OitResultViewControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OitResultViewControl";
            this.Size = new Size(1072, 635);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.omniGroupBox_OitStatus.ResumeLayout(false);
            this.omniGroupBox_OitStatus.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.omniGroupBox_StatusNichtLesbarerCode.ResumeLayout(false);
            this.omniGroupBox_StatusNichtLesbarerCode.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
