namespace LORVINOR.Foundation.UI.Forms
{
    partial class FormDistanceInsert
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDistanceInsert));
            this.omniButton_Ok = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Abbrechen = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniLabel_Text = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
            this.omniNumericUpDown_Value = new LORVINOR.Foundation.UI.ToolboxControls.OmniNumericUpDown();
            this.label_Einheit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.omniNumericUpDown_Value)).BeginInit();
            this.SuspendLayout();
            // 
            // omniButton_Ok
            // 
            this.omniButton_Ok.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Ok.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Standard;
            this.omniButton_Ok.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Flat;
            this.omniButton_Ok.Cursor = System.Windows.Forms.Cursors.Default;
            this.omniButton_Ok.DefaultText = "ok";
            this.omniButton_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.omniButton_Ok.HelpText = null;
            this.omniButton_Ok.IsCancelButton = false;
            this.omniButton_Ok.Location = new System.Drawing.Point(16, 102);
            this.omniButton_Ok.Name = "omniButton_Ok";
            this.omniButton_Ok.Size = new System.Drawing.Size(85, 41);
            this.omniButton_Ok.TabIndex = 11;
            this.omniButton_Ok.Text = "&Ok";
            this.omniButton_Ok.UseVisualStyleBackColor = true;
            this.omniButton_Ok.Value = null;
            this.omniButton_Ok.Click += new System.EventHandler(this.omniButton_Ok_Click);
            // 
            // omniButton_Abbrechen
            // 
            this.omniButton_Abbrechen.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Abbrechen.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Standard;
            this.omniButton_Abbrechen.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Flat;
            this.omniButton_Abbrechen.Cursor = System.Windows.Forms.Cursors.Default;
            this.omniButton_Abbrechen.DefaultText = "abbrechen";
            this.omniButton_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.omniButton_Abbrechen.HelpText = null;
            this.omniButton_Abbrechen.IsCancelButton = false;
            this.omniButton_Abbrechen.Location = new System.Drawing.Point(145, 102);
            this.omniButton_Abbrechen.Name = "omniButton_Abbrechen";
            this.omniButton_Abbrechen.Size = new System.Drawing.Size(85, 41);
            this.omniButton_Abbrechen.TabIndex = 10;
            this.omniButton_Abbrechen.Text = "&Abbrechen";
            this.omniButton_Abbrechen.UseVisualStyleBackColor = true;
            this.omniButton_Abbrechen.Value = null;
            this.omniButton_Abbrechen.Click += new System.EventHandler(this.omniButton_Ok_Click);
            // 
            // omniLabel_Text
            // 
            this.omniLabel_Text.AutoEllipsis = true;
            this.omniLabel_Text.DefaultText = "ziel_in_distanz_platzieren";
            this.omniLabel_Text.Location = new System.Drawing.Point(13, 9);
            this.omniLabel_Text.Name = "omniLabel_Text";
            this.omniLabel_Text.Size = new System.Drawing.Size(217, 42);
            this.omniLabel_Text.TabIndex = 12;
            this.omniLabel_Text.Text = "Ziel in einer bestimmten Distanz vom Sensor platzieren, den Abstand hier eingeben" +
    " und \"Ok\" drücken";
            // 
            // omniNumericUpDown_Value
            // 
            this.omniNumericUpDown_Value.Location = new System.Drawing.Point(16, 63);
            this.omniNumericUpDown_Value.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.omniNumericUpDown_Value.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.omniNumericUpDown_Value.Name = "omniNumericUpDown_Value";
            this.omniNumericUpDown_Value.Size = new System.Drawing.Size(185, 20);
            this.omniNumericUpDown_Value.TabIndex = 13;
            this.omniNumericUpDown_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.omniNumericUpDown_Value.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // label_Einheit
            // 
            this.label_Einheit.AutoSize = true;
            this.label_Einheit.Location = new System.Drawing.Point(207, 65);
            this.label_Einheit.Name = "label_Einheit";
            this.label_Einheit.Size = new System.Drawing.Size(23, 13);
            this.label_Einheit.TabIndex = 14;
            this.label_Einheit.Text = "mm";
            // 
            // FormDistanceInsert
            // 
            this.AcceptButton = this.omniButton_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.omniButton_Abbrechen;
            this.ClientSize = new System.Drawing.Size(248, 154);
            this.Controls.Add(this.label_Einheit);
            this.Controls.Add(this.omniNumericUpDown_Value);
            this.Controls.Add(this.omniLabel_Text);
            this.Controls.Add(this.omniButton_Ok);
            this.Controls.Add(this.omniButton_Abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDistanceInsert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDistanceInput";
            this.Load += new System.EventHandler(this.FormDistanceInsert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.omniNumericUpDown_Value)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Ok;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_Abbrechen;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniLabel omniLabel_Text;
        private LORVINOR.Foundation.UI.ToolboxControls.OmniNumericUpDown omniNumericUpDown_Value;
        private System.Windows.Forms.Label label_Einheit;
    }
}
