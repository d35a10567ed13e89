/*
 * Builds the command code for one sensor family from a form with two modes: restore factory
 * defaults, or configure chosen parameters. The constructor fills the lists and registers each
 * radio button, checkbox and selection control in ControlCode's dictionaries under a PcvCommand
 * key. It then refreshes sensorConfig from the controls. Every user click or committed change
 * repeats one sequence: refresh sensorConfig, call CreateCodeCommand, and pass the summary text
 * and the full command to sendCodeTextChanged. In configure mode, sixteen parameters are packed
 * into eight bytes plus a checksum and sent as 18 hex digits after version B. Load restores the
 * saved mode, and destroying the handle writes the mode and sensorConfig back to VCSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;

namespace LORVINOR.Foundation.UI.Forms
{
    /// <summary>
    /// The dictionaries sensorConfigRadiobuttons, sensorConfigCheckboxes, sensorConfigSelections
    /// and sensorConfig, and also PREFIX, _toolTip, isVisible and sendCodeTextChanged, are all
    /// reached through ControlCode; this class only fills and reads them.
    /// </summary>
    public class ControlCodePcv : ControlCode
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ControlCodePcv()
            : base()
        {
            // InitializeComponent has to run first, because every later step in the constructor
            // reads the controls it creates and would otherwise find null fields.
            InitializeComponent();

            // fill comboboxes
            omniComboBox_Rs485Adresse.Items.AddRange(ComboBoxEntries.rs485Adressen);
            // Resolution is sent as its list position + 1 in a two-bit field, so only the first
            // three entries fit. Example: position 2 gives 3 * 8 = 24, inside bits 3-4, but
            // position 3 gives 4 * 8 = 32, which lands in the address bits.
            omniComboBox_Aufloesung.Items.AddRange(ComboBoxEntries.auflösung);
            // For trigger, the Index of the selected entry is encoded rather than its position, so
            // reordering this list changes the bytes sent; that Index must stay within 0-7.
            omniComboBox_Trigger.Items.AddRange(ComboBoxEntries.trigger);
            // Baud rate is sent as position + 1 in the high nibble of byte 1, so only the first
            // fifteen entries can be encoded.
            omniComboBox_Baudrate.Items.AddRange(ComboBoxEntries.baudraten);
            // Code band width uses the selected entry's Index in the low nibble of byte 1, so that
            // Index must stay within 0-15.
            omniComboBox_BreiteCodeband.Items.AddRange(ComboBoxEntries.codebandBreite);
            // Termination uses its entry's Index in bits 6-7 of byte 2, so it must be 0-3; a value
            // of 4 becomes 16 << 4 = 256, and the & 0xf0 mask turns it into 0.
            omniComboBox_Rs485Suffix.Items.AddRange(ComboBoxEntries.rs485Suffix);
            // Gray/binary uses its entry's Index in bits 4-5, so it must be 0-3; a value of 4
            // would add 64 and land in the termination bits.
            omniComboBox_GrauBinaer.Items.AddRange(ComboBoxEntries.grauBinaer);
            omniComboBox_Eingang1.Items.AddRange(ComboBoxEntries.eingang);
            // I/O 2 and I/O 3 share one list, and calculateSensorConfigString looks both up in
            // ComboBoxEntries.eingangAusgang.
            omniComboBox_EingangAusgang2.Items.AddRange(ComboBoxEntries.eingangAusgang);
            omniComboBox_EingangAusgang3.Items.AddRange(ComboBoxEntries.eingangAusgang);
            omniComboBox_Ausgang4.Items.AddRange(ComboBoxEntries.ausgang);
            // Flash time is encoded as position + 2, so the first entry is sent as 2, and only the
            // first fourteen entries fit in its four-bit field.
            omniComboBox_Blitzzeit.Items.AddRange(ComboBoxEntries.blitzzeit);
            // Video gain is sent as position + 1 in the low nibble of byte 5, so only the first
            // fifteen entries fit.
            omniComboBox_VideoVerstaerkung.Items.AddRange(ComboBoxEntries.videoVerstaerkung);
            // The gray threshold is sent as position + 1 in the high nibble of byte 7, so only the
            // first fifteen entries fit.
            omniComboBox_Grauwertbereich.Items.AddRange(ComboBoxEntries.grauwertBereich);
            // Orientation uses its entry's Index in the low nibble of byte 7, so that Index must
            // stay within 0-15.
            omniComboBox_Orientierung.Items.AddRange(ComboBoxEntries.orientierung);

            // choose first enty as a defaul in every combobox
            foreach (Control c in flowLayoutPanel9.Controls)
            {
                // Only combo boxes inside flowLayoutPanel9 are reset; the period up-down keeps its
                // designer value of 1. Each list must be non-empty, or setting index 0 throws.
                // These assignments do not raise SelectionChangeCommitted.
                if (c is OmniComboBox) 
                {
                    (c as OmniComboBox).SelectedIndex = 0;
                }
            }

            // mapping of class variables for the generic methods for gui and communication
            this.sensorConfigRadiobuttons[PcvCommand.LOADCUST] = this.omniRadioButton_DEFAULTS;

            // omniRadioButton_DEFAULTS_Click reads this entry, so it must be registered before
            // Load runs or either radio button is clicked.
            this.sensorConfigRadiobuttons[PcvCommand.CONFIGURE_DEVICE] = this.omniRadioButton_ConfigureB;

            // calculateSensorConfigString looks up all sixteen of these keys by name in
            // sensorConfig. Each one therefore needs an entry there before the configure command
            // is built.
            this.sensorConfigCheckboxes[PcvCommand.RS_485_ADDRESS] = this.omniCheckBox_Rs485Adresse;
            // The summary text in CreateCodeCommand walks this dictionary, so checked parameters
            // appear there in the order the dictionary enumerates them.
            this.sensorConfigCheckboxes[PcvCommand.RESOLUTION] = this.omniCheckBox_Aufloesung;
            this.sensorConfigCheckboxes[PcvCommand.TRIGGER] = this.omniCheckBox_trigger;
            this.sensorConfigCheckboxes[PcvCommand.BAUDRATE] = this.omniCheckBox_Baudrate;
            this.sensorConfigCheckboxes[PcvCommand.CODEBAND_WIDTH] = this.omniCheckBox_BreiteCodeband;
            this.sensorConfigCheckboxes[PcvCommand.RS_485_TERMINATION] = this.omniCheckBox_Rs485Suffix;
            this.sensorConfigCheckboxes[PcvCommand.GRAY] = this.omniCheckBox_GrauBinaer;
            this.sensorConfigCheckboxes[PcvCommand.INPUT_1] = this.omniCheckBox_Eingang1;
            this.sensorConfigCheckboxes[PcvCommand.IO_2] = this.omniCheckBox_EingangAusgang2;
            this.sensorConfigCheckboxes[PcvCommand.IO_3] = this.omniCheckBox_EingangAusgang3;
            this.sensorConfigCheckboxes[PcvCommand.OUTPUT_4] = this.omniCheckBox_Ausgang4;
            this.sensorConfigCheckboxes[PcvCommand.FLASH_TIME] = this.omniCheckBox_Blitzzeit;
            this.sensorConfigCheckboxes[PcvCommand.VIDEO_GAIN] = this.omniCheckBox_VideoGain;
            // The period checkbox is the only one whose partner is not a combo box, yet it is
            // enabled and hidden through the same generic code as the others.
            this.sensorConfigCheckboxes[PcvCommand.PERIOD] = this.omniCheckBox_Periode;
            this.sensorConfigCheckboxes[PcvCommand.GRAY_THRESHOLD] = this.omniCheckBox_Grauwertbereich;
            this.sensorConfigCheckboxes[PcvCommand.ORIENTATION] = this.omniCheckBox_Orientierung;

            // The period entry is a numeric up-down rather than a combo box. The shared handlers
            // use the selections only through Text, Enabled and Visible.
            this.sensorConfigSelections[PcvCommand.RS_485_ADDRESS] = this.omniComboBox_Rs485Adresse;
            // Each selection is registered under the same key as its checkbox, because the Click
            // handlers find a checkbox's partner by that shared key.
            this.sensorConfigSelections[PcvCommand.RESOLUTION] = this.omniComboBox_Aufloesung;
            this.sensorConfigSelections[PcvCommand.TRIGGER] = this.omniComboBox_Trigger;
            this.sensorConfigSelections[PcvCommand.BAUDRATE] = this.omniComboBox_Baudrate;
            this.sensorConfigSelections[PcvCommand.CODEBAND_WIDTH] = this.omniComboBox_BreiteCodeband;
            this.sensorConfigSelections[PcvCommand.RS_485_TERMINATION] = this.omniComboBox_Rs485Suffix;
            this.sensorConfigSelections[PcvCommand.GRAY] = this.omniComboBox_GrauBinaer;
            this.sensorConfigSelections[PcvCommand.INPUT_1] = this.omniComboBox_Eingang1;
            this.sensorConfigSelections[PcvCommand.IO_2] = this.omniComboBox_EingangAusgang2;
            this.sensorConfigSelections[PcvCommand.IO_3] = this.omniComboBox_EingangAusgang3;
            this.sensorConfigSelections[PcvCommand.OUTPUT_4] = this.omniComboBox_Ausgang4;
            this.sensorConfigSelections[PcvCommand.FLASH_TIME] = this.omniComboBox_Blitzzeit;
            this.sensorConfigSelections[PcvCommand.VIDEO_GAIN] = this.omniComboBox_VideoVerstaerkung;
            // Unlike the combo boxes, the up-down is not disabled in the designer. Load's call to
            // the radio button handler sets its Enabled from the period checkbox, as it does for
            // every other selection.
            this.sensorConfigSelections[PcvCommand.PERIOD] = this.omniNumericUpDown_Period;
            this.sensorConfigSelections[PcvCommand.GRAY_THRESHOLD] = this.omniComboBox_Grauwertbereich;
            this.sensorConfigSelections[PcvCommand.ORIENTATION] = this.omniComboBox_Orientierung;

            // tooltips
            this._toolTip.SetToolTip(this.omniRadioButton_DEFAULTS, "Load device factory defaults");
            // Both tooltips are fixed English strings, while the summary texts in
            // CreateCodeCommand go through Language.getTranslation.
            this._toolTip.SetToolTip(this.omniRadioButton_ConfigureB, "Configure device parameters");

            // serialize data from table to class for the generic methods
            mapToSensorConfigTable();
        }

        /// <summary>
        /// When the handle is destroyed, writes the chosen function and the parameter table back
        /// to the settings and saves them.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // RecreatingHandle is true when WinForms destroys the handle only to build a new one,
            // so settings are saved only when the control is really torn down.
            if (RecreatingHandle)
            {
                base.OnHandleDestroyed(e);
                return;
            }
            // serialize data from gui to class or base dictionary
            foreach (Command com in sensorConfigRadiobuttons.Keys)
            {
                // This stores the name of the checked radio button. If none is checked, the stored
                // function is left unchanged.
                if (sensorConfigRadiobuttons[com].Checked)
                {
                    // Both radio buttons sit directly on this control, so WinForms lets at most
                    // one be checked, and at most one name is stored.
                    VCSettings.Instance.ControlCodeFunctionPxV = com.ToString();
                }
            }

            // serialize data from table to class for the generic methods
            VCSettings.Instance.ControlCodeSensorConfig = sensorConfig;

            // The save happens here, while sensorConfig still holds the user's last state, and
            // before the base handler runs.
            VCSettings.SaveParameters();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlCodePcv_Load(object sender, EventArgs e)
        {
            // deserialize data from saved class to gui

            Command com = PcvCommand.LOADCUST;

            try
            {
                // The stored name is matched against each registered radio button. If nothing
                // matches, LOADCUST stays as the fallback, and any exception during the lookup is
                // swallowed with the same result.
                foreach (Command key in sensorConfigRadiobuttons.Keys)
                {
                    // The comparison is an exact, case-sensitive string match, so a stored name
                    // with any other spelling falls back to LOADCUST.
                    if (key.ToString() == VCSettings.Instance.ControlCodeFunctionPxV)
                    {
                        // There is no break, but the registered names all differ, so at most one
                        // key can match.
                        com = key;
                    }
                }
            }
            catch { }

            // com is either LOADCUST, which the constructor registers, or a key taken from the
            // dictionary itself, so this check passes in both cases.
            if (sensorConfigRadiobuttons.ContainsKey(com))
            {
                // Setting Checked does not raise Click, so the handler is called explicitly below.
                sensorConfigRadiobuttons[com].Checked = true;
            }

            // This call syncs the enabled state of every parameter and publishes the initial
            // command text. The handler does not read sender or e.
            this.omniRadioButton_DEFAULTS_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// gets a the save command that writes user save data in sensor's eeprom [IEC BARCODES]
        /// </summary>
        /// <returns></returns>
        internal override string GetSaveCommand()
        {
            // This uses the same framing as CreateCodeCommand: the prefix, version A, the command
            // name and a NUL terminator.
            return PREFIX + CommandVersion.A + Command.STOREUSER.ToString() + "\0";
        }

        /// <summary>
        /// creates the code command from input parameters [IEC BARCODES]
        /// </summary>
        /// <param name="text"></param>
        /// <param name="codeContent"></param>
        internal override void CreateCodeCommand(out string text, out string codeContent)
        {
            // prefix, suffix
            ControlCodeCommand command = new ControlCodeCommand();
            // PREFIX is shared with GetSaveCommand, so both kinds of command start with the same
            // text.
            command.prefix = PREFIX;
            // A NUL character terminates every command string.
            command.suffix = "\0";

            // functions for your sensor
            foreach (Command com in sensorConfigRadiobuttons.Keys)
            {
                // When no radio button is checked, commandVersion and command keep whatever a new
                // ControlCodeCommand starts with.
                if (sensorConfigRadiobuttons[com].Checked)
                {
                    // Configure mode sends version B with the packed hex parameters. Every other
                    // radio button sends version A followed by the name of its command.
                    if (com == PcvCommand.CONFIGURE_DEVICE)
                    {
                        // Version B marks the packed parameter block, while version A marks a
                        // named command.
                        command.commandVersion = CommandVersion.B;
                        // With every parameter checkbox unchecked, each field is 0 and the
                        // checksum is 0, so the payload is eighteen zeros.
                        command.command = calculateSensorConfigString();
                    }
                    else
                    {
                        command.commandVersion = CommandVersion.A;
                        // For every radio button other than configure, the command's ToString
                        // becomes the payload, for example LOADCUST.
                        command.command = com.ToString();
                    }
                }
            }

            // build the complete command
            codeContent = command.prefix + command.commandVersion + command.command + command.appendix + command.suffix;

            // The summary is chosen by reading the radio buttons' Checked state directly, not from
            // the result of the loop above.
            if (omniRadioButton_ConfigureB.Checked)
            {
                text = String.Empty;
                // A checkbox counts here whenever it is checked, even if setUserVisibilities has
                // hidden it.
                foreach (Command com in sensorConfigCheckboxes.Keys)
                {
                    if (sensorConfigCheckboxes[com].Checked) 
                    {
                        // Each checked entry adds the checkbox's current Text, a colon and space,
                        // the partner control's shown Text, and a comma separator.
                        text += sensorConfigCheckboxes[com].Text + ": " + sensorConfigSelections[com].Text + ", ";
                    }
                }

                // Every checked entry adds at least ": , " (four characters). A length of 2 or
                // less therefore means nothing was checked; otherwise the trailing ", " is cut
                // off.
                if (text.Length > 2)
                {
                    // Example: with only Trigger checked, the text is "Trigger: " plus the trigger
                    // box text plus ", ", and this cut leaves "Trigger: " plus that text.
                    text = text.Substring(0, text.Length - 2);
                }
                else 
                {
                    // Configure mode with nothing checked still sends the all-zero block; this
                    // translated message is what tells the user that nothing will change.
                    text = Language.getTranslation("alle_einstellungen_beibehalten");
                }
            }
            else if (omniRadioButton_DEFAULTS.Checked)
            {
                // Defaults mode shows only this translated message, whatever state the parameter
                // checkboxes are in.
                text = Language.getTranslation("sensor_zuruecksetzen");
            }
            else
            {
                // This branch is reached only when neither radio button is checked.
                text = String.Empty;
            }
        }

        /// <summary>
        /// creates the sensor configuration string command
        /// </summary>
        /// <returns></returns>
        private string calculateSensorConfigString()
        {
            // RS485 address
            byte rs485address = (byte)(sensorConfig[PcvCommand.RS_485_ADDRESS.ToString()].Key ? sensorConfig[PcvCommand.RS_485_ADDRESS.ToString()].Value + 1 : 0x00);

            // resolution
            byte resolution = (byte)(sensorConfig[PcvCommand.RESOLUTION.ToString()].Key ? sensorConfig[PcvCommand.RESOLUTION.ToString()].Value + 1 : 0x00);

            // trigger (lowest 3 bits)
            byte trigger = (byte)(sensorConfig[PcvCommand.TRIGGER.ToString()].Key ? ComboBoxEntries.trigger[sensorConfig[PcvCommand.TRIGGER.ToString()].Value].Index : 0x00);

            // baud rate (highest 4 bits)
            byte baudrate = (byte)(sensorConfig[PcvCommand.BAUDRATE.ToString()].Key ? sensorConfig[PcvCommand.BAUDRATE.ToString()].Value + 1 : 0x00);

            // code band width (lowest 4 bits)
            byte codebandWidth = (byte)(sensorConfig[PcvCommand.CODEBAND_WIDTH.ToString()].Key ? ComboBoxEntries.codebandBreite[sensorConfig[PcvCommand.CODEBAND_WIDTH.ToString()].Value].Index : 0x00);

            // RS485 termination
            byte rs485Termination = (byte)(sensorConfig[PcvCommand.RS_485_TERMINATION.ToString()].Key ? ComboBoxEntries.rs485Suffix[sensorConfig[PcvCommand.RS_485_TERMINATION.ToString()].Value].Index : 0x00);

            // gray / binary
            byte grayBinaer = (byte)(sensorConfig[PcvCommand.GRAY.ToString()].Key ? ComboBoxEntries.grauBinaer[sensorConfig[PcvCommand.GRAY.ToString()].Value].Index : 0x00);

            // input 1
            byte input1 = (byte)(sensorConfig[PcvCommand.INPUT_1.ToString()].Key ? ComboBoxEntries.eingang[sensorConfig[PcvCommand.INPUT_1.ToString()].Value].Index : 0x00);

            // input/output 2
            byte ioConfig2 = (byte)(sensorConfig[PcvCommand.IO_2.ToString()].Key ? ComboBoxEntries.eingangAusgang[sensorConfig[PcvCommand.IO_2.ToString()].Value].Index : 0x00);

            // input/output 3
            byte ioConfig3 = (byte)(sensorConfig[PcvCommand.IO_3.ToString()].Key ? ComboBoxEntries.eingangAusgang[sensorConfig[PcvCommand.IO_3.ToString()].Value].Index : 0x00);

            // output 4
            byte output4 = (byte)(sensorConfig[PcvCommand.OUTPUT_4.ToString()].Key ? ComboBoxEntries.ausgang[sensorConfig[PcvCommand.OUTPUT_4.ToString()].Value].Index : 0x00);

            // flash time
            byte flashTime = (byte)(sensorConfig[PcvCommand.FLASH_TIME.ToString()].Key ? sensorConfig[PcvCommand.FLASH_TIME.ToString()].Value + 2 : 0x00);

            // video gain
            byte videoGain = (byte)(sensorConfig[PcvCommand.VIDEO_GAIN.ToString()].Key ? sensorConfig[PcvCommand.VIDEO_GAIN.ToString()].Value + 1 : 0x00);

            // period
            byte period = (byte)(sensorConfig[PcvCommand.PERIOD.ToString()].Key ? sensorConfig[PcvCommand.PERIOD.ToString()].Value + 1 : 0x00);

            // gray sensitivity
            byte graySensitivity = (byte)(sensorConfig[PcvCommand.GRAY_THRESHOLD.ToString()].Key ? sensorConfig[PcvCommand.GRAY_THRESHOLD.ToString()].Value + 1 : 0x00);

            // orientation
            byte orientation = (byte)(sensorConfig[PcvCommand.ORIENTATION.ToString()].Key ? ComboBoxEntries.orientierung[sensorConfig[PcvCommand.ORIENTATION.ToString()].Value].Index : 0x00);

            // check sum
            byte[] command = new byte[9];
            // Byte 0 puts the address in bits 5-7, the resolution in bits 3-4 and the trigger in
            // bits 0-2. The values must stay within 0-7, 0-3 and 0-7, or they spill into the next
            // field. An unchecked parameter encodes as 0. A field built from index + 1 (or index +
            // 2 for flash time) is therefore 0 only when it is unchecked. Example: address 3,
            // resolution 2 and trigger 5 give 96 + 16 + 5 = 117 = 0x75.
            command[0] = (byte)(rs485address * 32 + resolution * 8 + trigger);
            // The baud rate fills the high nibble and the code band width the low nibble, so each
            // must be 0-15. Bytes 3, 4, 5 and 7 use the same two-nibble layout.
            command[1] = (byte)(baudrate * 16 + codebandWidth);
            // The termination goes in bits 6-7 and gray/binary in bits 4-5, so the low nibble is
            // always zero. Example: termination 1 and gray 1 give (4 + 1) << 4 = 0x50.
            command[2] = (byte)((((rs485Termination * 4) + grayBinaer) << 4) & 0xf0);
            // Example: an input 1 Index of 2 and an I/O 2 Index of 3 give 2 * 16 + 3 = 0x23.
            command[3] = (byte)(input1 * 16 + ioConfig2);
            // I/O 3 goes in the high nibble and output 4 in the low nibble, both as entry Index
            // values that must stay within 0-15.
            command[4] = (byte)(ioConfig3 * 16 + output4);
            // A checked flash time is at least 2, so with video gain unchecked, the first flash
            // entry gives 2 * 16 = 0x20.
            command[5] = (byte)(flashTime * 16 + videoGain);
            // The period takes the whole byte. The cast keeps only the low 8 bits, so a value
            // above 255 wraps.
            command[6] = (byte)period;
            // The gray threshold (position + 1) fills the high nibble and the orientation Index
            // the low nibble.
            command[7] = (byte)(graySensitivity * 16 + orientation);

            // The checksum is the sum of bytes 0-7 modulo 256. Example: if only the RS485 address
            // is checked with its first entry, byte 0 is 0x20 and every other byte is 0. The
            // checksum is then 0x20 and the string is "200000000000000020".
            int checksum = 0;
            // The loop stops before the last slot so that the checksum byte is not added to
            // itself.
            for (int i = 0; i < command.Length - 1; i++)
            {
                // The sum is kept in an int: eight bytes add up to at most 8 * 255 = 2040, so
                // nothing overflows before the mask.
                checksum = checksum + command[i];
            }
            // The mask keeps the low eight bits, so a sum of 0x1A3 becomes 0xA3.
            command[8] = (byte)(checksum & 0xff);
            
            // build string command
            StringBuilder sb = new StringBuilder();
            // This loop includes the checksum byte, which therefore appears as the last two hex
            // digits.
            for (int i = 0; i < command.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, so the result is always 18
                // characters long.
                sb.Append(command[i].ToString("X2"));
            }

            // CreateCodeCommand places this string between version B and the NUL suffix.
            return sb.ToString();
        }

        /// <summary>
        /// reset sensor to defaults button event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniRadioButton_DEFAULTS_Click(object sender, EventArgs e)
        {
            // This Click handler is shared by both radio buttons and also runs from Load.
            foreach (Command com in sensorConfigCheckboxes.Keys)
            {
                // The parameter checkboxes are usable only in configure mode. Each selection's
                // Enabled follows its own checkbox's Checked state.
                sensorConfigCheckboxes[com].Enabled = sensorConfigRadiobuttons[PcvCommand.CONFIGURE_DEVICE].Checked;

                // All sixteen checkbox keys also have a selection registered in the constructor,
                // so this check passes for each of them.
                if (sensorConfigSelections.ContainsKey(com))
                {
                    // A selection's Enabled depends only on its own checkbox's Checked state, not
                    // on which mode is active.
                    sensorConfigSelections[com].Enabled = sensorConfigCheckboxes[com].Checked;
                }
            }

            // serialize data from table to class for the generic methods
            mapToSensorConfigTable();

            // update command string
            string text, full;
            // mapToSensorConfigTable must run first. The command is packed from sensorConfig, but
            // the summary text reads the controls directly, so a stale table would make the two
            // disagree.
            this.CreateCodeCommand(out text, out full);
            // text carries the readable summary, and full carries the complete command that
            // CreateCodeCommand returned as codeContent.
            this.sendCodeTextChanged(this, text, full);
        }

        /// <summary>
        /// checkbox clicked event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniCheckBox_Rs485Adresse_Click(object sender, EventArgs e)
        {
            // Each registered checkbox is compared with the sender, and only a match changes its
            // partner's state.
            foreach (Command com in sensorConfigCheckboxes.Keys)
            {
                // This handler is shared by all sixteen parameter checkboxes, and the sender
                // identifies which one was toggled.
                if (sender.Equals(sensorConfigCheckboxes[com]))
                {
                    // Only the partner of the toggled checkbox changes; the other selections keep
                    // their Enabled state.
                    if (sensorConfigSelections.ContainsKey(com))
                    {
                        sensorConfigSelections[com].Enabled = sensorConfigCheckboxes[com].Checked;
                    }
                }
            }
            
            // serialize data from table to class for the generic methods
            mapToSensorConfigTable();

            // update command string
            string text, full;
            // Unlike the radio button handler, this one leaves the checkboxes' Enabled state alone
            // and only refreshes the table and the command.
            this.CreateCodeCommand(out text, out full);
            this.sendCodeTextChanged(this, text, full);
        }

        /// <summary>
        /// combobox selection changed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniComboBox_Rs485Adresse_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // serialize data from class to gui and from gui to table
            mapToSensorConfigTable();

            // update command string
            string text, full;
            // This handler is shared by every combo box and by the period up-down's
            // ValueChangeCommitted. SelectionChangeCommitted is raised only for user changes, so
            // setting SelectedIndex in code never reaches it.
            this.CreateCodeCommand(out text, out full);
            // The order matches the Click handlers: the table is refreshed before the command is
            // built from it.
            this.sendCodeTextChanged(this, text, full);
        }

        /// <summary>
        /// sets visibilities of the user control
        /// </summary>
        /// <param name="id"></param>
        /// <param name="userLevel"></param>
        /// <param name="value"></param>
        internal override void setUserVisibilities(String id, String userLevel, String value)
        {
            // Each id controls the visibility of one checkbox/selection pair, and unknown ids are
            // ignored. The ContainsKey checks make a case do nothing when its pair is not
            // registered.
            switch (id)
            {
                // Both controls of a pair get the same isVisible(userLevel) result, so they show
                // and hide together.
                case "0x200001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.RS_485_ADDRESS) && sensorConfigSelections.ContainsKey(PcvCommand.RS_485_ADDRESS))
                    {
                        sensorConfigCheckboxes[PcvCommand.RS_485_ADDRESS].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.RS_485_ADDRESS].Visible = isVisible(userLevel);
                    }

                    break;
                // Ids 0x200001 to 0x260001 cover the first seven pairs, from the RS485 address to
                // gray/binary, in steps of 0x10000.
                case "0x210001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.RESOLUTION) && sensorConfigSelections.ContainsKey(PcvCommand.RESOLUTION))
                    {
                        sensorConfigCheckboxes[PcvCommand.RESOLUTION].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.RESOLUTION].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x220001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.TRIGGER) && sensorConfigSelections.ContainsKey(PcvCommand.TRIGGER))
                    {
                        sensorConfigCheckboxes[PcvCommand.TRIGGER].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.TRIGGER].Visible = isVisible(userLevel);

                        try
                        {
                            // Only the trigger entry also applies a preset index taken from value.
                            // A non-numeric or out-of-range value is swallowed and leaves the
                            // selection as it was. Setting SelectedIndex here does not refresh
                            // sensorConfig or the shown command by itself.
                            if (sensorConfigSelections[PcvCommand.TRIGGER] is OmniComboBox) 
                            {
                                (sensorConfigSelections[PcvCommand.TRIGGER] as OmniComboBox).SelectedIndex = int.Parse(value);
                            }
                        }
                        catch { }
                    }

                    break;
                case "0x230001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.BAUDRATE) && sensorConfigSelections.ContainsKey(PcvCommand.BAUDRATE))
                    {
                        sensorConfigCheckboxes[PcvCommand.BAUDRATE].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.BAUDRATE].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x240001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.CODEBAND_WIDTH) && sensorConfigSelections.ContainsKey(PcvCommand.CODEBAND_WIDTH))
                    {
                        sensorConfigCheckboxes[PcvCommand.CODEBAND_WIDTH].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.CODEBAND_WIDTH].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x250001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.RS_485_TERMINATION) && sensorConfigSelections.ContainsKey(PcvCommand.RS_485_TERMINATION))
                    {
                        sensorConfigCheckboxes[PcvCommand.RS_485_TERMINATION].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.RS_485_TERMINATION].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x260001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.GRAY) && sensorConfigSelections.ContainsKey(PcvCommand.GRAY))
                    {
                        sensorConfigCheckboxes[PcvCommand.GRAY].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.GRAY].Visible = isVisible(userLevel);
                    }

                    break;
                // Ids 0x600001 to 0x630001 cover the input 1, I/O 2, I/O 3 and output 4 pairs, in
                // that order.
                case "0x600001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.INPUT_1) && sensorConfigSelections.ContainsKey(PcvCommand.INPUT_1))
                    {
                        sensorConfigCheckboxes[PcvCommand.INPUT_1].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.INPUT_1].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x610001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.IO_2) && sensorConfigSelections.ContainsKey(PcvCommand.IO_2))
                    {
                        sensorConfigCheckboxes[PcvCommand.IO_2].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.IO_2].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x620001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.IO_3) && sensorConfigSelections.ContainsKey(PcvCommand.IO_3))
                    {
                        sensorConfigCheckboxes[PcvCommand.IO_3].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.IO_3].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x630001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.OUTPUT_4) && sensorConfigSelections.ContainsKey(PcvCommand.OUTPUT_4))
                    {
                        sensorConfigCheckboxes[PcvCommand.OUTPUT_4].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.OUTPUT_4].Visible = isVisible(userLevel);
                    }
                    break;
                // Ids 0x100001 to 0x140001 cover the flash time, gray threshold, video gain,
                // period and orientation pairs, but the cases are not listed in numeric order.
                case "0x100001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.FLASH_TIME) && sensorConfigSelections.ContainsKey(PcvCommand.FLASH_TIME))
                    {
                        sensorConfigCheckboxes[PcvCommand.FLASH_TIME].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.FLASH_TIME].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x120001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.VIDEO_GAIN) && sensorConfigSelections.ContainsKey(PcvCommand.VIDEO_GAIN))
                    {
                        sensorConfigCheckboxes[PcvCommand.VIDEO_GAIN].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.VIDEO_GAIN].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x130001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.PERIOD) && sensorConfigSelections.ContainsKey(PcvCommand.PERIOD))
                    {
                        // Hiding works the same way for the period up-down, because Visible is
                        // used here only as a Control property.
                        sensorConfigCheckboxes[PcvCommand.PERIOD].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.PERIOD].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x110001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.GRAY_THRESHOLD) && sensorConfigSelections.ContainsKey(PcvCommand.GRAY_THRESHOLD))
                    {
                        sensorConfigCheckboxes[PcvCommand.GRAY_THRESHOLD].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.GRAY_THRESHOLD].Visible = isVisible(userLevel);
                    }

                    break;
                case "0x140001":
                    if (sensorConfigCheckboxes.ContainsKey(PcvCommand.ORIENTATION) && sensorConfigSelections.ContainsKey(PcvCommand.ORIENTATION))
                    {
                        sensorConfigCheckboxes[PcvCommand.ORIENTATION].Visible = isVisible(userLevel);
                        sensorConfigSelections[PcvCommand.ORIENTATION].Visible = isVisible(userLevel);
                    }

                    break;
            }
        }

        #region visual tree

        /// <summary>
        /// dispose components
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose is called for both values of disposing, so the base classes always get
            // their cleanup call.
            base.Dispose(disposing);
        }

        /// <summary>
        /// initialize components
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.omniCheckBox_Rs485Adresse = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Rs485Adresse = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Aufloesung = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Aufloesung = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_trigger = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Trigger = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Baudrate = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Baudrate = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_BreiteCodeband = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_BreiteCodeband = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Rs485Suffix = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Rs485Suffix = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_GrauBinaer = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_GrauBinaer = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Eingang1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Eingang1 = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Blitzzeit = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Blitzzeit = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_EingangAusgang2 = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_EingangAusgang2 = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_VideoGain = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_VideoVerstaerkung = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_EingangAusgang3 = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_EingangAusgang3 = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Periode = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniNumericUpDown_Period = new LORVINOR.Foundation.UI.ToolboxControls.OmniNumericUpDown();
            this.omniCheckBox_Ausgang4 = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Ausgang4 = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Grauwertbereich = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Grauwertbereich = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniCheckBox_Orientierung = new LORVINOR.Foundation.UI.ToolboxControls.OmniCheckBox();
            this.omniComboBox_Orientierung = new LORVINOR.Foundation.UI.ToolboxControls.OmniComboBox();
            this.omniRadioButton_ConfigureB = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
            this.omniRadioButton_DEFAULTS = new LORVINOR.Foundation.UI.ToolboxControls.OmniRadioButton();
            this.flowLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.omniNumericUpDown_Period)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Rs485Adresse);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Rs485Adresse);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Aufloesung);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Aufloesung);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_trigger);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Trigger);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Baudrate);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Baudrate);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_BreiteCodeband);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_BreiteCodeband);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Rs485Suffix);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Rs485Suffix);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_GrauBinaer);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_GrauBinaer);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Eingang1);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Eingang1);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Blitzzeit);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Blitzzeit);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_EingangAusgang2);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_EingangAusgang2);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_VideoGain);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_VideoVerstaerkung);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_EingangAusgang3);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_EingangAusgang3);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Periode);
            this.flowLayoutPanel9.Controls.Add(this.omniNumericUpDown_Period);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Ausgang4);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Ausgang4);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Grauwertbereich);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Grauwertbereich);
            this.flowLayoutPanel9.Controls.Add(this.omniCheckBox_Orientierung);
            this.flowLayoutPanel9.Controls.Add(this.omniComboBox_Orientierung);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 71);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(479, 219);
            this.flowLayoutPanel9.TabIndex = 19;
            // 
            // omniCheckBox_Rs485Adresse
            // 
            this.omniCheckBox_Rs485Adresse.AutoEllipsis = true;
            this.omniCheckBox_Rs485Adresse.DefaultText = "rs485_adresse";
            this.omniCheckBox_Rs485Adresse.Enabled = false;
            this.omniCheckBox_Rs485Adresse.Location = new System.Drawing.Point(18, 5);
            this.omniCheckBox_Rs485Adresse.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Rs485Adresse.Name = "omniCheckBox_Rs485Adresse";
            this.omniCheckBox_Rs485Adresse.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Rs485Adresse.TabIndex = 49;
            this.omniCheckBox_Rs485Adresse.Text = "RS485 Adresse";
            this.omniCheckBox_Rs485Adresse.UseVisualStyleBackColor = true;
            this.omniCheckBox_Rs485Adresse.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Rs485Adresse
            // 
            this.omniComboBox_Rs485Adresse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Rs485Adresse.DropDownWidth = 121;
            this.omniComboBox_Rs485Adresse.Enabled = false;
            this.omniComboBox_Rs485Adresse.FormattingEnabled = true;
            this.omniComboBox_Rs485Adresse.Location = new System.Drawing.Point(154, 3);
            this.omniComboBox_Rs485Adresse.Name = "omniComboBox_Rs485Adresse";
            this.omniComboBox_Rs485Adresse.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Rs485Adresse.TabIndex = 50;
            this.omniComboBox_Rs485Adresse.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Aufloesung
            // 
            this.omniCheckBox_Aufloesung.AutoEllipsis = true;
            this.omniCheckBox_Aufloesung.DefaultText = "aufloesung";
            this.omniCheckBox_Aufloesung.Enabled = false;
            this.omniCheckBox_Aufloesung.Location = new System.Drawing.Point(255, 5);
            this.omniCheckBox_Aufloesung.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Aufloesung.Name = "omniCheckBox_Aufloesung";
            this.omniCheckBox_Aufloesung.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Aufloesung.TabIndex = 51;
            this.omniCheckBox_Aufloesung.Text = "Auflösung";
            this.omniCheckBox_Aufloesung.UseVisualStyleBackColor = true;
            this.omniCheckBox_Aufloesung.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Aufloesung
            // 
            this.omniComboBox_Aufloesung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Aufloesung.DropDownWidth = 121;
            this.omniComboBox_Aufloesung.Enabled = false;
            this.omniComboBox_Aufloesung.FormattingEnabled = true;
            this.omniComboBox_Aufloesung.Location = new System.Drawing.Point(391, 3);
            this.omniComboBox_Aufloesung.Name = "omniComboBox_Aufloesung";
            this.omniComboBox_Aufloesung.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Aufloesung.TabIndex = 52;
            this.omniComboBox_Aufloesung.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_trigger
            // 
            this.omniCheckBox_trigger.AutoEllipsis = true;
            this.omniCheckBox_trigger.DefaultText = "trigger";
            this.omniCheckBox_trigger.Enabled = false;
            this.omniCheckBox_trigger.Location = new System.Drawing.Point(18, 32);
            this.omniCheckBox_trigger.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_trigger.Name = "omniCheckBox_trigger";
            this.omniCheckBox_trigger.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_trigger.TabIndex = 53;
            this.omniCheckBox_trigger.Text = "Trigger";
            this.omniCheckBox_trigger.UseVisualStyleBackColor = true;
            this.omniCheckBox_trigger.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Trigger
            // 
            this.omniComboBox_Trigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Trigger.DropDownWidth = 121;
            this.omniComboBox_Trigger.Enabled = false;
            this.omniComboBox_Trigger.FormattingEnabled = true;
            this.omniComboBox_Trigger.Location = new System.Drawing.Point(154, 30);
            this.omniComboBox_Trigger.Name = "omniComboBox_Trigger";
            this.omniComboBox_Trigger.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Trigger.TabIndex = 54;
            this.omniComboBox_Trigger.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Baudrate
            // 
            this.omniCheckBox_Baudrate.AutoEllipsis = true;
            this.omniCheckBox_Baudrate.DefaultText = "baudrate";
            this.omniCheckBox_Baudrate.Enabled = false;
            this.omniCheckBox_Baudrate.Location = new System.Drawing.Point(255, 32);
            this.omniCheckBox_Baudrate.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Baudrate.Name = "omniCheckBox_Baudrate";
            this.omniCheckBox_Baudrate.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Baudrate.TabIndex = 55;
            this.omniCheckBox_Baudrate.Text = "Baudrate";
            this.omniCheckBox_Baudrate.UseVisualStyleBackColor = true;
            this.omniCheckBox_Baudrate.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Baudrate
            // 
            this.omniComboBox_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Baudrate.DropDownWidth = 121;
            this.omniComboBox_Baudrate.Enabled = false;
            this.omniComboBox_Baudrate.FormattingEnabled = true;
            this.omniComboBox_Baudrate.Location = new System.Drawing.Point(391, 30);
            this.omniComboBox_Baudrate.Name = "omniComboBox_Baudrate";
            this.omniComboBox_Baudrate.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Baudrate.TabIndex = 56;
            this.omniComboBox_Baudrate.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_BreiteCodeband
            // 
            this.omniCheckBox_BreiteCodeband.AutoEllipsis = true;
            this.omniCheckBox_BreiteCodeband.DefaultText = "breite_codeband";
            this.omniCheckBox_BreiteCodeband.Enabled = false;
            this.omniCheckBox_BreiteCodeband.Location = new System.Drawing.Point(18, 59);
            this.omniCheckBox_BreiteCodeband.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_BreiteCodeband.Name = "omniCheckBox_BreiteCodeband";
            this.omniCheckBox_BreiteCodeband.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_BreiteCodeband.TabIndex = 57;
            this.omniCheckBox_BreiteCodeband.Text = "Breite Codeband";
            this.omniCheckBox_BreiteCodeband.UseVisualStyleBackColor = true;
            this.omniCheckBox_BreiteCodeband.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_BreiteCodeband
            // 
            this.omniComboBox_BreiteCodeband.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_BreiteCodeband.DropDownWidth = 121;
            this.omniComboBox_BreiteCodeband.Enabled = false;
            this.omniComboBox_BreiteCodeband.FormattingEnabled = true;
            this.omniComboBox_BreiteCodeband.Location = new System.Drawing.Point(154, 57);
            this.omniComboBox_BreiteCodeband.Name = "omniComboBox_BreiteCodeband";
            this.omniComboBox_BreiteCodeband.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_BreiteCodeband.TabIndex = 58;
            this.omniComboBox_BreiteCodeband.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Rs485Suffix
            // 
            this.omniCheckBox_Rs485Suffix.AutoEllipsis = true;
            this.omniCheckBox_Rs485Suffix.DefaultText = "rs485_suffix";
            this.omniCheckBox_Rs485Suffix.Enabled = false;
            this.omniCheckBox_Rs485Suffix.Location = new System.Drawing.Point(255, 59);
            this.omniCheckBox_Rs485Suffix.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Rs485Suffix.Name = "omniCheckBox_Rs485Suffix";
            this.omniCheckBox_Rs485Suffix.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Rs485Suffix.TabIndex = 59;
            this.omniCheckBox_Rs485Suffix.Text = "RS485 Suffix";
            this.omniCheckBox_Rs485Suffix.UseVisualStyleBackColor = true;
            this.omniCheckBox_Rs485Suffix.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Rs485Suffix
            // 
            this.omniComboBox_Rs485Suffix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Rs485Suffix.DropDownWidth = 121;
            this.omniComboBox_Rs485Suffix.Enabled = false;
            this.omniComboBox_Rs485Suffix.FormattingEnabled = true;
            this.omniComboBox_Rs485Suffix.Location = new System.Drawing.Point(391, 57);
            this.omniComboBox_Rs485Suffix.Name = "omniComboBox_Rs485Suffix";
            this.omniComboBox_Rs485Suffix.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Rs485Suffix.TabIndex = 60;
            this.omniComboBox_Rs485Suffix.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_GrauBinaer
            // 
            this.omniCheckBox_GrauBinaer.AutoEllipsis = true;
            this.omniCheckBox_GrauBinaer.DefaultText = "grau_binaer";
            this.omniCheckBox_GrauBinaer.Enabled = false;
            this.omniCheckBox_GrauBinaer.Location = new System.Drawing.Point(18, 86);
            this.omniCheckBox_GrauBinaer.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_GrauBinaer.Name = "omniCheckBox_GrauBinaer";
            this.omniCheckBox_GrauBinaer.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_GrauBinaer.TabIndex = 61;
            this.omniCheckBox_GrauBinaer.Text = "Grau/Binär";
            this.omniCheckBox_GrauBinaer.UseVisualStyleBackColor = true;
            this.omniCheckBox_GrauBinaer.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_GrauBinaer
            // 
            this.omniComboBox_GrauBinaer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_GrauBinaer.DropDownWidth = 121;
            this.omniComboBox_GrauBinaer.Enabled = false;
            this.omniComboBox_GrauBinaer.FormattingEnabled = true;
            this.omniComboBox_GrauBinaer.Location = new System.Drawing.Point(154, 84);
            this.omniComboBox_GrauBinaer.Name = "omniComboBox_GrauBinaer";
            this.omniComboBox_GrauBinaer.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_GrauBinaer.TabIndex = 62;
            this.omniComboBox_GrauBinaer.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Eingang1
            // 
            this.omniCheckBox_Eingang1.AutoEllipsis = true;
            this.omniCheckBox_Eingang1.DefaultText = "eingang_1";
            this.omniCheckBox_Eingang1.Enabled = false;
            this.omniCheckBox_Eingang1.Location = new System.Drawing.Point(255, 86);
            this.omniCheckBox_Eingang1.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Eingang1.Name = "omniCheckBox_Eingang1";
            this.omniCheckBox_Eingang1.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Eingang1.TabIndex = 63;
            this.omniCheckBox_Eingang1.Text = "Eingang 1";
            this.omniCheckBox_Eingang1.UseVisualStyleBackColor = true;
            this.omniCheckBox_Eingang1.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Eingang1
            // 
            this.omniComboBox_Eingang1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Eingang1.DropDownWidth = 121;
            this.omniComboBox_Eingang1.Enabled = false;
            this.omniComboBox_Eingang1.FormattingEnabled = true;
            this.omniComboBox_Eingang1.Location = new System.Drawing.Point(391, 84);
            this.omniComboBox_Eingang1.Name = "omniComboBox_Eingang1";
            this.omniComboBox_Eingang1.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Eingang1.TabIndex = 64;
            this.omniComboBox_Eingang1.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Blitzzeit
            // 
            this.omniCheckBox_Blitzzeit.AutoEllipsis = true;
            this.omniCheckBox_Blitzzeit.DefaultText = "blitzzeit";
            this.omniCheckBox_Blitzzeit.Enabled = false;
            this.omniCheckBox_Blitzzeit.Location = new System.Drawing.Point(18, 113);
            this.omniCheckBox_Blitzzeit.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Blitzzeit.Name = "omniCheckBox_Blitzzeit";
            this.omniCheckBox_Blitzzeit.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Blitzzeit.TabIndex = 71;
            this.omniCheckBox_Blitzzeit.Text = "Blitzzeit";
            this.omniCheckBox_Blitzzeit.UseVisualStyleBackColor = true;
            this.omniCheckBox_Blitzzeit.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Blitzzeit
            // 
            this.omniComboBox_Blitzzeit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Blitzzeit.DropDownWidth = 121;
            this.omniComboBox_Blitzzeit.Enabled = false;
            this.omniComboBox_Blitzzeit.FormattingEnabled = true;
            this.omniComboBox_Blitzzeit.Location = new System.Drawing.Point(154, 111);
            this.omniComboBox_Blitzzeit.Name = "omniComboBox_Blitzzeit";
            this.omniComboBox_Blitzzeit.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Blitzzeit.TabIndex = 72;
            this.omniComboBox_Blitzzeit.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_EingangAusgang2
            // 
            this.omniCheckBox_EingangAusgang2.AutoEllipsis = true;
            this.omniCheckBox_EingangAusgang2.DefaultText = "eingang_ausgang_2";
            this.omniCheckBox_EingangAusgang2.Enabled = false;
            this.omniCheckBox_EingangAusgang2.Location = new System.Drawing.Point(255, 113);
            this.omniCheckBox_EingangAusgang2.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_EingangAusgang2.Name = "omniCheckBox_EingangAusgang2";
            this.omniCheckBox_EingangAusgang2.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_EingangAusgang2.TabIndex = 65;
            this.omniCheckBox_EingangAusgang2.Text = "Eingang/Ausgang 2";
            this.omniCheckBox_EingangAusgang2.UseVisualStyleBackColor = true;
            this.omniCheckBox_EingangAusgang2.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_EingangAusgang2
            // 
            this.omniComboBox_EingangAusgang2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_EingangAusgang2.DropDownWidth = 121;
            this.omniComboBox_EingangAusgang2.Enabled = false;
            this.omniComboBox_EingangAusgang2.FormattingEnabled = true;
            this.omniComboBox_EingangAusgang2.Location = new System.Drawing.Point(391, 111);
            this.omniComboBox_EingangAusgang2.Name = "omniComboBox_EingangAusgang2";
            this.omniComboBox_EingangAusgang2.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_EingangAusgang2.TabIndex = 66;
            this.omniComboBox_EingangAusgang2.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_VideoGain
            // 
            this.omniCheckBox_VideoGain.AutoEllipsis = true;
            this.omniCheckBox_VideoGain.DefaultText = "video_verstaerkung";
            this.omniCheckBox_VideoGain.Enabled = false;
            this.omniCheckBox_VideoGain.Location = new System.Drawing.Point(18, 140);
            this.omniCheckBox_VideoGain.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_VideoGain.Name = "omniCheckBox_VideoGain";
            this.omniCheckBox_VideoGain.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_VideoGain.TabIndex = 73;
            this.omniCheckBox_VideoGain.Text = "Video Verstärkung";
            this.omniCheckBox_VideoGain.UseVisualStyleBackColor = true;
            this.omniCheckBox_VideoGain.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_VideoVerstaerkung
            // 
            this.omniComboBox_VideoVerstaerkung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_VideoVerstaerkung.DropDownWidth = 121;
            this.omniComboBox_VideoVerstaerkung.Enabled = false;
            this.omniComboBox_VideoVerstaerkung.FormattingEnabled = true;
            this.omniComboBox_VideoVerstaerkung.Location = new System.Drawing.Point(154, 138);
            this.omniComboBox_VideoVerstaerkung.Name = "omniComboBox_VideoVerstaerkung";
            this.omniComboBox_VideoVerstaerkung.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_VideoVerstaerkung.TabIndex = 74;
            this.omniComboBox_VideoVerstaerkung.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_EingangAusgang3
            // 
            this.omniCheckBox_EingangAusgang3.AutoEllipsis = true;
            this.omniCheckBox_EingangAusgang3.DefaultText = "eingang_ausgang_3";
            this.omniCheckBox_EingangAusgang3.Enabled = false;
            this.omniCheckBox_EingangAusgang3.Location = new System.Drawing.Point(255, 140);
            this.omniCheckBox_EingangAusgang3.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_EingangAusgang3.Name = "omniCheckBox_EingangAusgang3";
            this.omniCheckBox_EingangAusgang3.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_EingangAusgang3.TabIndex = 67;
            this.omniCheckBox_EingangAusgang3.Text = "Eingang/Ausgang 3";
            this.omniCheckBox_EingangAusgang3.UseVisualStyleBackColor = true;
            this.omniCheckBox_EingangAusgang3.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_EingangAusgang3
            // 
            this.omniComboBox_EingangAusgang3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_EingangAusgang3.DropDownWidth = 121;
            this.omniComboBox_EingangAusgang3.Enabled = false;
            this.omniComboBox_EingangAusgang3.FormattingEnabled = true;
            this.omniComboBox_EingangAusgang3.Location = new System.Drawing.Point(391, 138);
            this.omniComboBox_EingangAusgang3.Name = "omniComboBox_EingangAusgang3";
            this.omniComboBox_EingangAusgang3.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_EingangAusgang3.TabIndex = 68;
            this.omniComboBox_EingangAusgang3.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Periode
            // 
            this.omniCheckBox_Periode.AutoEllipsis = true;
            this.omniCheckBox_Periode.DefaultText = "periode_ms";
            this.omniCheckBox_Periode.Enabled = false;
            this.omniCheckBox_Periode.Location = new System.Drawing.Point(18, 167);
            this.omniCheckBox_Periode.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Periode.Name = "omniCheckBox_Periode";
            this.omniCheckBox_Periode.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Periode.TabIndex = 75;
            this.omniCheckBox_Periode.Text = "Periode [ms]";
            this.omniCheckBox_Periode.UseVisualStyleBackColor = true;
            this.omniCheckBox_Periode.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniNumericUpDown_Period
            // 
            this.omniNumericUpDown_Period.Location = new System.Drawing.Point(154, 165);
            this.omniNumericUpDown_Period.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.omniNumericUpDown_Period.Name = "omniNumericUpDown_Period";
            this.omniNumericUpDown_Period.Size = new System.Drawing.Size(80, 20);
            this.omniNumericUpDown_Period.TabIndex = 80;
            this.omniNumericUpDown_Period.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.omniNumericUpDown_Period.ValueChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Ausgang4
            // 
            this.omniCheckBox_Ausgang4.AutoEllipsis = true;
            this.omniCheckBox_Ausgang4.DefaultText = "ausgang_4";
            this.omniCheckBox_Ausgang4.Enabled = false;
            this.omniCheckBox_Ausgang4.Location = new System.Drawing.Point(255, 167);
            this.omniCheckBox_Ausgang4.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Ausgang4.Name = "omniCheckBox_Ausgang4";
            this.omniCheckBox_Ausgang4.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Ausgang4.TabIndex = 69;
            this.omniCheckBox_Ausgang4.Text = "Ausgang 4";
            this.omniCheckBox_Ausgang4.UseVisualStyleBackColor = true;
            this.omniCheckBox_Ausgang4.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Ausgang4
            // 
            this.omniComboBox_Ausgang4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Ausgang4.DropDownWidth = 121;
            this.omniComboBox_Ausgang4.Enabled = false;
            this.omniComboBox_Ausgang4.FormattingEnabled = true;
            this.omniComboBox_Ausgang4.Location = new System.Drawing.Point(391, 165);
            this.omniComboBox_Ausgang4.Name = "omniComboBox_Ausgang4";
            this.omniComboBox_Ausgang4.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Ausgang4.TabIndex = 70;
            this.omniComboBox_Ausgang4.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Grauwertbereich
            // 
            this.omniCheckBox_Grauwertbereich.AutoEllipsis = true;
            this.omniCheckBox_Grauwertbereich.DefaultText = "grauwertbereich";
            this.omniCheckBox_Grauwertbereich.Enabled = false;
            this.omniCheckBox_Grauwertbereich.Location = new System.Drawing.Point(18, 194);
            this.omniCheckBox_Grauwertbereich.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Grauwertbereich.Name = "omniCheckBox_Grauwertbereich";
            this.omniCheckBox_Grauwertbereich.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Grauwertbereich.TabIndex = 76;
            this.omniCheckBox_Grauwertbereich.Text = "Grauwertbereich";
            this.omniCheckBox_Grauwertbereich.UseVisualStyleBackColor = true;
            this.omniCheckBox_Grauwertbereich.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Grauwertbereich
            // 
            this.omniComboBox_Grauwertbereich.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Grauwertbereich.DropDownWidth = 121;
            this.omniComboBox_Grauwertbereich.Enabled = false;
            this.omniComboBox_Grauwertbereich.FormattingEnabled = true;
            this.omniComboBox_Grauwertbereich.Location = new System.Drawing.Point(154, 192);
            this.omniComboBox_Grauwertbereich.Name = "omniComboBox_Grauwertbereich";
            this.omniComboBox_Grauwertbereich.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Grauwertbereich.TabIndex = 77;
            this.omniComboBox_Grauwertbereich.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniCheckBox_Orientierung
            // 
            this.omniCheckBox_Orientierung.AutoEllipsis = true;
            this.omniCheckBox_Orientierung.DefaultText = "orientierung";
            this.omniCheckBox_Orientierung.Enabled = false;
            this.omniCheckBox_Orientierung.Location = new System.Drawing.Point(255, 194);
            this.omniCheckBox_Orientierung.Margin = new System.Windows.Forms.Padding(18, 5, 3, 3);
            this.omniCheckBox_Orientierung.Name = "omniCheckBox_Orientierung";
            this.omniCheckBox_Orientierung.Size = new System.Drawing.Size(130, 17);
            this.omniCheckBox_Orientierung.TabIndex = 78;
            this.omniCheckBox_Orientierung.Text = "Orientierung";
            this.omniCheckBox_Orientierung.UseVisualStyleBackColor = true;
            this.omniCheckBox_Orientierung.Click += new System.EventHandler(this.omniCheckBox_Rs485Adresse_Click);
            // 
            // omniComboBox_Orientierung
            // 
            this.omniComboBox_Orientierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.omniComboBox_Orientierung.DropDownWidth = 121;
            this.omniComboBox_Orientierung.Enabled = false;
            this.omniComboBox_Orientierung.FormattingEnabled = true;
            this.omniComboBox_Orientierung.Location = new System.Drawing.Point(391, 192);
            this.omniComboBox_Orientierung.Name = "omniComboBox_Orientierung";
            this.omniComboBox_Orientierung.Size = new System.Drawing.Size(80, 21);
            this.omniComboBox_Orientierung.TabIndex = 79;
            this.omniComboBox_Orientierung.SelectionChangeCommitted += new System.EventHandler(this.omniComboBox_Rs485Adresse_SelectionChangeCommitted);
            // 
            // omniRadioButton_ConfigureB
            // 
            this.omniRadioButton_ConfigureB.AutoSize = true;
            this.omniRadioButton_ConfigureB.DefaultText = "sensor_konfigurieren";
            this.omniRadioButton_ConfigureB.Location = new System.Drawing.Point(3, 48);
            this.omniRadioButton_ConfigureB.Name = "omniRadioButton_ConfigureB";
            this.omniRadioButton_ConfigureB.Size = new System.Drawing.Size(122, 17);
            this.omniRadioButton_ConfigureB.TabIndex = 18;
            this.omniRadioButton_ConfigureB.Text = "Sensor konfigurieren";
            this.omniRadioButton_ConfigureB.UseVisualStyleBackColor = true;
            this.omniRadioButton_ConfigureB.Click += new System.EventHandler(this.omniRadioButton_DEFAULTS_Click);
            // 
            // omniRadioButton_DEFAULTS
            // 
            this.omniRadioButton_DEFAULTS.AutoSize = true;
            this.omniRadioButton_DEFAULTS.Checked = true;
            this.omniRadioButton_DEFAULTS.DefaultText = "sensor_zuruecksetzen";
            this.omniRadioButton_DEFAULTS.Location = new System.Drawing.Point(3, 23);
            this.omniRadioButton_DEFAULTS.Name = "omniRadioButton_DEFAULTS";
            this.omniRadioButton_DEFAULTS.Size = new System.Drawing.Size(124, 17);
            this.omniRadioButton_DEFAULTS.TabIndex = 17;
            this.omniRadioButton_DEFAULTS.TabStop = true;
            this.omniRadioButton_DEFAULTS.Text = "Sensor zurücksetzen";
            this.omniRadioButton_DEFAULTS.UseVisualStyleBackColor = true;
            this.omniRadioButton_DEFAULTS.Click += new System.EventHandler(this.omniRadioButton_DEFAULTS_Click);
            // 
            // ControlCodePcv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel9);
            this.Controls.Add(this.omniRadioButton_ConfigureB);
            this.Controls.Add(this.omniRadioButton_DEFAULTS);
            this.Name = "ControlCodePcv";
            this.Size = new System.Drawing.Size(486, 297);
            this.Load += new System.EventHandler(this.ControlCodePcv_Load);
            this.flowLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.omniNumericUpDown_Period)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The constructor's reset loop sets index 0 only on combo boxes placed in this panel.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        /// <summary>
        /// The handlers reach these controls through the dictionaries, which hold the same
        /// references under PcvCommand keys.
        /// </summary>
        protected OmniCheckBox omniCheckBox_Rs485Adresse;
        protected OmniComboBox omniComboBox_Rs485Adresse;
        protected OmniCheckBox omniCheckBox_Aufloesung;
        protected OmniComboBox omniComboBox_Aufloesung;
        protected OmniCheckBox omniCheckBox_trigger;
        protected OmniComboBox omniComboBox_Trigger;
        protected OmniCheckBox omniCheckBox_Baudrate;
        protected OmniComboBox omniComboBox_Baudrate;
        protected OmniCheckBox omniCheckBox_BreiteCodeband;
        protected OmniComboBox omniComboBox_BreiteCodeband;
        protected OmniCheckBox omniCheckBox_Rs485Suffix;
        protected OmniComboBox omniComboBox_Rs485Suffix;
        protected OmniCheckBox omniCheckBox_GrauBinaer;
        protected OmniComboBox omniComboBox_GrauBinaer;
        protected OmniCheckBox omniCheckBox_Eingang1;
        protected OmniComboBox omniComboBox_Eingang1;
        protected OmniCheckBox omniCheckBox_Blitzzeit;
        protected OmniComboBox omniComboBox_Blitzzeit;
        protected OmniCheckBox omniCheckBox_EingangAusgang2;
        protected OmniComboBox omniComboBox_EingangAusgang2;
        protected OmniCheckBox omniCheckBox_VideoGain;
        protected OmniComboBox omniComboBox_VideoVerstaerkung;
        protected OmniCheckBox omniCheckBox_EingangAusgang3;
        protected OmniComboBox omniComboBox_EingangAusgang3;
        protected OmniCheckBox omniCheckBox_Periode;
        /// <summary>
        /// The designer sets both Minimum and the starting Value to 1, so before any user change
        /// the period shows 1.
        /// </summary>
        protected OmniNumericUpDown omniNumericUpDown_Period;
        protected OmniCheckBox omniCheckBox_Ausgang4;
        protected OmniComboBox omniComboBox_Ausgang4;
        protected OmniCheckBox omniCheckBox_Grauwertbereich;
        protected OmniComboBox omniComboBox_Grauwertbereich;
        protected OmniCheckBox omniCheckBox_Orientierung;
        protected OmniComboBox omniComboBox_Orientierung;
        protected OmniRadioButton omniRadioButton_ConfigureB;
        /// <summary>
        /// Checked is set in the designer, so a new control starts in defaults mode until Load
        /// restores the saved choice.
        /// </summary>
        protected OmniRadioButton omniRadioButton_DEFAULTS;
        #endregion

        #region classes

        /// <summary>
        /// special pcv sensor commands
        /// </summary>
        protected sealed class PcvCommand : Command
        {
            /// <summary>
            /// The private constructor limits the commands to the instances below. Their ToString
            /// is persisted and compared on load, serves as the sensorConfig key and, for LOADCUST,
            /// is written into the code. Changing what an instance yields there breaks previously
            /// saved settings.
            /// </summary>
            private PcvCommand(string value) : base(value)
            {
            }

            /// <summary>
            /// This name is the fallback mode in Load and the payload sent in defaults mode.
            /// </summary>
            public static readonly PcvCommand LOADCUST = new PcvCommand("LOADCUST");
            /// <summary>
            /// This name is stored as the saved mode but never sent; configure mode sends the
            /// packed hex block instead.
            /// </summary>
            public static readonly PcvCommand CONFIGURE_DEVICE = new PcvCommand("CONFIGURE_DEVICE");
            /// <summary>
            /// This instance and the fifteen after it name the parameters, and their strings are
            /// the keys that calculateSensorConfigString reads from sensorConfig.
            /// </summary>
            public static readonly PcvCommand RS_485_ADDRESS = new PcvCommand("RS_485_ADDRESS");
            public static readonly PcvCommand RESOLUTION = new PcvCommand("RESOLUTION");
            public static readonly PcvCommand TRIGGER = new PcvCommand("TRIGGER");
            public static readonly PcvCommand BAUDRATE = new PcvCommand("BAUDRATE");
            public static readonly PcvCommand CODEBAND_WIDTH = new PcvCommand("CODEBAND_WIDTH");
            public static readonly PcvCommand RS_485_TERMINATION = new PcvCommand("RS_485_TERMINATION");
            public static readonly PcvCommand GRAY = new PcvCommand("GRAY");
            public static readonly PcvCommand INPUT_1 = new PcvCommand("INPUT_1");
            public static readonly PcvCommand IO_2 = new PcvCommand("IO_2");
            public static readonly PcvCommand IO_3 = new PcvCommand("IO_3");
            public static readonly PcvCommand OUTPUT_4 = new PcvCommand("OUTPUT_4");
            public static readonly PcvCommand FLASH_TIME = new PcvCommand("FLASH_TIME");
            public static readonly PcvCommand VIDEO_GAIN = new PcvCommand("VIDEO_GAIN");
            /// <summary>
            /// PERIOD is the one parameter paired with the numeric up-down rather than a combo box.
            /// </summary>
            public static readonly PcvCommand PERIOD = new PcvCommand("PERIOD");
            public static readonly PcvCommand GRAY_THRESHOLD = new PcvCommand("GRAY_THRESHOLD");
            public static readonly PcvCommand ORIENTATION = new PcvCommand("ORIENTATION");
        }
        #endregion
    }
}
