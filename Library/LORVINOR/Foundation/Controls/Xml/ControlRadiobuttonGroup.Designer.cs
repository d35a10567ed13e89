namespace LORVINOR.Foundation.Controls.Xml
{
    partial class ControlRadiobuttonGroup
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this._omniGroupBox = new LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._omniGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _omniGroupBox
            // 
            this._omniGroupBox.AutoHide = false;
            this._omniGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(223)))));
            this._omniGroupBox.BorderColor = System.Drawing.Color.White;
            this._omniGroupBox.BorderVisible = true;
            this._omniGroupBox.CaptionHeight = 15;
            this._omniGroupBox.CaptionTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._omniGroupBox.Collapsed = false;
            this._omniGroupBox.Controls.Add(this._flowLayoutPanel);
            this._omniGroupBox.DefaultText = null;
            this._omniGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._omniGroupBox.ForeColor = System.Drawing.Color.Black;
            this._omniGroupBox.HighlightCaptionTextColor = System.Drawing.Color.DodgerBlue;
            this._omniGroupBox.Location = new System.Drawing.Point(0, 0);
            this._omniGroupBox.Name = "_omniGroupBox";
            this._omniGroupBox.Size = new System.Drawing.Size(434, 22);
            this._omniGroupBox.SmoothCollapse = false;
            this._omniGroupBox.SmoothCollapseSpeed = 5;
            this._omniGroupBox.TabIndex = 0;
            this._omniGroupBox.Text = "omniGroupBox1";
            this._omniGroupBox.TimeToAutoHide = 0;
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._flowLayoutPanel.AutoSize = true;
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 15, 10, 5);
            this._flowLayoutPanel.Size = new System.Drawing.Size(434, 20);
            this._flowLayoutPanel.TabIndex = 8;
            this._flowLayoutPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this._flowLayoutPanel_ControlAdded);
            this._flowLayoutPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this._flowLayoutPanel_ControlRemoved);
            // 
            // ControlRadiobuttonGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._omniGroupBox);
            this.Name = "ControlRadiobuttonGroup";
            this.Size = new System.Drawing.Size(434, 22);
            this._omniGroupBox.ResumeLayout(false);
            this._omniGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LORVINOR.Foundation.UI.ToolboxControls.OmniGroupBox _omniGroupBox;
        public System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
    }
}
