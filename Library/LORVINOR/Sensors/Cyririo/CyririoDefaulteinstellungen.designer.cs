namespace LORVINOR.Sensors.Cyririo
{
    partial class CyririoDefaulteinstellungen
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.omniGroupBox_ParameterNichtDefault = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView_NichtDefaultParameter = new System.Windows.Forms.DataGridView();
            this.parametername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultwert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aktueller_wert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.omniLabel_AlleParameterAufStandardwert = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniButton_SteuercodeEigeneEinstellungen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniGroupBox_SteuercodeEigeneEinstellungen = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.omniCheckBox_SensorZunaechstZuruecksetzen = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniGroupBox_ParameterNichtDefault.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NichtDefaultParameter)).BeginInit();
            this.omniGroupBox_SteuercodeEigeneEinstellungen.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // omniGroupBox_ParameterNichtDefault
            // 
            this.omniGroupBox_ParameterNichtDefault.AutoHide = false;
            this.omniGroupBox_ParameterNichtDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniGroupBox_ParameterNichtDefault.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_ParameterNichtDefault.BorderVisible = true;
            this.omniGroupBox_ParameterNichtDefault.CaptionHeight = 15;
            this.omniGroupBox_ParameterNichtDefault.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_ParameterNichtDefault.Collapsed = false;
            this.omniGroupBox_ParameterNichtDefault.Controls.Add(this.panel1);
            this.omniGroupBox_ParameterNichtDefault.Controls.Add(this.omniLabel_AlleParameterAufStandardwert);
            this.omniGroupBox_ParameterNichtDefault.DefaultText = "parameter_nicht_auf_standardwert";
            this.omniGroupBox_ParameterNichtDefault.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_ParameterNichtDefault.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_ParameterNichtDefault.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_ParameterNichtDefault.Location = new System.Drawing.Point(0, 0);
            this.omniGroupBox_ParameterNichtDefault.Name = "omniGroupBox_ParameterNichtDefault";
            this.omniGroupBox_ParameterNichtDefault.Size = new System.Drawing.Size(644, 248);
            this.omniGroupBox_ParameterNichtDefault.SmoothCollapse = false;
            this.omniGroupBox_ParameterNichtDefault.SmoothCollapseSpeed = 5;
            this.omniGroupBox_ParameterNichtDefault.TabIndex = 0;
            this.omniGroupBox_ParameterNichtDefault.TabStop = false;
            this.omniGroupBox_ParameterNichtDefault.Text = "Nicht auf Standard gesetzte Parameter";
            this.omniGroupBox_ParameterNichtDefault.TimeToAutoHide = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView_NichtDefaultParameter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 17, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3, 17, 0, 0);
            this.panel1.Size = new System.Drawing.Size(644, 248);
            this.panel1.TabIndex = 8;
            // 
            // dataGridView_NichtDefaultParameter
            // 
            this.dataGridView_NichtDefaultParameter.AllowUserToAddRows = false;
            this.dataGridView_NichtDefaultParameter.AllowUserToDeleteRows = false;
            this.dataGridView_NichtDefaultParameter.AllowUserToResizeColumns = false;
            this.dataGridView_NichtDefaultParameter.AllowUserToResizeRows = false;
            this.dataGridView_NichtDefaultParameter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_NichtDefaultParameter.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_NichtDefaultParameter.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.dataGridView_NichtDefaultParameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_NichtDefaultParameter.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView_NichtDefaultParameter.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(100)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_NichtDefaultParameter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_NichtDefaultParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_NichtDefaultParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parametername,
            this.tab,
            this.defaultwert,
            this.aktueller_wert});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_NichtDefaultParameter.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_NichtDefaultParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_NichtDefaultParameter.GridColor = System.Drawing.Color.Black;
            this.dataGridView_NichtDefaultParameter.Location = new System.Drawing.Point(3, 17);
            this.dataGridView_NichtDefaultParameter.MultiSelect = false;
            this.dataGridView_NichtDefaultParameter.Name = "dataGridView_NichtDefaultParameter";
            this.dataGridView_NichtDefaultParameter.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(168)))), ((int)(((byte)(181)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(100)))), ((int)(((byte)(116)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_NichtDefaultParameter.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_NichtDefaultParameter.RowHeadersVisible = false;
            this.dataGridView_NichtDefaultParameter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView_NichtDefaultParameter.RowTemplate.Height = 24;
            this.dataGridView_NichtDefaultParameter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_NichtDefaultParameter.Size = new System.Drawing.Size(641, 231);
            this.dataGridView_NichtDefaultParameter.TabIndex = 1;
            // 
            // parametername
            // 
            this.parametername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parametername.DefaultCellStyle = dataGridViewCellStyle4;
            this.parametername.HeaderText = "parametername";
            this.parametername.Name = "parametername";
            this.parametername.ReadOnly = true;
            this.parametername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.parametername.Width = 99;
            // 
            // tab
            // 
            this.tab.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.tab.HeaderText = "tab";
            this.tab.Name = "tab";
            this.tab.ReadOnly = true;
            this.tab.Width = 50;
            // 
            // defaultwert
            // 
            this.defaultwert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.defaultwert.HeaderText = "standardwert";
            this.defaultwert.Name = "defaultwert";
            this.defaultwert.ReadOnly = true;
            this.defaultwert.Width = 105;
            // 
            // aktueller_wert
            // 
            this.aktueller_wert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aktueller_wert.DefaultCellStyle = dataGridViewCellStyle5;
            this.aktueller_wert.HeaderText = "aktueller_wert";
            this.aktueller_wert.Name = "aktueller_wert";
            this.aktueller_wert.ReadOnly = true;
            this.aktueller_wert.Width = 112;
            // 
            // omniLabel_AlleParameterAufStandardwert
            // 
            this.omniLabel_AlleParameterAufStandardwert.AutoEllipsis = true;
            this.omniLabel_AlleParameterAufStandardwert.AutoSize = true;
            this.omniLabel_AlleParameterAufStandardwert.DefaultText = "alle_parameter_auf_standardwert";
            this.omniLabel_AlleParameterAufStandardwert.Location = new System.Drawing.Point(3, 28);
            this.omniLabel_AlleParameterAufStandardwert.Name = "omniLabel_AlleParameterAufStandardwert";
            this.omniLabel_AlleParameterAufStandardwert.Size = new System.Drawing.Size(253, 13);
            this.omniLabel_AlleParameterAufStandardwert.TabIndex = 2;
            this.omniLabel_AlleParameterAufStandardwert.Text = "Alle Parameter befinden sich auf ihrem Standardwert";
            // 
            // omniButton_SteuercodeEigeneEinstellungen
            // 
            this.omniButton_SteuercodeEigeneEinstellungen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_SteuercodeEigeneEinstellungen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_SteuercodeEigeneEinstellungen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Flat;
            this.omniButton_SteuercodeEigeneEinstellungen.DefaultText = "steuercode_fuer_eigene_einstellungen_erzeugen";
            this.omniButton_SteuercodeEigeneEinstellungen.HelpText = null;
            this.omniButton_SteuercodeEigeneEinstellungen.IsCancelButton = false;
            this.omniButton_SteuercodeEigeneEinstellungen.Location = new System.Drawing.Point(319, 20);
            this.omniButton_SteuercodeEigeneEinstellungen.Name = "omniButton_SteuercodeEigeneEinstellungen";
            this.omniButton_SteuercodeEigeneEinstellungen.Size = new System.Drawing.Size(113, 45);
            this.omniButton_SteuercodeEigeneEinstellungen.TabIndex = 8;
            this.omniButton_SteuercodeEigeneEinstellungen.Text = "Steuercode für eigene Einstellungen erzeugen";
            this.omniButton_SteuercodeEigeneEinstellungen.UseVisualStyleBackColor = true;
            this.omniButton_SteuercodeEigeneEinstellungen.Value = null;
            this.omniButton_SteuercodeEigeneEinstellungen.Click += new System.EventHandler(this.omniButton_SteuercodeEigeneEinstellungen_Click);
            // 
            // omniGroupBox_SteuercodeEigeneEinstellungen
            // 
            this.omniGroupBox_SteuercodeEigeneEinstellungen.AutoHide = false;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this.omniGroupBox_SteuercodeEigeneEinstellungen.BorderColor = System.Drawing.Color.White;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.BorderVisible = true;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.CaptionHeight = 15;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Collapsed = false;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Controls.Add(this.tableLayoutPanel1);
            this.omniGroupBox_SteuercodeEigeneEinstellungen.DefaultText = "eigene_einstellungen";
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Dock = System.Windows.Forms.DockStyle.Top;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.ForeColor = System.Drawing.Color.Black;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Location = new System.Drawing.Point(0, 248);
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Name = "omniGroupBox_SteuercodeEigeneEinstellungen";
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Size = new System.Drawing.Size(644, 68);
            this.omniGroupBox_SteuercodeEigeneEinstellungen.SmoothCollapse = false;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.SmoothCollapseSpeed = 5;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.TabIndex = 1;
            this.omniGroupBox_SteuercodeEigeneEinstellungen.Text = "Eigene Einstellungen";
            this.omniGroupBox_SteuercodeEigeneEinstellungen.TimeToAutoHide = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 316F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.omniButton_SteuercodeEigeneEinstellungen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.omniCheckBox_SensorZunaechstZuruecksetzen, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 17, 0, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(644, 68);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // omniCheckBox_SensorZunaechstZuruecksetzen
            // 
            this.omniCheckBox_SensorZunaechstZuruecksetzen.AutoSize = true;
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Checked = true;
            this.omniCheckBox_SensorZunaechstZuruecksetzen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.omniCheckBox_SensorZunaechstZuruecksetzen.DefaultText = "sensor_zunaechst_komplett_zuruecksetzen";
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Location = new System.Drawing.Point(3, 20);
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Name = "omniCheckBox_SensorZunaechstZuruecksetzen";
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Size = new System.Drawing.Size(310, 45);
            this.omniCheckBox_SensorZunaechstZuruecksetzen.TabIndex = 9;
            this.omniCheckBox_SensorZunaechstZuruecksetzen.Text = "Sensor zunächst komplett zurücksetzen";
            this.omniCheckBox_SensorZunaechstZuruecksetzen.UseVisualStyleBackColor = true;
            // 
            // CyririoDefaulteinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.omniGroupBox_SteuercodeEigeneEinstellungen);
            this.Controls.Add(this.omniGroupBox_ParameterNichtDefault);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CyririoDefaulteinstellungen";
            this.Size = new System.Drawing.Size(644, 323);
            this.Load += new System.EventHandler(this.CyririoDefaulteinstellungen_Load);
            this.Resize += new System.EventHandler(this.CyririoDefaulteinstellungen_Resize);
            this.omniGroupBox_ParameterNichtDefault.ResumeLayout(false);
            this.omniGroupBox_ParameterNichtDefault.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_NichtDefaultParameter)).EndInit();
            this.omniGroupBox_SteuercodeEigeneEinstellungen.ResumeLayout(false);
            this.omniGroupBox_SteuercodeEigeneEinstellungen.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Liste der Parameter, die sich nicht auf ihrem Defaultwert befinden.
        /// </summary>
        protected System.Windows.Forms.DataGridView dataGridView_NichtDefaultParameter;
        /// <summary>
        /// Gibt Information darüber, dass alle Parameter sich ohne abweichung ihrem Defaultwert befinden.
        /// </summary>
        protected LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_AlleParameterAufStandardwert;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_ParameterNichtDefault;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_SteuercodeEigeneEinstellungen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox omniGroupBox_SteuercodeEigeneEinstellungen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox omniCheckBox_SensorZunaechstZuruecksetzen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Inhalt
        /// </summary>
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn parametername;
        private System.Windows.Forms.DataGridViewTextBoxColumn tab;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultwert;
        private System.Windows.Forms.DataGridViewTextBoxColumn aktueller_wert;
    }
}
