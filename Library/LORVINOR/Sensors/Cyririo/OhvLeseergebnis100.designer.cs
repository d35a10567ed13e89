using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Sensors.Cyririo
{
    partial class OhvLeseergebnis
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.omniGroupBox_Zusatzausgaben = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.omniCheckBox_CodeartGelesenerCode = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniGroupBox_SonderzeichenUsb = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.omniButton_SuffixEnterUsb = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_PraefixTabUsb = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_SuffixTabUsb = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_WeitereUsb = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniGroupBox_PraefixUndSuffix = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.omniLabel_Praefix = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniLabel_Suffix = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.textBox_Praefix = new System.Windows.Forms.TextBox();
            this.textBox_Suffix = new System.Windows.Forms.TextBox();
            this.omniButton_SuffixLoeschen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_PraefixLoeschen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniGroupBox_SonderzeichenSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.omniButton_SuffixTabSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_SuffixCrLfSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_PraefixTabSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_SuffixLfSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_PraefixCrLfSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_SuffixCrSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_WeitereSeriell = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniGroupBox_Zusatzausgaben.SuspendLayout();
            this.omniGroupBox_SonderzeichenUsb.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.omniGroupBox_PraefixUndSuffix.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.omniGroupBox_SonderzeichenSeriell.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniGroupBox_Zusatzausgaben
            // 
            this.omniGroupBox_Zusatzausgaben.AutoHide = false;
            this.omniGroupBox_Zusatzausgaben.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniGroupBox_Zusatzausgaben.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_Zusatzausgaben.BorderVisible = true;
            this.omniGroupBox_Zusatzausgaben.CaptionHeight = 15;
            this.omniGroupBox_Zusatzausgaben.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_Zusatzausgaben.Collapsed = false;
            this.omniGroupBox_Zusatzausgaben.Controls.Add(this.omniCheckBox_CodeartGelesenerCode);
            this.omniGroupBox_Zusatzausgaben.DefaultText = "zusatzausgaben";
            this.omniGroupBox_Zusatzausgaben.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_Zusatzausgaben.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_Zusatzausgaben.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_Zusatzausgaben.Location = new System.Drawing.Point(0, 229);
            this.omniGroupBox_Zusatzausgaben.Name = "omniGroupBox_Zusatzausgaben";
            this.omniGroupBox_Zusatzausgaben.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.omniGroupBox_Zusatzausgaben.Size = new System.Drawing.Size(512, 47);
            this.omniGroupBox_Zusatzausgaben.SmoothCollapse = false;
            this.omniGroupBox_Zusatzausgaben.SmoothCollapseSpeed = 5;
            this.omniGroupBox_Zusatzausgaben.TabIndex = 16;
            this.omniGroupBox_Zusatzausgaben.TabStop = false;
            this.omniGroupBox_Zusatzausgaben.Text = "Zusatzausgaben";
            this.omniGroupBox_Zusatzausgaben.TimeToAutoHide = 0;
            // 
            // omniCheckBox_CodeartGelesenerCode
            // 
            this.omniCheckBox_CodeartGelesenerCode.AutoSize = true;
            this.omniCheckBox_CodeartGelesenerCode.DefaultText = "codeart_gelesenen_code_ausgeben";
            this.omniCheckBox_CodeartGelesenerCode.Location = new System.Drawing.Point(10, 24);
            this.omniCheckBox_CodeartGelesenerCode.Name = "omniCheckBox_CodeartGelesenerCode";
            this.omniCheckBox_CodeartGelesenerCode.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.omniCheckBox_CodeartGelesenerCode.Size = new System.Drawing.Size(197, 17);
            this.omniCheckBox_CodeartGelesenerCode.TabIndex = 1;
            this.omniCheckBox_CodeartGelesenerCode.Text = "Codeart gelesenen Code ausgeben";
            this.omniCheckBox_CodeartGelesenerCode.UseVisualStyleBackColor = true;
            this.omniCheckBox_CodeartGelesenerCode.Click += new System.EventHandler(this.omniCheckBox_CodeartGelesenerCode_Click);
            // 
            // omniGroupBox_SonderzeichenUsb
            // 
            this.omniGroupBox_SonderzeichenUsb.AutoHide = false;
            this.omniGroupBox_SonderzeichenUsb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniGroupBox_SonderzeichenUsb.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_SonderzeichenUsb.BorderVisible = true;
            this.omniGroupBox_SonderzeichenUsb.CaptionHeight = 15;
            this.omniGroupBox_SonderzeichenUsb.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_SonderzeichenUsb.Collapsed = false;
            this.omniGroupBox_SonderzeichenUsb.Controls.Add(this.tableLayoutPanel3);
            this.omniGroupBox_SonderzeichenUsb.DefaultText = "sonderzeichen_fuer_keyboard_mode_einfuegen";
            this.omniGroupBox_SonderzeichenUsb.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_SonderzeichenUsb.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_SonderzeichenUsb.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_SonderzeichenUsb.Location = new System.Drawing.Point(0, 89);
            this.omniGroupBox_SonderzeichenUsb.Name = "omniGroupBox_SonderzeichenUsb";
            this.omniGroupBox_SonderzeichenUsb.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.omniGroupBox_SonderzeichenUsb.Size = new System.Drawing.Size(512, 70);
            this.omniGroupBox_SonderzeichenUsb.SmoothCollapse = false;
            this.omniGroupBox_SonderzeichenUsb.SmoothCollapseSpeed = 5;
            this.omniGroupBox_SonderzeichenUsb.TabIndex = 15;
            this.omniGroupBox_SonderzeichenUsb.TabStop = false;
            this.omniGroupBox_SonderzeichenUsb.Text = "Sonderzeichen für Keyboard Mode einfügen";
            this.omniGroupBox_SonderzeichenUsb.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.omniButton_SuffixEnterUsb, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniButton_PraefixTabUsb, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniButton_SuffixTabUsb, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.omniButton_WeitereUsb, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(4, 17, 0, 0);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(506, 67);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // omniButton_SuffixEnterUsb
            // 
            this.omniButton_SuffixEnterUsb.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixEnterUsb.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixEnterUsb.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixEnterUsb.DefaultText = "suffix_enter";
            this.omniButton_SuffixEnterUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixEnterUsb.HelpText = null;
            this.omniButton_SuffixEnterUsb.IsCancelButton = false;
            this.omniButton_SuffixEnterUsb.Location = new System.Drawing.Point(167, 20);
            this.omniButton_SuffixEnterUsb.Name = "omniButton_SuffixEnterUsb";
            this.omniButton_SuffixEnterUsb.Size = new System.Drawing.Size(74, 44);
            this.omniButton_SuffixEnterUsb.TabIndex = 2;
            this.omniButton_SuffixEnterUsb.Text = "Suffix ENTER";
            this.omniButton_SuffixEnterUsb.UseVisualStyleBackColor = true;
            this.omniButton_SuffixEnterUsb.Value = null;
            this.omniButton_SuffixEnterUsb.Click += new System.EventHandler(this.omniButton_PraefixTabUsb_Click);
            // 
            // omniButton_PraefixTabUsb
            // 
            this.omniButton_PraefixTabUsb.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_PraefixTabUsb.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_PraefixTabUsb.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_PraefixTabUsb.DefaultText = "praefix_tab";
            this.omniButton_PraefixTabUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_PraefixTabUsb.HelpText = null;
            this.omniButton_PraefixTabUsb.IsCancelButton = false;
            this.omniButton_PraefixTabUsb.Location = new System.Drawing.Point(7, 20);
            this.omniButton_PraefixTabUsb.Name = "omniButton_PraefixTabUsb";
            this.omniButton_PraefixTabUsb.Size = new System.Drawing.Size(74, 44);
            this.omniButton_PraefixTabUsb.TabIndex = 0;
            this.omniButton_PraefixTabUsb.Text = "Präfix TAB";
            this.omniButton_PraefixTabUsb.UseVisualStyleBackColor = true;
            this.omniButton_PraefixTabUsb.Value = null;
            this.omniButton_PraefixTabUsb.Click += new System.EventHandler(this.omniButton_PraefixTabUsb_Click);
            // 
            // omniButton_SuffixTabUsb
            // 
            this.omniButton_SuffixTabUsb.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixTabUsb.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixTabUsb.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixTabUsb.DefaultText = "suffix_tab";
            this.omniButton_SuffixTabUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixTabUsb.HelpText = null;
            this.omniButton_SuffixTabUsb.IsCancelButton = false;
            this.omniButton_SuffixTabUsb.Location = new System.Drawing.Point(87, 20);
            this.omniButton_SuffixTabUsb.Name = "omniButton_SuffixTabUsb";
            this.omniButton_SuffixTabUsb.Size = new System.Drawing.Size(74, 44);
            this.omniButton_SuffixTabUsb.TabIndex = 1;
            this.omniButton_SuffixTabUsb.Text = "Suffix TAB";
            this.omniButton_SuffixTabUsb.UseVisualStyleBackColor = true;
            this.omniButton_SuffixTabUsb.Value = null;
            this.omniButton_SuffixTabUsb.Click += new System.EventHandler(this.omniButton_PraefixTabUsb_Click);
            // 
            // omniButton_WeitereUsb
            // 
            this.omniButton_WeitereUsb.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_WeitereUsb.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_WeitereUsb.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_WeitereUsb.DefaultText = "weitere";
            this.omniButton_WeitereUsb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_WeitereUsb.HelpText = null;
            this.omniButton_WeitereUsb.IsCancelButton = false;
            this.omniButton_WeitereUsb.Location = new System.Drawing.Point(247, 20);
            this.omniButton_WeitereUsb.Name = "omniButton_WeitereUsb";
            this.omniButton_WeitereUsb.Size = new System.Drawing.Size(74, 44);
            this.omniButton_WeitereUsb.TabIndex = 3;
            this.omniButton_WeitereUsb.Text = "weitere ...";
            this.omniButton_WeitereUsb.UseVisualStyleBackColor = true;
            this.omniButton_WeitereUsb.Value = null;
            this.omniButton_WeitereUsb.Click += new System.EventHandler(this.omniButton_PraefixTabUsb_Click);
            // 
            // omniGroupBox_PraefixUndSuffix
            // 
            this.omniGroupBox_PraefixUndSuffix.AutoHide = false;
            this.omniGroupBox_PraefixUndSuffix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniGroupBox_PraefixUndSuffix.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_PraefixUndSuffix.BorderVisible = true;
            this.omniGroupBox_PraefixUndSuffix.CaptionHeight = 15;
            this.omniGroupBox_PraefixUndSuffix.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_PraefixUndSuffix.Collapsed = false;
            this.omniGroupBox_PraefixUndSuffix.Controls.Add(this.tableLayoutPanel1);
            this.omniGroupBox_PraefixUndSuffix.DefaultText = "praefix_und_suffix";
            this.omniGroupBox_PraefixUndSuffix.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_PraefixUndSuffix.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_PraefixUndSuffix.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_PraefixUndSuffix.Location = new System.Drawing.Point(0, 0);
            this.omniGroupBox_PraefixUndSuffix.Name = "omniGroupBox_PraefixUndSuffix";
            this.omniGroupBox_PraefixUndSuffix.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.omniGroupBox_PraefixUndSuffix.Size = new System.Drawing.Size(512, 89);
            this.omniGroupBox_PraefixUndSuffix.SmoothCollapse = false;
            this.omniGroupBox_PraefixUndSuffix.SmoothCollapseSpeed = 5;
            this.omniGroupBox_PraefixUndSuffix.TabIndex = 13;
            this.omniGroupBox_PraefixUndSuffix.TabStop = false;
            this.omniGroupBox_PraefixUndSuffix.Text = "Präfix/Suffix";
            this.omniGroupBox_PraefixUndSuffix.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Praefix, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniLabel_Suffix, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox_Praefix, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_Suffix, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.omniButton_SuffixLoeschen, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.omniButton_PraefixLoeschen, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 17, 0, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(506, 86);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // omniLabel_Praefix
            // 
            this.omniLabel_Praefix.AutoEllipsis = true;
            this.omniLabel_Praefix.AutoSize = true;
            this.omniLabel_Praefix.DefaultText = "praefix";
            this.omniLabel_Praefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_Praefix.Location = new System.Drawing.Point(7, 20);
            this.omniLabel_Praefix.Margin = new System.Windows.Forms.Padding(3);
            this.omniLabel_Praefix.Name = "omniLabel_Praefix";
            this.omniLabel_Praefix.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.omniLabel_Praefix.Size = new System.Drawing.Size(79, 28);
            this.omniLabel_Praefix.TabIndex = 0;
            this.omniLabel_Praefix.Text = "Präfix";
            this.omniLabel_Praefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // omniLabel_Suffix
            // 
            this.omniLabel_Suffix.AutoEllipsis = true;
            this.omniLabel_Suffix.AutoSize = true;
            this.omniLabel_Suffix.DefaultText = "suffix";
            this.omniLabel_Suffix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniLabel_Suffix.Location = new System.Drawing.Point(7, 54);
            this.omniLabel_Suffix.Margin = new System.Windows.Forms.Padding(3);
            this.omniLabel_Suffix.Name = "omniLabel_Suffix";
            this.omniLabel_Suffix.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.omniLabel_Suffix.Size = new System.Drawing.Size(79, 29);
            this.omniLabel_Suffix.TabIndex = 4;
            this.omniLabel_Suffix.Text = "Suffix";
            this.omniLabel_Suffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Praefix
            // 
            this.textBox_Praefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Praefix.Location = new System.Drawing.Point(92, 24);
            this.textBox_Praefix.Name = "textBox_Praefix";
            this.textBox_Praefix.Size = new System.Drawing.Size(331, 20);
            this.textBox_Praefix.TabIndex = 1;
            this.textBox_Praefix.Click += new System.EventHandler(this.textBox_Praefix_Click);
            this.textBox_Praefix.TextChanged += new System.EventHandler(this.textBox_Praefix_TextChanged);
            // 
            // textBox_Suffix
            // 
            this.textBox_Suffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Suffix.Location = new System.Drawing.Point(92, 58);
            this.textBox_Suffix.Name = "textBox_Suffix";
            this.textBox_Suffix.Size = new System.Drawing.Size(331, 20);
            this.textBox_Suffix.TabIndex = 5;
            this.textBox_Suffix.Click += new System.EventHandler(this.textBox_Praefix_Click);
            this.textBox_Suffix.TextChanged += new System.EventHandler(this.textBox_Suffix_TextChanged);
            // 
            // omniButton_SuffixLoeschen
            // 
            this.omniButton_SuffixLoeschen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixLoeschen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixLoeschen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixLoeschen.DefaultText = "suffix_loeschen";
            this.omniButton_SuffixLoeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixLoeschen.HelpText = null;
            this.omniButton_SuffixLoeschen.IsCancelButton = false;
            this.omniButton_SuffixLoeschen.Location = new System.Drawing.Point(429, 54);
            this.omniButton_SuffixLoeschen.Name = "omniButton_SuffixLoeschen";
            this.omniButton_SuffixLoeschen.Size = new System.Drawing.Size(74, 29);
            this.omniButton_SuffixLoeschen.TabIndex = 6;
            this.omniButton_SuffixLoeschen.Text = "Suffix löschen";
            this.omniButton_SuffixLoeschen.UseVisualStyleBackColor = true;
            this.omniButton_SuffixLoeschen.Value = null;
            this.omniButton_SuffixLoeschen.Click += new System.EventHandler(this.omniButton_SuffixLoeschen_Click);
            // 
            // omniButton_PraefixLoeschen
            // 
            this.omniButton_PraefixLoeschen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_PraefixLoeschen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_PraefixLoeschen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_PraefixLoeschen.DefaultText = "praefix_loeschen";
            this.omniButton_PraefixLoeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_PraefixLoeschen.HelpText = null;
            this.omniButton_PraefixLoeschen.IsCancelButton = false;
            this.omniButton_PraefixLoeschen.Location = new System.Drawing.Point(429, 20);
            this.omniButton_PraefixLoeschen.Name = "omniButton_PraefixLoeschen";
            this.omniButton_PraefixLoeschen.Size = new System.Drawing.Size(74, 28);
            this.omniButton_PraefixLoeschen.TabIndex = 3;
            this.omniButton_PraefixLoeschen.Text = "Präfix löschen";
            this.omniButton_PraefixLoeschen.UseVisualStyleBackColor = true;
            this.omniButton_PraefixLoeschen.Value = null;
            this.omniButton_PraefixLoeschen.Click += new System.EventHandler(this.omniButton_PraefixLoeschen_Click);
            // 
            // omniGroupBox_SonderzeichenSeriell
            // 
            this.omniGroupBox_SonderzeichenSeriell.AutoHide = false;
            this.omniGroupBox_SonderzeichenSeriell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniGroupBox_SonderzeichenSeriell.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_SonderzeichenSeriell.BorderVisible = true;
            this.omniGroupBox_SonderzeichenSeriell.CaptionHeight = 15;
            this.omniGroupBox_SonderzeichenSeriell.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_SonderzeichenSeriell.Collapsed = false;
            this.omniGroupBox_SonderzeichenSeriell.Controls.Add(this.tableLayoutPanel2);
            this.omniGroupBox_SonderzeichenSeriell.DefaultText = "sonderzeichen_fuer_rs232_mode_einfuegen";
            this.omniGroupBox_SonderzeichenSeriell.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_SonderzeichenSeriell.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_SonderzeichenSeriell.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_SonderzeichenSeriell.Location = new System.Drawing.Point(0, 159);
            this.omniGroupBox_SonderzeichenSeriell.Name = "omniGroupBox_SonderzeichenSeriell";
            this.omniGroupBox_SonderzeichenSeriell.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.omniGroupBox_SonderzeichenSeriell.Size = new System.Drawing.Size(512, 70);
            this.omniGroupBox_SonderzeichenSeriell.SmoothCollapse = false;
            this.omniGroupBox_SonderzeichenSeriell.SmoothCollapseSpeed = 5;
            this.omniGroupBox_SonderzeichenSeriell.TabIndex = 17;
            this.omniGroupBox_SonderzeichenSeriell.TabStop = false;
            this.omniGroupBox_SonderzeichenSeriell.Text = "sonderzeichen_fuer_rs232_mode_einfuegen";
            this.omniGroupBox_SonderzeichenSeriell.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.omniButton_SuffixTabSeriell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_SuffixCrLfSeriell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_PraefixTabSeriell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_SuffixLfSeriell, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_PraefixCrLfSeriell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_SuffixCrSeriell, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.omniButton_WeitereSeriell, 6, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(4, 17, 0, 0);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(506, 67);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // omniButton_SuffixTabSeriell
            // 
            this.omniButton_SuffixTabSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixTabSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixTabSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixTabSeriell.DefaultText = "suffix_tab";
            this.omniButton_SuffixTabSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixTabSeriell.HelpText = null;
            this.omniButton_SuffixTabSeriell.IsCancelButton = false;
            this.omniButton_SuffixTabSeriell.Location = new System.Drawing.Point(147, 20);
            this.omniButton_SuffixTabSeriell.Name = "omniButton_SuffixTabSeriell";
            this.omniButton_SuffixTabSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_SuffixTabSeriell.TabIndex = 6;
            this.omniButton_SuffixTabSeriell.Text = "Suffix TAB";
            this.omniButton_SuffixTabSeriell.UseVisualStyleBackColor = true;
            this.omniButton_SuffixTabSeriell.Value = null;
            this.omniButton_SuffixTabSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // omniButton_SuffixCrLfSeriell
            // 
            this.omniButton_SuffixCrLfSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixCrLfSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixCrLfSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixCrLfSeriell.DefaultText = "suffix_cr_lf";
            this.omniButton_SuffixCrLfSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixCrLfSeriell.HelpText = null;
            this.omniButton_SuffixCrLfSeriell.IsCancelButton = false;
            this.omniButton_SuffixCrLfSeriell.Location = new System.Drawing.Point(217, 20);
            this.omniButton_SuffixCrLfSeriell.Name = "omniButton_SuffixCrLfSeriell";
            this.omniButton_SuffixCrLfSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_SuffixCrLfSeriell.TabIndex = 5;
            this.omniButton_SuffixCrLfSeriell.Text = "Suffix CR LF";
            this.omniButton_SuffixCrLfSeriell.UseVisualStyleBackColor = true;
            this.omniButton_SuffixCrLfSeriell.Value = null;
            this.omniButton_SuffixCrLfSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // omniButton_PraefixTabSeriell
            // 
            this.omniButton_PraefixTabSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_PraefixTabSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_PraefixTabSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_PraefixTabSeriell.DefaultText = "praefix_tab";
            this.omniButton_PraefixTabSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_PraefixTabSeriell.HelpText = null;
            this.omniButton_PraefixTabSeriell.IsCancelButton = false;
            this.omniButton_PraefixTabSeriell.Location = new System.Drawing.Point(7, 20);
            this.omniButton_PraefixTabSeriell.Name = "omniButton_PraefixTabSeriell";
            this.omniButton_PraefixTabSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_PraefixTabSeriell.TabIndex = 4;
            this.omniButton_PraefixTabSeriell.Text = "Präfix TAB";
            this.omniButton_PraefixTabSeriell.UseVisualStyleBackColor = true;
            this.omniButton_PraefixTabSeriell.Value = null;
            this.omniButton_PraefixTabSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // omniButton_SuffixLfSeriell
            // 
            this.omniButton_SuffixLfSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixLfSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixLfSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixLfSeriell.DefaultText = "suffix_lf";
            this.omniButton_SuffixLfSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixLfSeriell.HelpText = null;
            this.omniButton_SuffixLfSeriell.IsCancelButton = false;
            this.omniButton_SuffixLfSeriell.Location = new System.Drawing.Point(357, 20);
            this.omniButton_SuffixLfSeriell.Name = "omniButton_SuffixLfSeriell";
            this.omniButton_SuffixLfSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_SuffixLfSeriell.TabIndex = 2;
            this.omniButton_SuffixLfSeriell.Text = "Suffix LF";
            this.omniButton_SuffixLfSeriell.UseVisualStyleBackColor = true;
            this.omniButton_SuffixLfSeriell.Value = null;
            this.omniButton_SuffixLfSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // omniButton_PraefixCrLfSeriell
            // 
            this.omniButton_PraefixCrLfSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_PraefixCrLfSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_PraefixCrLfSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_PraefixCrLfSeriell.DefaultText = "praefix_cr_lf";
            this.omniButton_PraefixCrLfSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_PraefixCrLfSeriell.HelpText = null;
            this.omniButton_PraefixCrLfSeriell.IsCancelButton = false;
            this.omniButton_PraefixCrLfSeriell.Location = new System.Drawing.Point(77, 20);
            this.omniButton_PraefixCrLfSeriell.Name = "omniButton_PraefixCrLfSeriell";
            this.omniButton_PraefixCrLfSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_PraefixCrLfSeriell.TabIndex = 0;
            this.omniButton_PraefixCrLfSeriell.Text = "Präfix CR LF";
            this.omniButton_PraefixCrLfSeriell.UseVisualStyleBackColor = true;
            this.omniButton_PraefixCrLfSeriell.Value = null;
            this.omniButton_PraefixCrLfSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // omniButton_SuffixCrSeriell
            // 
            this.omniButton_SuffixCrSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SuffixCrSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SuffixCrSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_SuffixCrSeriell.DefaultText = "suffix_cr";
            this.omniButton_SuffixCrSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_SuffixCrSeriell.HelpText = null;
            this.omniButton_SuffixCrSeriell.IsCancelButton = false;
            this.omniButton_SuffixCrSeriell.Location = new System.Drawing.Point(287, 20);
            this.omniButton_SuffixCrSeriell.Name = "omniButton_SuffixCrSeriell";
            this.omniButton_SuffixCrSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_SuffixCrSeriell.TabIndex = 1;
            this.omniButton_SuffixCrSeriell.Text = "Suffix CR";
            this.omniButton_SuffixCrSeriell.UseVisualStyleBackColor = true;
            this.omniButton_SuffixCrSeriell.Value = null;
            this.omniButton_SuffixCrSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // omniButton_WeitereSeriell
            // 
            this.omniButton_WeitereSeriell.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_WeitereSeriell.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_WeitereSeriell.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.CaptionClose;
            this.omniButton_WeitereSeriell.DefaultText = "weitere";
            this.omniButton_WeitereSeriell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniButton_WeitereSeriell.HelpText = null;
            this.omniButton_WeitereSeriell.IsCancelButton = false;
            this.omniButton_WeitereSeriell.Location = new System.Drawing.Point(427, 20);
            this.omniButton_WeitereSeriell.Name = "omniButton_WeitereSeriell";
            this.omniButton_WeitereSeriell.Size = new System.Drawing.Size(64, 44);
            this.omniButton_WeitereSeriell.TabIndex = 3;
            this.omniButton_WeitereSeriell.Text = "weitere ...";
            this.omniButton_WeitereSeriell.UseVisualStyleBackColor = true;
            this.omniButton_WeitereSeriell.Value = null;
            this.omniButton_WeitereSeriell.Click += new System.EventHandler(this.omniButton_PraefixTabSeriell_Click);
            // 
            // OhvLeseergebnis100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.omniGroupBox_Zusatzausgaben);
            this.Controls.Add(this.omniGroupBox_SonderzeichenSeriell);
            this.Controls.Add(this.omniGroupBox_SonderzeichenUsb);
            this.Controls.Add(this.omniGroupBox_PraefixUndSuffix);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OhvLeseergebnis100";
            this.Size = new System.Drawing.Size(512, 358);
            this.Load += new System.EventHandler(this.OhvLeseergebnis100_Load);
            this.Resize += new System.EventHandler(this.OhvLeseergebnis100_Resize);
            this.omniGroupBox_Zusatzausgaben.ResumeLayout(false);
            this.omniGroupBox_Zusatzausgaben.PerformLayout();
            this.omniGroupBox_SonderzeichenUsb.ResumeLayout(false);
            this.omniGroupBox_SonderzeichenUsb.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.omniGroupBox_PraefixUndSuffix.ResumeLayout(false);
            this.omniGroupBox_PraefixUndSuffix.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.omniGroupBox_SonderzeichenSeriell.ResumeLayout(false);
            this.omniGroupBox_SonderzeichenSeriell.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_Zusatzausgaben;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox omniCheckBox_CodeartGelesenerCode;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_PraefixUndSuffix;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_Praefix;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_Suffix;
        private System.Windows.Forms.TextBox textBox_Praefix;
        private System.Windows.Forms.TextBox textBox_Suffix;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixLoeschen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_PraefixLoeschen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_SonderzeichenUsb;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixTabUsb;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixEnterUsb;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_PraefixTabUsb;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_WeitereUsb;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_SonderzeichenSeriell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixLfSeriell;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_PraefixCrLfSeriell;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixCrSeriell;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_WeitereSeriell;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixTabSeriell;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SuffixCrLfSeriell;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_PraefixTabSeriell;
    }
}
