namespace LORVINOR.Foundation.UI.ToolboxControls
{
    partial class OrientationControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_UpLeft = new System.Windows.Forms.Label();
            this.label_Up = new System.Windows.Forms.Label();
            this.label_Left = new System.Windows.Forms.Label();
            this.label_Right = new System.Windows.Forms.Label();
            this.label_Center = new System.Windows.Forms.Label();
            this.label_DownLeft = new System.Windows.Forms.Label();
            this.label_Down = new System.Windows.Forms.Label();
            this.label_DownRight = new System.Windows.Forms.Label();
            this.label_UpRight = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label_UpRight, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_DownRight, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Down, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_DownLeft, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_UpLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Up, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Left, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Right, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_Center, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label_UpLeft
            // 
            this.label_UpLeft.AutoSize = true;
            this.label_UpLeft.BackColor = System.Drawing.Color.White;
            this.label_UpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_UpLeft.Location = new System.Drawing.Point(0, 0);
            this.label_UpLeft.Margin = new System.Windows.Forms.Padding(0);
            this.label_UpLeft.Name = "label_UpLeft";
            this.label_UpLeft.Size = new System.Drawing.Size(10, 10);
            this.label_UpLeft.TabIndex = 0;
            // 
            // label_Up
            // 
            this.label_Up.AutoSize = true;
            this.label_Up.BackColor = System.Drawing.Color.White;
            this.label_Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Up.Location = new System.Drawing.Point(10, 0);
            this.label_Up.Margin = new System.Windows.Forms.Padding(0);
            this.label_Up.Name = "label_Up";
            this.label_Up.Size = new System.Drawing.Size(130, 10);
            this.label_Up.TabIndex = 1;
            // 
            // label_Left
            // 
            this.label_Left.AutoSize = true;
            this.label_Left.BackColor = System.Drawing.Color.White;
            this.label_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Left.Location = new System.Drawing.Point(0, 10);
            this.label_Left.Margin = new System.Windows.Forms.Padding(0);
            this.label_Left.Name = "label_Left";
            this.label_Left.Size = new System.Drawing.Size(10, 130);
            this.label_Left.TabIndex = 2;
            // 
            // label_Right
            // 
            this.label_Right.AutoSize = true;
            this.label_Right.BackColor = System.Drawing.Color.White;
            this.label_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Right.Location = new System.Drawing.Point(140, 10);
            this.label_Right.Margin = new System.Windows.Forms.Padding(0);
            this.label_Right.Name = "label_Right";
            this.label_Right.Size = new System.Drawing.Size(10, 130);
            this.label_Right.TabIndex = 3;
            // 
            // label_Center
            // 
            this.label_Center.AutoSize = true;
            this.label_Center.BackColor = System.Drawing.Color.White;
            this.label_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Center.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Center.Location = new System.Drawing.Point(10, 10);
            this.label_Center.Margin = new System.Windows.Forms.Padding(0);
            this.label_Center.Name = "label_Center";
            this.label_Center.Size = new System.Drawing.Size(130, 130);
            this.label_Center.TabIndex = 4;
            this.label_Center.Text = "1";
            this.label_Center.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_DownLeft
            // 
            this.label_DownLeft.AutoSize = true;
            this.label_DownLeft.BackColor = System.Drawing.Color.White;
            this.label_DownLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DownLeft.Location = new System.Drawing.Point(0, 140);
            this.label_DownLeft.Margin = new System.Windows.Forms.Padding(0);
            this.label_DownLeft.Name = "label_DownLeft";
            this.label_DownLeft.Size = new System.Drawing.Size(10, 10);
            this.label_DownLeft.TabIndex = 5;
            // 
            // label_Down
            // 
            this.label_Down.AutoSize = true;
            this.label_Down.BackColor = System.Drawing.Color.White;
            this.label_Down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Down.Location = new System.Drawing.Point(10, 140);
            this.label_Down.Margin = new System.Windows.Forms.Padding(0);
            this.label_Down.Name = "label_Down";
            this.label_Down.Size = new System.Drawing.Size(130, 10);
            this.label_Down.TabIndex = 6;
            // 
            // label_DownRight
            // 
            this.label_DownRight.AutoSize = true;
            this.label_DownRight.BackColor = System.Drawing.Color.White;
            this.label_DownRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_DownRight.Location = new System.Drawing.Point(140, 140);
            this.label_DownRight.Margin = new System.Windows.Forms.Padding(0);
            this.label_DownRight.Name = "label_DownRight";
            this.label_DownRight.Size = new System.Drawing.Size(10, 10);
            this.label_DownRight.TabIndex = 7;
            // 
            // label_UpRight
            // 
            this.label_UpRight.AutoSize = true;
            this.label_UpRight.BackColor = System.Drawing.Color.White;
            this.label_UpRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_UpRight.Location = new System.Drawing.Point(140, 0);
            this.label_UpRight.Margin = new System.Windows.Forms.Padding(0);
            this.label_UpRight.Name = "label_UpRight";
            this.label_UpRight.Size = new System.Drawing.Size(10, 10);
            this.label_UpRight.TabIndex = 8;
            // 
            // OrientationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OrientationControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_UpLeft;
        private System.Windows.Forms.Label label_Up;
        private System.Windows.Forms.Label label_Left;
        private System.Windows.Forms.Label label_Right;
        private System.Windows.Forms.Label label_Center;
        private System.Windows.Forms.Label label_UpRight;
        private System.Windows.Forms.Label label_DownRight;
        private System.Windows.Forms.Label label_Down;
        private System.Windows.Forms.Label label_DownLeft;
    }
}
