/*
 * Menu, toolbar and context-menu handlers of the main form that turn user clicks into sensor
 * commands, firmware updates, image file operations, error-log display and user administration.
 * Most sensor actions go through the shared _vsxFactory, cast to PFVsxFactoryVC for the
 * setSingleData calls that send one named Toolbar parameter and a value. Parameter reloads are
 * followed by a status-bar message from _statusbarMng. Image handlers all work on the
 * PictureResultViewControl registered as "ResultView" in _omniTabControl_Results, and the Save and
 * Clipboard menu items are enabled only while that control holds an image. Settings changed here,
 * such as language, image folder and graphic display, are written to VCSettings.Instance.
 */
namespace LORVINOR.Products.VcConfig
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text;
    using PF.Types;
    using LORVINOR.Types;
    using LORVINOR.Foundation.Common;
    using LORVINOR.Foundation.Common.Configuration;
    using LORVINOR.Foundation.Controls.Xml;
    using LORVINOR.Foundation.Protocol;
    using LORVINOR.Foundation.Protocol.Xml.Vsx;
    using LORVINOR.Foundation.Protocol.Xml.N;
    using LORVINOR.Foundation.Localization;
    using LORVINOR.Foundation.UI;
    using LORVINOR.Foundation.UI.ToolboxControls;
    using LORVINOR.Foundation.UI.Forms;
    using LORVINOR.Foundation.VsxFactory;
    using System.Diagnostics;
    using System.Globalization;
    using System.Xml;
    using LORVINOR.Foundation.UI.Auxiliary;
    using LORVINOR.Foundation.VsxFactory.VsxControls;
    using LORVINOR.Foundation.UI.Forms.FormFirmwareupdatePxV;
    using LORVINOR.Products.VcConfig.Auxiliary;

    public partial class MainForm : Form
    {
        #region omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click

        /// <summary>
        /// Sends the clicked item's Tag to the sensor as the value of a Toolbar parameter. It then
        /// maps that Tag, read as a number, to a status message, and for some codes reloads all
        /// parameters first. For example, Tag "33" sends "33", reloads, and shows
        /// OperationConditionallyOK, while Tag "17" only shows ParameterIndexRW.
        /// </summary>
        private void omniToolStripMenuItem_AlleParameterSaetzeSpeichern_Click(object sender, EventArgs e)
        {
            int commandCode = -1;
            // A Tag that does not parse leaves commandCode at 0, which falls into the success branch.
            // Values outside the listed cases do nothing after the write.
            Int32.TryParse((sender as OmniToolStripMenuItem).Tag.ToString(), out commandCode);
            (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "0xF30001", (sender as OmniToolStripMenuItem).Tag.ToString());

            // Codes 0 to 2 and 32 to 34 both reload all parameters from the sensor and differ only
            // in the status shown. Codes 16 to 18 and 255 show the ParameterIndexRW status without
            // reloading.
            switch (commandCode)
            {
                case 0:
                case 1:
                case 2:
                    _vsxFactory.GetAllParametersFromSensor();
                    _statusbarMng.showStatusBar(StatusDataType.OperationOK, false);
                    break;
                case 16:
                case 17:
                case 18:
                case 255:
                    _statusbarMng.showStatusBar(StatusDataType.ParameterIndexRW, false);
                    break;
                case 32:
                case 33:
                case 34:
                    _vsxFactory.GetAllParametersFromSensor();
                    _statusbarMng.showStatusBar(StatusDataType.OperationConditionallyOK, false);
                    break;
            }
        }

        #endregion

        #region omniButton_Reset_Click

        private void omniButton_Reset_Click(object sender, EventArgs e)
        {
            // The sensor is reset only when the user answers Yes. Any other dialog result leaves
            // it unchanged.
            if (MessageBoxExManager.Show(this, Language.getTranslation("sind_sie_sicher_dass_sie_den_sensor_auf_die_standardeinstellungen_zuruecksetzen_moechten_simple"), Language.getTranslation("frage"), MessageBoxExButtons.YesNo, MessageBoxExIcon.Question) == DialogResult.Yes)
            {
                _vsxFactory.ResetSensor();
            }
        }

        #endregion

        #region languageMenuItem_Click

        /// <summary>
        /// Switches the UI culture to the culture name stored in the clicked item's Tag. It then
        /// relabels and rechecks every language item and applies the translation to the status
        /// labels. A Tag that is not a valid culture name makes the CultureInfo constructor throw,
        /// and nothing in this handler catches that.
        /// </summary>
        private void languageMenuItem_Click(object sender, EventArgs e)
        {
            // The thread culture is set before the loop, so the culture name read back later for
            // Language.changeLanguage is the one just chosen.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((sender as OmniToolStripMenuItem).Tag.ToString());

            CultureInfo ci;


            foreach (OmniToolStripMenuItem mitem in omniToolStripMenuItem_Sprache.DropDownItems)
            {
                ci = new CultureInfo(mitem.Tag.ToString());
                mitem.DefaultText = ci.DisplayName;
                // Exactly the clicked item ends up checked, because each item is compared with the
                // sender.
                mitem.Checked = sender.Equals(mitem);
                if (mitem.Checked)
                {
                    // A failure to save the chosen language is swallowed. The language still
                    // changes for this session but may not be remembered.
                    try
                    {
                        VCSettings.Instance.MainUserLanguage = mitem.Tag.ToString();
                        VCSettings.SaveParameters();
                    }
                    catch { }
                }
            }

            // Übersetzung ändern
            Language.changeLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            // The status texts are rebuilt after changeLanguage so that they use the new
            // translation.
            toolStripStatusLabel_Verbunden.Text = Language.getTranslation("benutzer") + ": " + User.Instance.UserName + " (" + User.Instance.Role + ") - " + Language.getTranslation("verbunden");
            toolStripStatusLabel1.Text = Language.getTranslation("bereit");
        }

        #endregion

        #region omniToolStripMenuItem_Firmwareupdate_Click

        /// <summary>
        /// Starts a firmware update in one of two ways. Sensor types beginning with PCV, PGV or PXV
        /// open the update wizard. Every other type lets the user pick a file whose extension
        /// depends on the menu item clicked, then sends it through the factory.
        /// </summary>
        private void omniToolStripMenuItem_Firmwareupdate_Click(object sender, EventArgs e)
        {
            string sensorType = (_vsxFactory as PFVsxFactoryVC).SensorType;

            // PCV
            if (sensorType.StartsWith("PCV") || sensorType.StartsWith("PGV") || sensorType.StartsWith("PXV"))
            {
                // The expected password is set on the shared input dialog before it may be shown.
                // Users in the PF or OEM role skip the dialog entirely, because the || chain stops
                // before ShowDialog.
                _passwordInput.DesiredPw = "fwUpdate";
                if (User.Instance.IsInRole(UserLevel.PF.ToString()) || User.Instance.IsInRole(UserLevel.OEM.ToString()) || _passwordInput.ShowDialog(this) == DialogResult.OK)
                {
                    // The wizard is told whether the connection is Ethernet, USB VCP, USB or
                    // RS-485. Any other connection type, including none, yields false.
                    bool naviFw = TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet || TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.UsbVCP || TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb || TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Rs485;
                    // A new wizard is created on each click, and its button, close and resize
                    // events are wired to this form before it is shown without blocking.
                    _wizardFirmwareUpdate = new WizardFirmwareUpdate(naviFw);
                    _wizardFirmwareUpdate.WizardButtonClickedEvent += new WizardButtonClickedHandler(Wfu_WizardButtonClickedEvent);
                    _wizardFirmwareUpdate.FormClosed += new FormClosedEventHandler(_wizardFirmwareUpdate_FormClosed);
                    _wizardFirmwareUpdate.SizeChanged += new EventHandler(_wizardFirmwareUpdate_SizeChanged);
                    _wizardFirmwareUpdate.StartPosition = FormStartPosition.CenterParent;
                    _wizardFirmwareUpdate.Show();
                    // Called with false right after the non-modal wizard opens, so it runs while
                    // the wizard is still on screen.
                    SetNativeEnabled(false);
                }
            }
            else
            {
                // The dialog's filter is saved so it can be restored after this handler sets a
                // sensor-specific one. It is restored both at the end and on the invalid-name
                // return.
                string savedFilter = openFileDialog_Checks.Filter;
                if (sender.Equals(omniToolStripMenuItem_FirmwareupdateCommon))
                {
                    // With sensorType "ABC", the common update accepts names like
                    // "app.main.ABC_hex" through the pattern "*.*.ABC_hex". The DSP item uses
                    // "*.ABC_hex" and the main item uses "*.ABC_update".
                    openFileDialog_Checks.Filter = "Dordevel+Quadalio Firmware Files (*.*." + sensorType + "_hex)|*.*." + sensorType + "_hex";
                }
                else if (sender.Equals(omniToolStripMenuItem_FirmwareupdateDsp))
                {
                    openFileDialog_Checks.Filter = "Dordevel+Quadalio Firmware Files (*." + sensorType + "_hex)|*." + sensorType + "_hex";
                }
                else if (sender.Equals(omniToolStripMenuItem_Firmwareupdate))
                {
                    openFileDialog_Checks.Filter = "Dordevel+Quadalio Firmware Files (*." + sensorType + "_update)|*." + sensorType + "_update";
                }

                openFileDialog_Checks.InitialDirectory = CurrentFirmwarePath;
                openFileDialog_Checks.FileName = string.Empty;

                string filename = string.Empty;
                DialogResult dresult = DialogResult.OK;

                // In the special mode no file dialog is shown. firmwareUpdatePxv is given the
                // bundled hex file next to the executable, and the file name is then taken from
                // _firmwareFilename. If the call returns false, the handler leaves at once.
                if (_PCV_FIRMWARE_SPECIAL)
                {
                    if (!firmwareUpdatePxv(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\firmware\\333.hex")) return;
                    filename = _firmwareFilename;
                }
                else
                {
                    dresult = openFileDialog_Checks.ShowDialog(this);
                    filename = openFileDialog_Checks.FileName;
                }

                if (dresult == DialogResult.OK)
                {
                    // The chosen folder is remembered, so the next dialog opens in it.
                    CurrentFirmwarePath = Path.GetDirectoryName(filename);
                    if (sensorType.StartsWith("PCV") || sensorType.StartsWith("PGV") || sensorType.StartsWith("PXV"))
                    {
                        _vsxFactory.Disconnect();

                        if (!_vsxFactory.Connected)
                        {
                            (_vsxFactory as PFVsxFactoryVC).StartConnection();
                        }
                        return;
                    }
                    else
                    {
                        try
                        {
                            if (sender.Equals(omniToolStripMenuItem_FirmwareupdateDsp))
                            {
                                (_vsxFactory as PFVsxFactoryVC).sendFirmwareupdateDsp(filename);
                            }

                            else if (sender.Equals(omniToolStripMenuItem_FirmwareupdateCommon))
                            {
                                // The name is split on every dot, including dots in the folder
                                // path. It needs at least three parts, and the part before the
                                // extension may have at most eight characters. For example,
                                // "C:\fw\app.main.ABC_hex" gives "main" (4 characters) and is
                                // accepted, while "C:\fw\app.ABC_hex" gives only two parts and is
                                // rejected.
                                string[] nameParts = filename.Split('.');
                                if (nameParts.Length < 3 || nameParts[nameParts.Length - 2].Length > 8)
                                {
                                    MessageBoxExManager.Show(this, Language.getTranslation("ungueltiger_dateiname"), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                                    openFileDialog_Checks.Filter = savedFilter;
                                    return;
                                }
                                else
                                {
                                    (_vsxFactory as PFVsxFactoryVC).sendFirmwareupdateCommon(filename);
                                }

                            }
                            else if (sender.Equals(omniToolStripMenuItem_Firmwareupdate) || _PCV_FIRMWARE_SPECIAL)
                            {
                                _formFirmwareUpdate.Title = Language.getTranslation("firmware_update");

                                (_vsxFactory as PFVsxFactoryVC).sendFirmwareupdate(filename);
                            }

                            // When the main firmware version is 0.6 or later and the item is not
                            // the main-update one, only a status-bar message follows. Otherwise
                            // the progress form is shown with a busy line that warns against
                            // disconnecting.
                            if ((_vsxFactory as PFVsxFactoryVC).MainFirmwareVersion >= 0.6 && !sender.Equals(omniToolStripMenuItem_Firmwareupdate))
                            {
                                _statusbarMng.showStatusBar(StatusDataType.FirmwareUpdateDSP, false);
                            }
                            else
                            {
                                _formFirmwareUpdate.AddStatusLine("<STATUS Type=\"UPDATE_ALL\" State=\"BUSY\">Sending file to device... Please do not switch off or disconnect device.</STATUS>");
                                _formFirmwareUpdate.Show(this);
                            }
                        }
                        catch (Exception efu)
                        {
                            // Any exception from sending the file is shown to the user with its
                            // message inserted into the translated error text.
                            MessageBoxExManager.Show(this, String.Format(Language.getTranslation("fehler_beim_firmwareupdate"), efu.Message), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                        }
                    }
                }
                openFileDialog_Checks.Filter = savedFilter;
            }
        }

        #endregion

        #region omniToolStripMenuItem_SensorstatusAnzeigen_Click

        private void omniToolStripMenuItem_SensorstatusAnzeigen_Click(object sender, EventArgs e)
        {
            // The firmware-update form is reused here as a status window. Its title is changed
            // before it is shown, and the sensor state is requested afterwards.
            _formFirmwareUpdate.Title = Language.getTranslation("sensor_version");
            _formFirmwareUpdate.Show(this);
            (_vsxFactory as PFVsxFactoryVC).getSensorState();
        }

        #endregion

        #region omniToolStripMenuItem_MitSensorSynchronisieren_Click

        private void omniToolStripMenuItem_MitSensorSynchronisieren_Click(object sender, EventArgs e)
        {
            // The current tab and subtab indices are stored in fields before all parameters are
            // re-read from the sensor.
            _selectedTab = _omniTabControl_Checks.SelectedIndex;
            _selectedSubtab = _omniTabControl_Checks.SelectedSubtabIndex;
            _vsxFactory.GetAllParametersFromSensor();
            _statusbarMng.showStatusBar(StatusDataType.OperationOK, false);
        }

        #endregion

        #region omniToolStripMenuItem_Weissabgleich_Click

        /// <summary>
        /// Sends value "1" to the Whitebalance Toolbar parameter, with no confirmation or password.
        /// </summary>
        private void omniToolStripMenuItem_Weissabgleich_Click(object sender, EventArgs e)
        {
            (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "Whitebalance", "1");
        }

        #endregion

        #region omniToolStripMenuItem_LedCalibration_Click

        private void omniToolStripMenuItem_LedCalibration_Click(object sender, EventArgs e)
        {
            // Uses the same expected password as the delta-near handler. Only the OEM role skips
            // the prompt here; the PF role does not.
            _passwordInput.DesiredPw = "ledAdjust";
            if (User.Instance.IsInRole(UserLevel.OEM.ToString()) || _passwordInput.ShowDialog(this) == DialogResult.OK)
            {
                (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "DacValueDebug", "1");
            }
        }

        #endregion

        #region omniToolStripMenuItem_LedKalibrierungDpm_Click

        private void omniToolStripMenuItem_LedKalibrierungDpm_Click(object sender, EventArgs e)
        {
            // Same OEM-or-password pattern as the LED calibration handler, but with a different
            // expected password and target parameter.
            _passwordInput.DesiredPw = "MAN";
            if (User.Instance.IsInRole(UserLevel.OEM.ToString()) || _passwordInput.ShowDialog(this) == DialogResult.OK)
            {
                (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "DacValueDpmDebug", "1");
            }
        }

        #endregion

        #region omniToolStripMenuItem_DeltaNearAdjust_Click

        private void omniToolStripMenuItem_DeltaNearAdjust_Click(object sender, EventArgs e)
        {
            // Same pattern as the LED calibration handler, but the value is sent to the
            // DeltaNearValueDebug parameter.
            _passwordInput.DesiredPw = "ledAdjust";
            if (User.Instance.IsInRole(UserLevel.OEM.ToString()) || _passwordInput.ShowDialog(this) == DialogResult.OK)
            {
                (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "DeltaNearValueDebug", "1");
            }
        }

        #endregion

        #region omniToolStripMenuItem_Sensorkalibrierung_Click

        /// <summary>
        /// Sends "1" to a Toolbar parameter by its numeric id, with no role or password check.
        /// </summary>
        private void omniToolStripMenuItem_Sensorkalibrierung_Click(object sender, EventArgs e)
        {
            (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "0xF80001", "1");
        }

        #endregion

        #region omniToolStripMenuItem_FehlerspeicherAnzeigen_Click

        private void omniToolStripMenuItem_FehlerspeicherAnzeigen_Click(object sender, EventArgs e)
        {
            // Reuses the error-log dialog's own event handler with DisplayAll, so the menu and the
            // dialog button share one code path.
            _errorLogOutput_ButtonClicked(FormErrorLogOutput.EventType.DisplayAll, e);
        }

        /// <summary>
        /// Handles both the menu request and buttons of the error-log dialog. DisplayAll reads the
        /// entry count and then each entry into one text. ClearAll writes a clear command and then
        /// redisplays the log.
        /// </summary>
        private void _errorLogOutput_ButtonClicked(FormErrorLogOutput.EventType eventType, EventArgs e)
        {
            switch (eventType)
            {
                #region DisplayAll

                case FormErrorLogOutput.EventType.DisplayAll:

                    string msg = string.Empty;
                    string num = string.Empty;
                    int number = 0;

                    // The count is read as text. If it does not parse, number stays 0, the loop
                    // does not run, and the dialog shows an empty log.
                    getSingleParameter(1, "Toolbar", "0x3E0001", out num);
                    int.TryParse(num, out number); // verfuegbare Fehlerlog Eintraege ermitteln
                    // Entries are numbered from 1 and capped at 255. For a count of 3, three reads
                    // with indices "1" to "3" produce lines such as "1 - <entry>", each ending in
                    // a newline.
                    for (int i = 1; i <= Math.Min(number, 255); i++) // Fehlereintraege
                    {
                        getSingleParameter(1, "Toolbar", "0x3F0001", i.ToString(), out num);
                        msg += i.ToString() + " - " + num + Environment.NewLine;
                    }
                    _errorLogOutput.LogMessageText = msg;

                    // When the dialog is already open, for example when this runs from its
                    // ClearAll button, only its text is replaced and no second modal dialog is
                    // opened.
                    if (!_errorLogOutput.Visible)
                    {
                        _errorLogOutput.ShowDialog(this);
                    }

                    break;

                #endregion DisplayAll

                #region ClearAll

                case FormErrorLogOutput.EventType.ClearAll:

                    (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", "Toolbar", "0xE10001", "1");
                    // The redisplay after clearing shows the entry count the sensor reports once
                    // the clear command has been written.
                    _errorLogOutput_ButtonClicked(FormErrorLogOutput.EventType.DisplayAll, e);

                    break;

                #endregion ClearAll
            }
        }
        #endregion

        #region omniToolStripMenuItem_SteuercodeErzeugen_Click

        private void omniToolStripMenuItem_SteuercodeErzeugen_Click(object sender, EventArgs e)
        {
            // The dialog height is limited to the main form's height and at most 1005 pixels.
            _namingControlCode.Height = Math.Min(this.Height, 1005);

            // Parameters are refreshed only when some connection type is set, so the dialog can
            // still be opened offline with the values already loaded.
            if (TheSensor.Instance.CurrentConnectionType != TheSensor.ConnectionType.None)
            {
                _vsxFactory.GetAllParametersFromSensor();
                _statusbarMng.showStatusBar(StatusDataType.OperationOK, false);
            }

            _namingControlCode.ShowDialog(this);
        }

        #endregion

        #region omniToolStripMenuItem_SetIPAddress_Click

        private void omniToolStripMenuItem_SetIPAddress_Click(object sender, EventArgs e)
        {
            // The factory call is the only action; what it shows or sends is decided inside the
            // factory.
            _vsxFactory.GetNetworkSettings();
        }
        #endregion

        /* Kontexmenü Bildspeichern*/
        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_Bild control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_Bild_Click(object sender, EventArgs e)
        {
            // Runs when the image menu opens, so Save and Copy are enabled only while the result
            // view holds an image.
            omniToolStripMenuItem_BildSpeichern.Enabled = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image != null;
            omniToolStripMenuItem_BildInZwischenablage.Enabled = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image != null;
        }

        /// <summary>
        /// Handles the OnImageClicked event of the _scalablePictureBox_Main control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        /// <param name="location">The location.</param>
        private void _scalablePictureBox_Main_OnImageClicked(object sender, System.Windows.Forms.MouseEventArgs e, System.Drawing.Point location)
        {
            // Only a right click opens the context menu. It appears at the clicked point relative
            // to this form, with the same enabling rule as the main image menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                omniContextMenuStripItem_BildSpeichern.Enabled = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image != null;
                omniContextMenuStripItem_BildInZwischenablage.Enabled = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image != null;
                omniContextMenuStrip_Bild.Show(this, location.X, location.Y);
            }
        }

        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_BildLaden control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_BildLaden_Click(object sender, EventArgs e)
        {
            // Loads a bitmap file into the result view or uploads it to the sensor. Any data
            // stored after the pixel area is read as an XML attachment that can mark the image as
            // raw "img" type.
            openFileDialog_Images.InitialDirectory = VCSettings.Instance.ImagePath;
            if (openFileDialog_Images.ShowDialog(this) == DialogResult.OK)
            {
                System.IO.Stream strm = null;
                try
                {
                    // The image folder is updated before the file is read, so it changes even when
                    // loading then fails.
                    VCSettings.Instance.ImagePath = Path.GetDirectoryName(openFileDialog_Images.FileName);

                    // Reading all bytes into a memory stream means the file on disk is not kept
                    // open while the image is in use.
                    strm = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(openFileDialog_Images.FileName));
                    Bitmap bmp = Image.FromStream(strm) as Bitmap;
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ClearShapes();
                    strm.Position = 0;
                    // These reads follow the BMP header layout: the pixel-data offset is the
                    // 32-bit value at byte 10, and the bits per pixel are the 16-bit value at byte
                    // 28.
                    BinaryReader reader = new BinaryReader(strm);
                    reader.ReadBytes(10);
                    UInt32 bfOffBits = reader.ReadUInt32();
                    reader.ReadBytes(14);
                    UInt16 depth = reader.ReadUInt16();
                    bool isRawImg = false;      // return = true if *.img
                    // Anything past offset plus width × height × bytes-per-pixel is treated as an
                    // attachment. For example, 640×480 at 8 bits with offset 1078 ends pixel data
                    // at 308278, so a 308400-byte file carries a 122-byte attachment.
                    long attachmentLength = (strm.Length - ((bmp.Width * bmp.Height * (depth / 8)) + bfOffBits));
                    if (attachmentLength > 0)
                    {
                        strm.Position = ((bmp.Width * bmp.Height * (depth / 8)) + bfOffBits);
                        byte[] attachmentBuffer = new byte[attachmentLength];
                        strm.Read(attachmentBuffer, 0, (int)attachmentLength);
                        // The attachment is decoded with the system default encoding, the same one
                        // used when saving, and the image counts as raw only if the XML reports
                        // the img bit depth.
                        isRawImg = getImageTypeFromXml(System.Text.Encoding.Default.GetString(attachmentBuffer)) == ImageBitDepth.img;
                    }

                    // The upload item sends the bitmap to the sensor without changing the view.
                    // The other items replace the view's image, original and type.
                    if (sender.Equals(omniToolStripMenuItem_BildHochladen))
                    {
                        _vsxFactory.SendImage(bmp);
                    }
                    else if (isRawImg)
                    {
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).OriginalImage = bmp;
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image = ImageFormats.CalculateBayerImage(bmp);
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageType = (ushort)ImageBitDepth.img;
                    }
                    else
                    {
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image = bmp;
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).OriginalImage = null;
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageType = (ushort)ImageBitDepth.None;
                    }
                    // On the success path the reader is closed here, and the finally block closes
                    // the stream again, which a stream allows.
                    reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(this, String.Format(Language.getTranslation("bild_konnte_nicht_geladen_werden"), ex.Message), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
                finally
                {
                    if (strm != null) strm.Close();
                }

                // For PGV sensors the chosen file name is sent to the sensor even when loading
                // above failed, because this step is outside the try block.
                if (TheSensor.Instance.Sensortype.StartsWith("PGV"))
                {
                    (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "LoadImage", openFileDialog_Images.FileName);
                }
            }
            // Menu enabling is refreshed whether the dialog was confirmed or cancelled.
            omniToolStripMenuItem_BildSpeichern.Enabled = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image != null;
            omniToolStripMenuItem_BildInZwischenablage.Enabled = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image != null;
        }

        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_BilderordnerOeffnen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_BilderordnerOeffnen_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a process with a folder path opens it in the shell. If the stored image
                // folder does not exist, the application's base directory is opened instead.
                if (Directory.Exists(VCSettings.Instance.ImagePath))
                {
                    System.Diagnostics.Process.Start(VCSettings.Instance.ImagePath);
                }
                else
                {
                    System.Diagnostics.Process.Start(Thread.GetDomain().BaseDirectory);
                }
            }
            catch (Exception ex)
            {
                MessageBoxExManager.Show(this, ex.Message, Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
            }
        }

        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_BildSpeichern control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_BildSpeichern_Click(object sender, EventArgs e)
        {
            // Saves the shown image as a bitmap, with graphics, with a raw-data tail, or as a raw
            // img pair, depending on the view's state and the filter the user picks.
            if ((_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image == null)
            {
                return; // nothing to save, so return!
            }

            Stream strm = null;

            // When shapes are drawn, two filters are offered. FilterIndex 2, since the index
            // starts at 1, means the second, "with graphics" entry.
            if ((_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ShapeCount > 0)
            {
                saveFileDialog_Images.Filter = Language.getTranslation("bitmap_ohne_grafik") + " (*.bmp)|*.bmp|" +
                                               Language.getTranslation("bitmap_mit_grafik") + " (*.bmp)|*.bmp";
            }
            else
            {
                saveFileDialog_Images.Filter = "Bitmap (*.bmp)|*.bmp";
            }

            saveFileDialog_Images.FileName = string.Empty;
            if (VCSettings.Instance.ImagePath != string.Empty)
            {
                saveFileDialog_Images.InitialDirectory = VCSettings.Instance.ImagePath;
            }
            else
            {
                // An empty image path falls back to an images folder under the application's base
                // directory.
                saveFileDialog_Images.InitialDirectory = Thread.GetDomain().BaseDirectory + "\\images";
            }
            if (saveFileDialog_Images.ShowDialog(this) == DialogResult.OK)
            {
                VCSettings.Instance.ImagePath = Path.GetDirectoryName(saveFileDialog_Images.FileName);
                try
                {
                    strm = File.Create(saveFileDialog_Images.FileName);
                    PictureResultViewControl product = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl);
                    // For raw img images the original bitmap goes to the chosen file and the
                    // visible image to a sibling file. For example, "scan.bmp" also produces
                    // "scan.view.bmp".
                    if (product.ImageType == (int)ImageBitDepth.img)
                    {
                        if (product.OriginalImage != null)
                        {
                            product.OriginalImage.Save(strm, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        System.IO.FileInfo fi = new FileInfo(saveFileDialog_Images.FileName);
                        string fileName = fi.Name.Replace(fi.Extension, string.Empty);
                        string viewPath = Path.Combine(fi.DirectoryName, fileName + ".view" + fi.Extension);
                        Stream strmView = File.Create(viewPath);
                        if (product.ShapeCount > 0 && saveFileDialog_Images.FilterIndex == 2)
                        {
                            product.ShapeImage.Save(strmView, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        else
                        {
                            product.Image.Save(strmView, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        strmView.Close();

                        // An XML element carrying bitdepth="img" is written after the bitmap data.
                        // This is the attachment that the load handler finds past the pixel area
                        // and uses to mark the image as raw.
                        XmlDocument doc = new XmlDocument();
                        XmlNode vdr = doc.CreateElement(Elements.vdr.ToString());
                        XmlAttribute bitdepth = doc.CreateAttribute(Attributes.bitdepth.ToString());
                        bitdepth.Value = ImageBitDepth.img.ToString();
                        vdr.Attributes.Append(bitdepth);
                        doc.AppendChild(vdr);

                        byte[] hlpBytes = Encoding.Default.GetBytes(doc.InnerXml);

                        strm.Write(hlpBytes, 0, hlpBytes.Length);
                    }
                    else if (product.ShapeCount > 0 && saveFileDialog_Images.FilterIndex == 2) // save picture with graphics
                    {
                        product.ShapeImage.Save(strm, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    else if (product.RawImageData != null) // save Images downloaded from the sensor in IMG format
                    {
                        product.Image.Save(strm, System.Drawing.Imaging.ImageFormat.Bmp);
                        strm.Write((_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).RawImageData, 0, product.RawImageData.Length);
                        // The stream is closed before SaveSettingsRestrictedToFile receives the
                        // same file name, so this handler no longer holds the file open during
                        // that call.
                        strm.Close();
                        (_vsxFactory as PFVsxFactoryVC).SaveSettingsRestrictedToFile(saveFileDialog_Images.FileName, (int)ImageBitDepth.img, true);
                        _statusbarMng.showStatusBar(StatusDataType.OperateOK, false);
                    }
                    else
                    {
                        product.Image.Save(strm, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(this, String.Format(Language.getTranslation("fehler_beim_speichern"), ex.Message), Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                }
                finally
                {
                    if (strm != null) strm.Close();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_BildInZwischenablage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_BildInZwischenablage_Click(object sender, EventArgs e)
        {
            // If shapes exist, the image with graphics is always copied. Unlike saving, the user
            // gets no choice.
            PictureResultViewControl pvControl = (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl);
            if (pvControl.Image == null)
            {
                return; // nothing to save, so return!
            }
            Clipboard.Clear();
            if (pvControl.ShapeCount > 0)
            {
                Clipboard.SetImage(pvControl.ShapeImage);
            }
            else
            {
                Clipboard.SetImage(pvControl.Image);
            }
        }

        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_GrafikEinschalten control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_GrafikEinschalten_Click(object sender, EventArgs e)
        {
            (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).omniToolStripMenuItem_GrafikEinschalten_Click(omniToolStripMenuItem_GrafikEinschalten.Checked);
            try
            {
                // The new graphic setting is stored, and failures while saving settings are
                // ignored.
                VCSettings.Instance.PictureBoxShowGraphic = omniToolStripMenuItem_GrafikEinschalten.Checked;
                VCSettings.SaveParameters();
            }
            catch { }
        }

        /// <summary>
        /// Handles the Click event of the omniToolStripMenuItem_Verwaltung control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void omniToolStripMenuItem_Verwaltung_Click(object sender, EventArgs e)
        {
            // Password change is disabled while the logged-in user name is "PFAdmin".
            omniToolStripMenuItem_PasswortAendern.Enabled = User.Instance.UserName != "PFAdmin";
        }

        #region omniToolStripMenuItem_Benutzerverwaltung_Click

        private void omniToolStripMenuItem_Benutzerverwaltung_Click(object sender, EventArgs e)
        {
            // A new user-administration form is created and shown modally on each click.
            FormUserAdministration _userAdministrationForm = new FormUserAdministration();
            _userAdministrationForm.ShowDialog(this);
        }

        #endregion

        #region omniToolStripMenuItem_PasswortAendern_Click

        private void omniToolStripMenuItem_PasswortAendern_Click(object sender, EventArgs e)
        {
            // The handler repeats the user-name check itself, so the rule holds however the
            // handler is reached.
            if (User.Instance.UserName == "PFAdmin")
            {
                MessageBoxExManager.Show(this, Language.getTranslation("passwort_kann_nicht_geandert_werden"), Language.getTranslation("information"), MessageBoxExButtons.OK, MessageBoxExIcon.Information);
                return;
            }

            FormPassword _passwordForm = new FormPassword();
            _passwordForm.ShowDialog(this);
        }

        #endregion
    }
}
