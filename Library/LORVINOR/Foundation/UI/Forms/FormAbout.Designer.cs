namespace LORVINOR.Foundation.UI.Forms
{
    partial class FormAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.label_Titel = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_Copyright = new System.Windows.Forms.Label();
            this.richTextBox_Description = new System.Windows.Forms.RichTextBox();
            this.pictureBox_Logo = new System.Windows.Forms.PictureBox();
            this.pictureBox_FAKugel = new System.Windows.Forms.PictureBox();
            this.label_Company = new System.Windows.Forms.Label();
            this.omniButton_ok = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.richTextBox_DataMatrixNet = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FAKugel)).BeginInit();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Titel
            // 
            this.label_Titel.AutoSize = true;
            this.label_Titel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titel.Location = new System.Drawing.Point(238, 4);
            this.label_Titel.Name = "label_Titel";
            this.label_Titel.Size = new System.Drawing.Size(139, 16);
            this.label_Titel.TabIndex = 3;
            this.label_Titel.Text = "Vision Configurator";
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Version.Location = new System.Drawing.Point(250, 42);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(0, 16);
            this.label_Version.TabIndex = 4;
            // 
            // label_Copyright
            // 
            this.label_Copyright.AutoSize = true;
            this.label_Copyright.Location = new System.Drawing.Point(238, 58);
            this.label_Copyright.Name = "label_Copyright";
            this.label_Copyright.Size = new System.Drawing.Size(66, 13);
            this.label_Copyright.TabIndex = 5;
            this.label_Copyright.Text = "Copyright © ";
            // 
            // richTextBox_Description
            // 
            this.richTextBox_Description.Location = new System.Drawing.Point(0, 176);
            this.richTextBox_Description.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.richTextBox_Description.Name = "richTextBox_Description";
            this.richTextBox_Description.ReadOnly = true;
            this.richTextBox_Description.Size = new System.Drawing.Size(504, 71);
            this.richTextBox_Description.TabIndex = 8;
            this.richTextBox_Description.Text = "Vision Configurator \nCopyright © ";
            this.richTextBox_Description.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_Description_LinkClicked);
            // 
            // pictureBox_Logo
            // 
            this.pictureBox_Logo.BackColor = System.Drawing.Color.White;
            this.pictureBox_Logo.Image = global::LORVINOR.Foundation.UI.Forms.Properties.Resources.company_logo_trans;
            this.pictureBox_Logo.Location = new System.Drawing.Point(241, 136);
            this.pictureBox_Logo.Name = "pictureBox_Logo";
            this.pictureBox_Logo.Size = new System.Drawing.Size(207, 37);
            this.pictureBox_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Logo.TabIndex = 9;
            this.pictureBox_Logo.TabStop = false;
            // 
            // pictureBox_FAKugel
            // 
            this.pictureBox_FAKugel.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_FAKugel.Image")));
            this.pictureBox_FAKugel.Location = new System.Drawing.Point(0, 4);
            this.pictureBox_FAKugel.Name = "pictureBox_FAKugel";
            this.pictureBox_FAKugel.Size = new System.Drawing.Size(229, 166);
            this.pictureBox_FAKugel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_FAKugel.TabIndex = 1;
            this.pictureBox_FAKugel.TabStop = false;
            // 
            // label_Company
            // 
            this.label_Company.AutoSize = true;
            this.label_Company.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Company.Location = new System.Drawing.Point(238, 73);
            this.label_Company.Name = "label_Company";
            this.label_Company.Size = new System.Drawing.Size(78, 13);
            this.label_Company.TabIndex = 6;
            this.label_Company.Text = "Northwind Sensorik";
            // 
            // omniButton_ok
            // 
            this.omniButton_ok.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_ok.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Standard;
            this.omniButton_ok.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Flat;
            this.omniButton_ok.DefaultText = "ok";
            this.omniButton_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.omniButton_ok.HelpText = null;
            this.omniButton_ok.IsCancelButton = false;
            this.omniButton_ok.Location = new System.Drawing.Point(205, 341);
            this.omniButton_ok.Margin = new System.Windows.Forms.Padding(205, 20, 3, 3);
            this.omniButton_ok.Name = "omniButton_ok";
            this.omniButton_ok.Size = new System.Drawing.Size(89, 42);
            this.omniButton_ok.TabIndex = 0;
            this.omniButton_ok.Text = "&Ok";
            this.omniButton_ok.UseVisualStyleBackColor = true;
            this.omniButton_ok.Value = null;
            // 
            // richTextBox_DataMatrixNet
            // 
            this.richTextBox_DataMatrixNet.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.richTextBox_DataMatrixNet.Location = new System.Drawing.Point(0, 250);
            this.richTextBox_DataMatrixNet.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.richTextBox_DataMatrixNet.Name = "richTextBox_DataMatrixNet";
            this.richTextBox_DataMatrixNet.ReadOnly = true;
            this.richTextBox_DataMatrixNet.Size = new System.Drawing.Size(504, 71);
            this.richTextBox_DataMatrixNet.TabIndex = 10;
            this.richTextBox_DataMatrixNet.Text = resources.GetString("richTextBox_DataMatrixNet.Text");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox_FAKugel);
            this.panel1.Controls.Add(this.label_Titel);
            this.panel1.Controls.Add(this.pictureBox_Logo);
            this.panel1.Controls.Add(this.label_Company);
            this.panel1.Controls.Add(this.label_Copyright);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 173);
            this.panel1.TabIndex = 11;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.richTextBox_Description);
            this.flowLayoutPanel1.Controls.Add(this.richTextBox_DataMatrixNet);
            this.flowLayoutPanel1.Controls.Add(this.omniButton_ok);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 6);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(504, 386);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 405);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormAbout";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FAKugel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private LORVINOR.Foundation.UI.ToolboxControls.OmniButton omniButton_ok;
        private System.Windows.Forms.PictureBox pictureBox_FAKugel;
        private System.Windows.Forms.Label label_Titel;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_Copyright;
        private System.Windows.Forms.RichTextBox richTextBox_Description;
        private System.Windows.Forms.PictureBox pictureBox_Logo;
        private System.Windows.Forms.Label label_Company;
        private System.Windows.Forms.RichTextBox richTextBox_DataMatrixNet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
