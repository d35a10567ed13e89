/*
 * Small modal dialog that asks for one line of text. OK and Cancel close it through their
 * DialogResult values, and Enter and Escape map to them through AcceptButton and CancelButton.
 * Callers set the caption with Header, show the dialog, then read Nametext.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
	/// <summary>
	/// Summary description for FormInput.
	/// </summary>
	public class FormInput : System.Windows.Forms.Form
	{
        private IContainer components;
        private System.Windows.Forms.TextBox textBox_Name;
        private OmniButton omniButton_OK;
        private OmniButton omniButton_Cancel;

		public FormInput()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Overrides the designer back color, so this must run after InitializeComponent.
            this.BackColor = DefaultColors.pfLightGray;
		}

        /// 
        /// <summary>
        /// Nametext
        /// </summary>
        ///
        public String Nametext
        {
            // Read-only; the caller gets the text as typed, with no trimming.
            get { return textBox_Name.Text; }
        }

        /// 
        /// <summary>
        /// Setzt den Inhalt der Titelzeile
        /// </summary>
        ///
        public String Header
        {
            set { Text = value; }
        }

		/// <summary>
		/// Selects any preset text so that typing replaces it.
		/// </summary>
		private void FormInput_Load(object sender, System.EventArgs e)
		{
			textBox_Name.SelectAll();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only explicit disposal releases the container; base.Dispose runs in every case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInput));
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.omniButton_OK = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.omniButton_Cancel = new LORVINOR.Foundation.UI.ToolboxControls.OmniButton();
            this.SuspendLayout();
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(12, 12);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(222, 20);
            this.textBox_Name.TabIndex = 0;
            // 
            // omniButton_OK
            // 
            this.omniButton_OK.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_OK.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_OK.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_OK.DefaultText = "ok";
            this.omniButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.omniButton_OK.Location = new System.Drawing.Point(30, 47);
            this.omniButton_OK.Name = "omniButton_OK";
            this.omniButton_OK.Size = new System.Drawing.Size(85, 41);
            this.omniButton_OK.TabIndex = 1;
            this.omniButton_OK.Text = "&Ok";
            this.omniButton_OK.UseVisualStyleBackColor = true;
            // 
            // omniButton_Cancel
            // 
            this.omniButton_Cancel.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.omniButton_Cancel.BtnShape = LORVINOR.Foundation.UI.ToolboxControls.enumType.BtnShape.Rectangle;
            this.omniButton_Cancel.BtnStyle = LORVINOR.Foundation.UI.ToolboxControls.enumType.XPStyle.Custom;
            this.omniButton_Cancel.DefaultText = "abbrechen";
            this.omniButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.omniButton_Cancel.Location = new System.Drawing.Point(130, 47);
            this.omniButton_Cancel.Name = "omniButton_Cancel";
            this.omniButton_Cancel.Size = new System.Drawing.Size(85, 41);
            this.omniButton_Cancel.TabIndex = 2;
            this.omniButton_Cancel.Text = "&Abbrechen";
            this.omniButton_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormInput
            // 
            this.AcceptButton = this.omniButton_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.omniButton_Cancel;
            this.ClientSize = new System.Drawing.Size(246, 94);
            this.ControlBox = false;
            this.Controls.Add(this.omniButton_Cancel);
            this.Controls.Add(this.omniButton_OK);
            this.Controls.Add(this.textBox_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benutzernamen eingeben";
            this.Load += new System.EventHandler(this.FormInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
