/*
 * Loads and saves sensor parameter files in three formats (config `_pfc`, single parameter set
 * `_pfs`, complete parameter set `_pfa`), all through `_vsxFactory` cast to `PFVsxFactoryVC`. It
 * also handles the menu toggles whose state is stored in `VCSettings`, log message requests,
 * loading and storing settings on the sensor, and relaunching another executable. The file dialogs
 * and the save helpers share `_checkFilename` and `CurrentFilePath`. The save click handler must
 * set `_checkFilename` before it calls `saveJobFile`, `saveParameterSet` or
 * `saveCompleteParameterSet`, because those helpers read the target path only from that field.
 * `_extendedMultiprofile` decides whether the parameter set formats are offered, and
 * `_multiProfileMng.SelectedIndex` chooses the profile for single set loads and saves.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using LORVINOR.Foundation.Protocol.Xml;
using Vsx = LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.VsxFactory;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using System.Xml;
using LORVINOR.Foundation.Common;
using FormFirmwareupdatePxV = LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Types;


#endregion

namespace LORVINOR.Products.VcConfig
{
    public partial class MainForm : Form
    {
        #region private

        /// <summary>
        /// Every sensor operation in this file goes through this factory, and most calls cast it to
        /// `PFVsxFactoryVC`, so it must hold an instance of that type.
        /// </summary>
        private PFVsxFactory _vsxFactory;
        const int _COMMUNICATION_DATA_BUFFER_SIZE = 100;
        int _communicationCounter;
        FormNamingControlCode _namingControlCode = null;
        FormFirmwareupdatePxV.WizardFirmwareUpdate _wizardFirmwareUpdate = null;
        FormPasswordInput _passwordInput = null;
        StatusBar _statusbarMng;
        MultiprofilManager _multiProfileMng;
        FormErrorLogOutput _errorLogOutput;
        FormLogMessageFilter _formLogMessageFilter;
        /// <summary>
        /// Window style index and disabled style bit, meant to be used with the `GetWindowLong` and
        /// `SetWindowLong` imports below to read and change a window's enabled state.
        /// </summary>
        const int GWL_STYLE = -16;
        const int WS_DISABLED = 0x08000000;
        System.Windows.Forms.FormWindowState ws;
        bool _PCV_FIRMWARE_SPECIAL = false;

        int _selectedTab;
        int _selectedSubtab;
        bool _extendedMultiprofile;
        bool windowInitialized;
        System.Xml.XmlNode _currentSingleDataNode;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        #endregion

        #region Private functions
        /// <summary>
        /// Parameterset laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniButton_Laden_Click(object sender, EventArgs e)
        {
            // Splitting on '_' gives the base type used as a second accepted extension: a type
            // "X_Y" gives `sType2` "X". If there is no underscore, `sType2` equals `sType`.
            string sType = ((PFVsxFactory)(_vsxFactory as PFVsxFactoryVC)).SensorType;
            string[] splittedSensor = sType.Split('_');
            string sType2 = splittedSensor[0];

            // When no sensor is connected, any `*_pfc` file is offered whatever its type. When
            // connected, the filter is narrowed to the current type or its base type, and only
            // extended multiprofile mode adds the `_pfs` and `_pfa` entries.
            if (_vsxFactory.Connected == false)
            {
                openFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*.*_pfc)|*.*_pfc";
            }
            else if (_extendedMultiprofile == true)
            {
                openFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*." + sType + "_pfc)|*." + sType + "_pfc;*." + sType2 + "_pfc" + "|Dordevel+Quadalio Parameter Set (*." + sType + "_pfs)|*." + sType + "_pfs;*." + sType2 + "_pfs" + "|Dordevel+Quadalio Complete Parameter Set (*." + sType + "_pfa)|*." + sType + "_pfa;*." + sType2 + "_pfa";
            }
            else if (label_Sensortyp.Text != sType)
            {
                openFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*." + sType + "_pfc)|*." + sType + "_pfc;*." + sType2 + "_pfc";
            }
            else
            {
                // Reached when the label already shows `sType`, so only the exact type's extension
                // is accepted, not the base type.
                openFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*." + label_Sensortyp.Text + "_pfc)|*." + label_Sensortyp.Text + "_pfc";
            }
            openFileDialog_Checks.InitialDirectory = this.CurrentFilePath;
            openFileDialog_Checks.FileName = String.Empty;               // kein Name mehr vorbelegen

            if (this.openFileDialog_Checks.ShowDialog(this) == DialogResult.OK)
            {
                this.CurrentFilePath = Path.GetDirectoryName(openFileDialog_Checks.FileName);
                _checkFilename = openFileDialog_Checks.FileName;
                // `FilterIndex` is 1-based and follows the order of entries in the filter string.
                // Cases 2 and 3 can only be chosen when the extended multiprofile filter with
                // three entries was set.
                switch (openFileDialog_Checks.FilterIndex)
                {
                    case 1:
                        _vsxFactory.SetAllParameters(openFileDialog_Checks.FileName);
                        if (_vsxFactory.Connected == true)
                            _statusbarMng.showStatusBar(StatusDataType.StatusVsxLoad);
                        break;
                    case 2:
                        // Loads the file into the currently selected profile only. Sensor settings
                        // are reloaded just when this call reports success.
                        if (((PFVsxFactoryVC)_vsxFactory).SetMultiprofileSet(openFileDialog_Checks.FileName, _multiProfileMng.SelectedIndex, false) == true)
                        {
                            _statusbarMng.showStatusBar(StatusDataType.StatusVsxParameterset, false, _multiProfileMng.SelectedIndex);
                            _vsxFactory.LoadSensorSettings();
                            _statusbarMng.showStatusBar(StatusDataType.StatusReady);
                        }
                        break;
                    case 3:
                        // Profile IDs run from 1 to 32. The loop stops at the first profile that
                        // fails to load, yet the settings are still reloaded once afterwards for
                        // whatever was loaded.
                        for (int profileID = 1; profileID < 33; profileID++)
                        {
                            if (((PFVsxFactoryVC)_vsxFactory).SetMultiprofileSet(openFileDialog_Checks.FileName, profileID + 0, true) == false)
                            {
                                break;
                            }
                            _statusbarMng.showStatusBar(StatusDataType.StatusVsxParameterset, false, profileID);
                        }
                        _vsxFactory.LoadSensorSettings();
                        _statusbarMng.showStatusBar(StatusDataType.StatusReady);
                        break;
                }
                ((PFVsxFactory)(_vsxFactory as PFVsxFactoryVC)).GetAllParametersFromSensor();
            }
        }
        /// <summary>
        /// request a vsx-data
        /// </summary>
        void _multiProfileMng_VSXDataRequest(object sender, VSXData e)
        {
            ((PFVsxFactoryVC)_vsxFactory).GetSpecificSingleParameter(e.ConfigVersion, e.ConfigID, e.ParameterID);
            // Resets the status bar once the single parameter request has been issued.
            _statusbarMng.showStatusBar(StatusDataType.StatusReady);
        }

        /// <summary>
        /// send a vsx-data
        /// </summary>
        void _multiProfileMng_VSXDataSend(object sender, VSXData e)
        {
            ((PFVsxFactoryVC)_vsxFactory).setSingleData(e.SettingVersion.ToString(), e.ConfigVersion.ToString(), e.ConfigID, e.ParameterID, e.Value);
        }

        /// <summary>
        /// Parameterset speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniButton_Speichern_Click(object sender, EventArgs e)
        {
            string sType = ((PFVsxFactory)(_vsxFactory as PFVsxFactoryVC)).SensorType;

            // For these sensor families, the job name stored in parameter 0x050001 of the General
            // config is proposed as the file name. If it cannot be read, the name is left empty.
            if (TheSensor.Instance.Sensortype.StartsWith("PCV") || TheSensor.Instance.Sensortype.StartsWith("PXV") || TheSensor.Instance.Sensortype.StartsWith("PGV"))
            {
                String _nameOfJob;
                if (getSingleParameter(1, "General", "0x050001", out _nameOfJob))
                {
                    saveFileDialog_Checks.FileName = _nameOfJob;
                }
                else
                {
                    saveFileDialog_Checks.FileName = string.Empty;
                }
            }
            else
            {
                saveFileDialog_Checks.FileName = string.Empty;
            }

            // In extended multiprofile mode, the selected profile's name replaces any job name
            // proposed above.
            if (_extendedMultiprofile)
            {
                saveFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*." + sType + "_pfc)|*." + sType + "_pfc" + "|Dordevel+Quadalio Parameter Set (*." + sType + "_pfs)|*." + sType + "_pfs" + "|Dordevel+Quadalio Complete Parameter Set (*." + sType + "_pfa)|*." + sType + "_pfa";
                saveFileDialog_Checks.FileName = _multiProfileMng.SelectedName;
            }
            else if (label_Sensortyp.Text != sType)
            {
                saveFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*." + sType + "_pfc)|*." + sType + "_pfc";
            }
            else
            {
                saveFileDialog_Checks.Filter = "Dordevel+Quadalio Config Files (*." + label_Sensortyp.Text + "_pfc)|*." + label_Sensortyp.Text + "_pfc";
            }
            saveFileDialog_Checks.InitialDirectory = this.CurrentFilePath;

            if (this.saveFileDialog_Checks.ShowDialog(this) == DialogResult.OK)
            {
                this.CurrentFilePath = Path.GetDirectoryName(saveFileDialog_Checks.FileName);

                _checkFilename = saveFileDialog_Checks.FileName;
                switch (saveFileDialog_Checks.FilterIndex)
                {
                    case 1:
                        // The type extension is appended unless the chosen name already ends in
                        // the extension for `sType` or for the label's type. For example, "job"
                        // becomes "job.<sType>_pfc". Because `GetExtension` takes only the text
                        // after the last dot, "job.txt" becomes "job.txt.<sType>_pfc".
                        if (Path.GetExtension(this._checkFilename) != ("." + sType + "_pfc") && Path.GetExtension(this._checkFilename) != ("." + label_Sensortyp.Text + "_pfc"))
                        {
                            _checkFilename += "." + sType + "_pfc";
                        }
                        saveJobFile();
                        break;
                    case 2:
                        if (Path.GetExtension(this._checkFilename) != ("." + sType + "_pfs") && Path.GetExtension(this._checkFilename) != ("." + label_Sensortyp.Text + "_pfs"))
                        {
                            _checkFilename += "." + sType + "_pfs";
                        }
                        // Saves only the profile selected in the multiprofile manager. The cast to
                        // `Byte` assumes the index fits in 0 to 255.
                        this.saveParameterSet((Byte)_multiProfileMng.SelectedIndex);
                        break;
                    case 3:
                        if (Path.GetExtension(this._checkFilename) != ("." + sType + "_pfa") && Path.GetExtension(this._checkFilename) != ("." + label_Sensortyp.Text + "_pfa"))
                        {
                            _checkFilename += "." + sType + "_pfa";
                        }
                        this.saveCompleteParameterSet();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the job configuration to `_checkFilename`. When connected, the factory saves its
        /// settings limited by the current user level. When offline, the XML is built from the tab
        /// control structure instead.
        /// </summary>
        private void saveJobFile()
        {
            if (_vsxFactory.Connected == true)
            {
                ((PFVsxFactoryVC)_vsxFactory).SaveSettingsRestrictedToFile(_checkFilename, Foundation.Common.User.Instance.Level);
                _statusbarMng.showStatusBar(StatusDataType.StatusVsxSave);
            }
            else
            {
                XmlParser Parser = new XmlParser();
                XmlDocument tempDocument = new XmlDocument();
                Parser.SaveSettings(tempDocument, TabControlFactory.StructureList, TabControlFactory.SettingsElement);
                XmlNode main = tempDocument.DocumentElement;
                // The sensor identity attributes are added only when the document's first child
                // element is the SENSOR element. Otherwise the document is saved unchanged.
                if (
                    main != null &&
                    main.FirstChild != null &&
                    main.FirstChild.Name == Vsx.Elements.SENSOR.ToString()
                )
                {
                    XmlElement sensorNode = main.FirstChild as XmlElement;
                    sensorNode.SetAttribute(Vsx.Attributes.TYPE.ToString(), _vsxFactory.SensorType);
                    sensorNode.SetAttribute(Vsx.Attributes.EQUIPMENT_ID.ToString(), _vsxFactory.SensorName);
                    sensorNode.SetAttribute(Vsx.Attributes.VSX_VERSION.ToString(), _vsxFactory.SensorVsxVersion.ToString());
                    sensorNode.SetAttribute(Vsx.Attributes.FIRMWARE_VERSION.ToString(), (_vsxFactory as PFVsxFactoryVC).FirmwareVersion);

                    // The MAC address attribute is written only when the factory has a non-empty
                    // value, so offline files may lack it.
                    if ((_vsxFactory as PFVsxFactoryVC).MacAddress != string.Empty)
                    {
                        sensorNode.SetAttribute(Vsx.Attributes.MAC_ADDRESS.ToString(), (_vsxFactory as PFVsxFactoryVC).MacAddress);
                    }

                }

                ((PFVsxFactoryVC)_vsxFactory).SaveDocToFile(tempDocument, _checkFilename, Foundation.Common.User.Instance.Level);
            }
        }

        /// <summary>
        /// Saves one profile to `_checkFilename` first, then writes parameter 0xFB0001 on the
        /// sensor, and finally reports the saved profile in the status bar.
        /// </summary>
        private void saveParameterSet(Byte saveIndex)
        {
            ((PFVsxFactoryVC)_vsxFactory).SaveParametersetToFile(_checkFilename, saveIndex);
            // The value is the two bytes 0x01 and the profile index, Base64 encoded. For
            // `saveIndex` 3, the bytes 01 03 encode to "AQM=".
            String data = System.Convert.ToBase64String(new byte[] { 0x01, saveIndex });
            // 0xFB0001
            ((PFVsxFactoryVC)_vsxFactory).setSingleData("1", "1", LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.PARAMETERSET_GLOBAL.ToString(), "0xFB0001", data);
            _statusbarMng.showStatusBar(StatusDataType.StatusVsxSaveParaset, false, saveIndex);
        }

        /// <summary>
        /// Calls `saveParameterSet` for profile IDs 1 to 32 with the same `_checkFilename`. Each
        /// profile therefore also triggers its own 0xFB0001 write and status update, which makes 32
        /// in all. The loop bound 33 stays within `Byte` range, so the counter cannot overflow.
        /// </summary>
        private void saveCompleteParameterSet()
        {
            for (Byte profileID = 1; profileID < 33; profileID++)
            {
                saveParameterSet(profileID);
            }
        }

        private void omniToolStripMenuItem_Beenden_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void omniToolStripMenuItem_StandardschaltflaecheAnzeigen_Click(object sender, EventArgs e)
        {
            //If the button is checked -> show, if checkbox is unchecked -> hide
            if (omniToolStripMenuItem_StandardschaltflaecheAnzeigen.Checked)
            {
                // With `AutoSize` on, the panel grows to fit its buttons. When the option is off,
                // the panel is fixed at 75 pixels.
                this.panel_ButtonsStatic.AutoSize = true;
            }
            else
            {
                this.panel_ButtonsStatic.AutoSize = false;
                this.panel_ButtonsStatic.Height = 75;
            }
            // The checked state is stored and saved right away, so the choice persists across
            // sessions.
            VCSettings.Instance.MainShowDefaultButtons = omniToolStripMenuItem_StandardschaltflaecheAnzeigen.Checked;
            VCSettings.SaveParameters();
        }

        private void omniToolStripMenuItem_SensordatenAnzeigen_Click(object sender, EventArgs e)
        {
            //If the button is checked -> show, if checkbox is unchecked -> hide
            if (omniToolStripMenuItem_SensordatenAnzeigen.Checked)
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // `scaleFactor` is `DpiX` divided by 100, for example 0.96 at 96 DPI, and only
                    // scales the fixed 38.5 pixel part of the height.
                    float scaleFactor = g.DpiX / 100;

                    int count = 0;

                    //Show Mac-address when not connected via LAN
                    omniLabel_Sensordata_MacAdresse.Visible = (TheSensor.Instance.CurrentProtocolType != TheSensor.ProtocolType.Lan);
                    label_MacAdresse.Visible = (TheSensor.Instance.CurrentProtocolType != TheSensor.ProtocolType.Lan);

                    // Over LAN the two MAC rows are hidden, so four rows are counted instead of
                    // six.
                    if (TheSensor.Instance.CurrentProtocolType == TheSensor.ProtocolType.Lan)
                    {
                        count = 4;
                    }
                    else
                    {
                        count = 6;
                    }

                    // Row height is (label height + 5) × rows + (int)(38.5 × scale). With a 13
                    // pixel label at 96 DPI this gives 18 × 4 + 36 = 108 over LAN and 18 × 6 + 36
                    // = 144 otherwise.
                    tableLayoutPanel_Main.RowStyles[tableLayoutPanel_Main.GetRow(panel_Sensordaten)].Height = ((omniLabel_Sensortyp.Height + 5) * count + (int)(38.5 * scaleFactor));
                }
            }
            else
            {
                // Setting the row to height 0 collapses the sensor data panel without removing it
                // from the layout.
                tableLayoutPanel_Main.RowStyles[tableLayoutPanel_Main.GetRow(panel_Sensordaten)].Height = 0;
            }
            VCSettings.Instance.MainShowSensorData = omniToolStripMenuItem_SensordatenAnzeigen.Checked;
            VCSettings.SaveParameters();
        }

        private void omniToolStripMenuItem_LogMeldungenAnzeigen_Click(object sender, EventArgs e)
        {
            // Sensors with VSX version 1 or higher are simply asked for their log messages. Older
            // versions first show the filter dialog and send the chosen value only when the user
            // confirms with OK.
            if (_vsxFactory.SensorVsxVersion >= 1f)
            {
                ((PFVsxFactoryVC)_vsxFactory).sendGetLogMessage();
            }
            else
            {
                if (_formLogMessageFilter.ShowDialog(this) == DialogResult.OK)
                {
                    ((PFVsxFactoryVC)_vsxFactory).sendLogMessageValue(_formLogMessageFilter.MessageValue);
                }
            }
        }

        /// <summary>
        /// Load Settings from Sensor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniButton_EinstellungenLaden_Click(object sender, EventArgs e)
        {
            _vsxFactory.LoadSensorSettings();
            _statusbarMng.showStatusBar(StatusDataType.StatusReady);
        }

        /// <summary>
        /// Settings to Sensor senden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void omniButton_EinstellungenSpeichern_Click(object sender, EventArgs e)
        {
            _vsxFactory.SaveSensorSettings();
            _statusbarMng.showStatusBar(StatusDataType.StatusVsxSave);
        }

        private void omniButton_ParameterKommandos_Click(object sender, EventArgs e)
        {
            // The menu opens relative to the button, at its `Right` value as x and 0 as y.
            this.omniContextMenuStrip_ParameterKommandos.Show(omniButton_ParameterKommandos, omniButton_ParameterKommandos.Right, 0);
        }

        private void omniButton_NeuerJob_Click(object sender, EventArgs e)
        {
            // The form's result is set to Retry before the launch is attempted. It stays Retry
            // whether or not the process starts.
            DialogResult = System.Windows.Forms.DialogResult.Retry;

            try
            {
                System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo();
                // The executable is looked up in the parent directory of the application's startup
                // path.
                procStartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "..", "Vision Configurator.exe");

                using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
                {
                    proc.StartInfo = procStartInfo;
                    try
                    {
                        // A failure to start the process is reported with a translated message
                        // box. The outer catch only handles errors raised while preparing or
                        // disposing the process.
                        proc.Start();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBoxExManager.Show(this, String.Format(Language.getTranslation("fehler_beim_ausfuehren_der_datei"), ex.Message),
                            "Vision Configurator",
                            MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Restart: " + ex.Message);
            }

            // The form is closed in every case, including after a failed launch.
            this.Close();
        }
        #endregion
    }
}
