/*
 * Builds a device control code that sets either the IP address with network mask or the device
 * name, depending on which of two radio buttons is checked. Each edit of the name, IP or mask, and
 * each click on either radio button, calls CreateCodeCommand and passes the resulting display text
 * and code content to sendCodeTextChanged. Load restores the last values and chosen command from
 * VCSettings, and OnHandleDestroyed writes them back and saves them.
 */
using System;
using System.Windows.Forms;

using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
  public partial class ControlCodeOpx : ControlCode
  {
    #region Konstruktoren und Destruktoren

    public ControlCodeOpx()
    {
      InitializeComponent();

      // Both entries must be registered: CreateCodeCommand indexes the dictionary by IP and NAME,
      // and Load matches the saved command name against its keys.
      sensorConfigRadiobuttons[OpxCommand.IP]   = omniRadioButton_Ip;
      sensorConfigRadiobuttons[OpxCommand.NAME] = omniRadioButton_Geraetename;
      
      _toolTip.SetToolTip(omniRadioButton_Ip,          "Set the device IP and network mask");
      _toolTip.SetToolTip(omniRadioButton_Geraetename, "Set the device name");

      // Hides every control in the checkbox and selection collections, so only the radio-button
      // options are shown.
      foreach (Control control in sensorConfigCheckboxes.Values)
        control.Visible = false;

      foreach (Control control in sensorConfigSelections.Values)
        control.Visible = false;
    }

    /// <summary>
    /// When the handle is destroyed, writes the current name, IP, mask and checked command back to the settings
    /// and saves them, so Load can restore them next time.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e)
    {
      // A handle that is only being recreated leaves the settings untouched, so they are saved
      // only on final destruction.
      if (RecreatingHandle)
      {
        base.OnHandleDestroyed(e);
        return;
      }
      VCSettings.Instance.ControlCodeText     = textBox_Geraetename.Text;
      VCSettings.Instance.ControlCodeIp       = omniIpTextBox.Text;
      VCSettings.Instance.ControlCodeMask     = (int)numericUpDown_Maske.Value;
      // Only the name of a checked command is stored; if none is checked, the earlier stored
      // function stays as it was.
      foreach (Command command in sensorConfigRadiobuttons.Keys)
        if (sensorConfigRadiobuttons[command].Checked)
          VCSettings.Instance.ControlCodeFunction = command.ToString();
      VCSettings.SaveParameters();
      base.OnHandleDestroyed(e);
    }

    #endregion Konstruktoren und Destruktoren

    #region Event Handler

    private void ControlCodeOpx_Load(object sender, EventArgs e)
    {
      textBox_Geraetename.Text = VCSettings.Instance.ControlCodeText;
      omniIpTextBox.Text       = VCSettings.Instance.ControlCodeIp;
      // These assignments raise the TextChanged and ValueChanged handlers, which already publish a
      // code. A stored mask outside the control's range of 0 to 32 makes this assignment throw.
      numericUpDown_Maske.Value = VCSettings.Instance.ControlCodeMask;

      // IP is the fallback when the stored function matches no key, for example when the setting
      // is empty.
      Command opxCommand = OpxCommand.IP;
      foreach (Command key in sensorConfigRadiobuttons.Keys)
        if (key.ToString() == VCSettings.Instance.ControlCodeFunction)
          opxCommand = key;
      if (sensorConfigRadiobuttons.ContainsKey(opxCommand))
      {
        sensorConfigRadiobuttons[opxCommand].Checked = true;
      }
      // Setting Checked raises no Click, so the handler is called directly to enable the matching
      // inputs and publish the code.
      omniRadioButton_Ip_Click(this, EventArgs.Empty);
    }
    #endregion // Event-Handler

    #region IAppOptions Member

    /// <summary>
    /// Joins PREFIX, version A, the STOREUSER command and a NUL terminator.
    /// </summary>
    internal override string GetSaveCommand()
    {
      return 
          PREFIX
        + CommandVersion.A
        + Command.STOREUSER.ToString()
        + "\0";
    }
    #endregion // IAppOptions Member

    internal override void CreateCodeCommand(out String text, out string codeContent)
    {
      ControlCodeCommand command = new ControlCodeCommand();
      command.prefix  = PREFIX;
      command.suffix  = "\0";

      if (sensorConfigRadiobuttons[OpxCommand.IP].Checked)
      {
        command.commandVersion = CommandVersion.DD;
        command.command        = OpxCommand.IP.ToString();
        command.appendix       = "=" + omniIpTextBox.Text + "/" + numericUpDown_Maske.Value;
      }
      else if (sensorConfigRadiobuttons[OpxCommand.NAME].Checked)
      {
        command.commandVersion = CommandVersion.DD;
        command.command        = OpxCommand.NAME.ToString();
        command.appendix       = "=" + textBox_Geraetename.Text;
      }

      codeContent = command.prefix + command.commandVersion + command.command + command.appendix + command.suffix;
      if (omniRadioButton_Ip.Checked)
        text = String.Format(Language.getTranslation("ip_setzen"), command.appendix.Substring(1));
      else if (omniRadioButton_Geraetename.Checked)
        text = String.Format(Language.getTranslation("sensornamen_setzen"), command.appendix.Substring(1));
      else
        text = String.Empty;

    }




    #region Event Handler

    private void textBox_Geraetename_TextChanged(object sender, EventArgs e)
    {
      // Names over 16 characters are cut to the first 16. Reassigning Text raises this handler
      // again, and that second call passes the check.
      if (textBox_Geraetename.Text.Length > 16)
      {
        MessageBoxExManager.Show(this,
                                 Language.getTranslation("max_16_zeichen_eingeben"),
                                 Language.getTranslation("information"),
                                 MessageBoxExButtons.OK, MessageBoxExIcon.Information);
        textBox_Geraetename.Text = textBox_Geraetename.Text.Substring(0, 16);
      }

      String strText, strCodeContent;
      CreateCodeCommand(out strText, out strCodeContent);
      sendCodeTextChanged(this, strText, strCodeContent);
    }

    private void omniIpTextBox_TextChanged(object sender, EventArgs e)
    {
      String strText, strCodeContent;
      CreateCodeCommand(out strText, out strCodeContent);
      sendCodeTextChanged(this, strText, strCodeContent);
    }

    private void numericUpDown_Maske_ValueChanged(object sender, EventArgs e)
    {
      String strText, strCodeContent;
      CreateCodeCommand(out strText, out strCodeContent);
      sendCodeTextChanged(this, strText, strCodeContent);
    }

    /// <summary>
    /// Both radio buttons use this Click handler; only the inputs of the checked option stay
    /// enabled.
    /// </summary>
    private void omniRadioButton_Ip_Click(object sender, EventArgs e)
    {
      textBox_Geraetename.Enabled = omniRadioButton_Geraetename.Checked;
      omniIpTextBox.Enabled       = omniRadioButton_Ip.Checked;
      numericUpDown_Maske.Enabled = omniRadioButton_Ip.Checked;

      String strText, strCodeContent;
      CreateCodeCommand(out strText, out strCodeContent);
      sendCodeTextChanged(this, strText, strCodeContent);
    }

    #endregion // Event-Handler
    
    #region Hilfklassen

    /// <summary>
    /// The private constructor makes IP and NAME the only instances of this command type.
    /// </summary>
    protected sealed class OpxCommand : Command
    {
      private OpxCommand(String value)
        : base(value)
      { }

      public static readonly OpxCommand IP = new OpxCommand("IP");
      public static readonly OpxCommand NAME = new OpxCommand("NAME");
    }
    #endregion // Hilfsklassen
  }
}
