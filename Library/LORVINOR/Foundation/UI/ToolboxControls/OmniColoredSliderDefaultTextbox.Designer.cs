namespace LORVINOR.Foundation.UI.ToolboxControls {
    partial class OmniColoredSliderDefaultTextbox {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.colorSlider = new LORVINOR.Foundation.UI.ToolboxControls.ColorSlider();
            this.label_Default = new System.Windows.Forms.Label();
            this.textBox_Value = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel1.Controls.Add(this.colorSlider, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Default, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_Value, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(226, 23);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // colorSlider
            // 
            this.colorSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.colorSlider.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider.LargeChange = ((uint)(5u));
            this.colorSlider.Location = new System.Drawing.Point(37, 2);
            this.colorSlider.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.colorSlider.Name = "colorSlider";
            this.colorSlider.Size = new System.Drawing.Size(147, 19);
            this.colorSlider.SmallChange = ((uint)(1u));
            this.colorSlider.TabIndex = 2;
            this.colorSlider.Text = "colorSlider1";
            this.colorSlider.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider.KeyUp += new System.Windows.Forms.KeyEventHandler(this.colorSlider_KeyUp);
            // 
            // label_Default
            // 
            this.label_Default.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Default.Location = new System.Drawing.Point(3, 2);
            this.label_Default.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label_Default.Name = "label_Default";
            this.label_Default.Size = new System.Drawing.Size(31, 19);
            this.label_Default.TabIndex = 1;
            this.label_Default.Text = "0";
            this.label_Default.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_Value
            // 
            this.textBox_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.textBox_Value.Location = new System.Drawing.Point(190, 2);
            this.textBox_Value.Margin = new System.Windows.Forms.Padding(6, 2, 0, 2);
            this.textBox_Value.Name = "textBox_Value";
            this.textBox_Value.Size = new System.Drawing.Size(36, 20);
            this.textBox_Value.TabIndex = 3;
            this.textBox_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Value.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Value_KeyUp);
            this.textBox_Value.Leave += new System.EventHandler(this.textBox_Value_Leave);
            // 
            // OmniColoredSliderDefaultTextbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OmniColoredSliderDefaultTextbox";
            this.Size = new System.Drawing.Size(226, 23);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ColorSlider colorSlider;
        private System.Windows.Forms.Label label_Default;
        private System.Windows.Forms.TextBox textBox_Value;
    }
}
