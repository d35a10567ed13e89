using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.Forms
{
  public partial class ControlCodeOpx
  {
    #region Private Felder

    private System.ComponentModel.IContainer components = null;

    #endregion // Private Felder

    #region Dispose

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

    #endregion // Dispose

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.numericUpDown_Maske = new System.Windows.Forms.NumericUpDown();
      this.omniLabel_Maske = new LORVINOR.Foundation.UI.ToolboxControls.OmniLabel();
      this.omniIpTextBox = new LORVINOR.Foundation.UI.ToolboxControls.OmniIpTextBox();
      this.omniRadioButton_Ip = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
      this.omniRadioButton_Geraetename = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
      this.textBox_Geraetename = new System.Windows.Forms.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Maske)).BeginInit();
      this.SuspendLayout();
      // 
      // numericUpDown_Maske
      // 
      this.numericUpDown_Maske.Location = new System.Drawing.Point(399, 23);
      this.numericUpDown_Maske.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
      this.numericUpDown_Maske.Name = "numericUpDown_Maske";
      this.numericUpDown_Maske.Size = new System.Drawing.Size(61, 20);
      this.numericUpDown_Maske.TabIndex = 20;
      this.numericUpDown_Maske.ValueChanged += new System.EventHandler(this.numericUpDown_Maske_ValueChanged);
      // 
      // omniLabel_Maske
      // 
      this.omniLabel_Maske.AutoEllipsis = true;
      this.omniLabel_Maske.AutoSize = true;
      this.omniLabel_Maske.DefaultText = "netzwerkmaske";
      this.omniLabel_Maske.Location = new System.Drawing.Point(313, 27);
      this.omniLabel_Maske.Name = "omniLabel_Maske";
      this.omniLabel_Maske.Size = new System.Drawing.Size(83, 13);
      this.omniLabel_Maske.TabIndex = 19;
      this.omniLabel_Maske.Text = "Netzwerkmaske";
      // 
      // omniIpTextBox
      // 
      this.omniIpTextBox.AllowLastZero = true;
      this.omniIpTextBox.Location = new System.Drawing.Point(149, 23);
      this.omniIpTextBox.Name = "omniIpTextBox";
      this.omniIpTextBox.Size = new System.Drawing.Size(136, 20);
      this.omniIpTextBox.TabIndex = 18;
      this.omniIpTextBox.TextChanged += new System.EventHandler(this.omniIpTextBox_TextChanged);
      // 
      // omniRadioButton_Ip
      // 
      this.omniRadioButton_Ip.AutoSize = true;
      this.omniRadioButton_Ip.Checked = true;
      this.omniRadioButton_Ip.DefaultText = "ip_eingeben";
      this.omniRadioButton_Ip.Location = new System.Drawing.Point(7, 27);
      this.omniRadioButton_Ip.Name = "omniRadioButton_Ip";
      this.omniRadioButton_Ip.Size = new System.Drawing.Size(82, 17);
      this.omniRadioButton_Ip.TabIndex = 17;
      this.omniRadioButton_Ip.TabStop = true;
      this.omniRadioButton_Ip.Text = "IP eingeben";
      this.omniRadioButton_Ip.UseVisualStyleBackColor = true;
      this.omniRadioButton_Ip.Click += new System.EventHandler(this.omniRadioButton_Ip_Click);
      // 
      // omniRadioButton_Geraetename
      // 
      this.omniRadioButton_Geraetename.AutoSize = true;
      this.omniRadioButton_Geraetename.DefaultText = "geraetename_eingeben";
      this.omniRadioButton_Geraetename.Location = new System.Drawing.Point(7, 50);
      this.omniRadioButton_Geraetename.Name = "omniRadioButton_Geraetename";
      this.omniRadioButton_Geraetename.Size = new System.Drawing.Size(130, 17);
      this.omniRadioButton_Geraetename.TabIndex = 15;
      this.omniRadioButton_Geraetename.Text = "Gerätename eingeben";
      this.omniRadioButton_Geraetename.UseVisualStyleBackColor = true;
      this.omniRadioButton_Geraetename.Click += new System.EventHandler(this.omniRadioButton_Ip_Click);
      // 
      // textBox_Geraetename
      // 
      this.textBox_Geraetename.Enabled = false;
      this.textBox_Geraetename.Location = new System.Drawing.Point(149, 49);
      this.textBox_Geraetename.Name = "textBox_Geraetename";
      this.textBox_Geraetename.Size = new System.Drawing.Size(311, 20);
      this.textBox_Geraetename.TabIndex = 16;
      this.textBox_Geraetename.TextChanged += new System.EventHandler(this.textBox_Geraetename_TextChanged);
      // 
      // ControlCodeOpx
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.numericUpDown_Maske);
      this.Controls.Add(this.omniLabel_Maske);
      this.Controls.Add(this.omniIpTextBox);
      this.Controls.Add(this.omniRadioButton_Ip);
      this.Controls.Add(this.omniRadioButton_Geraetename);
      this.Controls.Add(this.textBox_Geraetename);
      this.Name = "ControlCodeOpx";
      this.Size = new System.Drawing.Size(464, 111);
      this.Load += new System.EventHandler(this.ControlCodeOpx_Load);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Maske)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion // Vom Komponenten-Designer generierter Code

    #region Private Felder

    private Foundation.UI.ToolboxControls.OmniLabel omniLabel_Maske;
    private UI.ToolboxControls.OmniIpTextBox omniIpTextBox;
    protected UI.ToolboxControls.OmniRadioButton omniRadioButton_Ip;
    protected UI.ToolboxControls.OmniRadioButton omniRadioButton_Geraetename;
    private TextBox textBox_Geraetename;
    private NumericUpDown numericUpDown_Maske;
    #endregion
  }
}
