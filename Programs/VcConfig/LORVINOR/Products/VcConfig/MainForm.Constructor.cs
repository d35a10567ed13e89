/*
 * Sets up the main configuration window from a fixed command-line layout and handles its menus,
 * the firmware-update wizard and a few layout events. The constructor stores the user and roles in
 * the shared User instance, fills the shared TheSensor instance with sensor type, connection type
 * and settings, and passes the same values to the factory, cast to PFVsxFactoryVC, before SetGui
 * builds the view. Most later handlers go through that factory to send or load files, save or load
 * parameter sets and send single writes. They then show the status bar and read its
 * OperationResult to decide whether a step succeeded. The wizard handler relies on state kept
 * between pages: _firmwareParameterFilename and CurrentFilePath set on page 0 are read again on
 * pages 2 and 5.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.ComponentModel;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Protocol;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Types;

namespace LORVINOR.Products.VcConfig
{
	public partial class MainForm : Form
	{
		#region Private Member

		private FormSetNetworkParameters _formSetNetworkParameters = new FormSetNetworkParameters();
        private string _checkFilename = string.Empty;
        private string _firmwareParameterFilename = string.Empty;
        private string _firmwareFilename = string.Empty;
        /// <summary>
        /// Starts unsignalled; as an AutoResetEvent it releases one waiting thread per Set and then
        /// resets itself.
        /// </summary>
        private AutoResetEvent _pgvStopRequest = new AutoResetEvent(false);
        /// <summary>
        /// The update and distance dialogs are created once with the form and reused; the wizard
        /// only sets the update dialog's title before each firmware send.
        /// </summary>
        private FormFirmwareUpdate _formFirmwareUpdate = new FormFirmwareUpdate();
        private FormDistanceInsert _formDistanceInsert = new FormDistanceInsert();
        private object _singleDataNodeLockObject = new object();
        private AutoResetEvent _getSingleParamResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Holds _COMMUNICATION_DATA_BUFFER_SIZE logged messages; the XML display reads them from
        /// _communicationCounter to the end and then from index 0, so the array is treated as a
        /// ring.
        /// </summary>
        private DataSet[] _communicationData = new DataSet[_COMMUNICATION_DATA_BUFFER_SIZE];

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes the main form from the command line arguments
        /// </summary>
        public MainForm(string[]  args)
        {
            // args[0] is the user name and args[1] is parsed into the user level; args[10] is read
            // outside any try block, so fewer than 11 arguments throws IndexOutOfRangeException,
            // while a missing args[11] is swallowed by the catch below.
            UserType user = new UserType(args[0], string.Empty, User.Instance.ParseUserLevel(args[1]));
            string[] userRoles = user.AllUserRoles();
            if (userRoles == null)
            {
                // Without roles the constructor stops here: culture, status bar, factory and
                // connection are not set up, and the shared User instance keeps its earlier roles
                // and name.
                return;
            }

            User.Instance.AllRoles = userRoles;
            User.Instance.UserName = user.Name;

            try
            {
                // A missing or unreadable image file is ignored, and TheSensor keeps whatever
                // image it had before.
                TheSensor.Instance.Image = Image.FromFile(args[11]);
            }
            catch
            {
                // do nothing
            }
            // Only the UI culture changes to args[10], e.g. "de-DE"; CurrentCulture stays as it
            // was, so the number parsing below uses the unchanged culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(args[10]);
            this._statusbarMng = new StatusBar(this);

            // Must run before the connection branches, because each of them casts _vsxFactory to
            // PFVsxFactoryVC and calls it.
            this.SetVsxFactory();

            // The connection is configured only with exactly 13 arguments: args[3] sensor type,
            // args[4] connection type name, args[5] and args[6] address and port, args[7] port
            // name, args[8] baud rate, args[9] head address, args[12] baud rate list; with any
            // other count SetGui is not called here.
            if (args.Length == 13)
            {
                // Sensor type names that begin with the "safe" prefix are rewritten to the
                // matching SIL name before they are stored and passed to the factory and SetGui.
                if (args[3].StartsWith("safe PXV"))
                {
                    args[3] = "PXV SIL";
                }
                else if (args[3].StartsWith("safe PGV"))
                {
                    args[3] = "PGV SIL";
                }
                TheSensor.Instance.Sensortype = args[3];


                // args[4] is compared with the enum member names as exact strings, so case and
                // spelling must match them.
                if (args[4] == TheSensor.ConnectionType.Ethernet.ToString())
                {
                    // Ethernet uses ConnectionSettings slots 3 and 4 for address and port;
                    // int.Parse throws FormatException if args[6] is not a number, and nothing
                    // here catches it.
                    TheSensor.Instance.ConnectionSettings[3] = args[5];
                    TheSensor.Instance.ConnectionSettings[4] = args[6];
                    TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Ethernet;
                    (_vsxFactory as PFVsxFactoryVC).SetEthernetConnectionSettings(args[5], int.Parse(args[6]));
                    this.SetGui(args[3]);
                    // Ethernet also copies address and port into the text boxes, so the form shows
                    // the values in use.
                    omniLabel_Sensordata_MacAdresse.DefaultText = "mac_adresse";
                    omniIpTextBox_Ip.Text = args[5];
                    textBox_Port.Text = args[6];
                }
                else if (args[4] == TheSensor.ConnectionType.UsbVCP.ToString())
                {
                    TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.UsbVCP;
                    TheSensor.Instance.ConnectionSettings[4] = args[7];
                    (_vsxFactory as PFVsxFactoryVC).SetUsbVcpConnectionSettings(args[7]);
                    // For USB VCP, SetGui receives the port name args[7], unlike the Ethernet and
                    // bus branches, which pass the sensor type.
                    this.SetGui(args[7]);
                    omniLabel_Sensordata_MacAdresse.DefaultText = "mac_adresse";
                }
                else if ((args[4] == TheSensor.ConnectionType.Rs485.ToString()) || (args[4] == TheSensor.ConnectionType.UsbSSI.ToString()) || (args[4] == TheSensor.ConnectionType.Profibus.ToString()) || (args[4] == TheSensor.ConnectionType.Profinet.ToString()) || (args[4] == TheSensor.ConnectionType.Canopen.ToString()) || (args[4] == TheSensor.ConnectionType.Ethernetip.ToString()))
                {
                    // RS485
                    TheSensor.Instance.ConnectionSettings[0] = args[8];
                    // All six bus-style types share slot 4 for the port name and slot 0, set just
                    // above, for the baud rate text.
                    TheSensor.Instance.ConnectionSettings[4] = args[7];
                    TheSensor.Instance.Sensortype = args[3];

                    // The four listed type prefixes select the Vsx protocol; any other sensor type
                    // selects the other protocol type.
                    if (TheSensor.Instance.Sensortype.StartsWith("PCV") || TheSensor.Instance.Sensortype.StartsWith("PGV") || TheSensor.Instance.Sensortype.StartsWith("PXV") || TheSensor.Instance.Sensortype.StartsWith("SMARTRUNNER"))
                    {
                        TheSensor.Instance.CurrentProtocolType = TheSensor.ProtocolType.Vsx;
                    }
                    else
                    {
                        TheSensor.Instance.CurrentProtocolType = TheSensor.ProtocolType.R2000;
                    }
                    System.Int32 baudrate = 0;
                    // TryParse leaves baudrate at 0 when args[8] is not a number; AllowThousands
                    // accepts the current culture's group separator, so "115,200" gives 115200
                    // under an English culture.
                    System.Int32.TryParse(args[8], System.Globalization.NumberStyles.AllowThousands, null, out baudrate);
                    // Each branch stores the connection type and hands sensor type, port name,
                    // parsed baud rate and the head-address text args[9] to the matching factory
                    // setter.
                    if (args[4] == TheSensor.ConnectionType.Rs485.ToString())
                    {
                        TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Rs485;
                        (_vsxFactory as PFVsxFactoryVC).SetRs485PluginSettings(args[3], args[7], baudrate, args[9]);
                    }
                    else if (args[4] == TheSensor.ConnectionType.UsbSSI.ToString())
                    {
                        TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.UsbSSI;
                        (_vsxFactory as PFVsxFactoryVC).SetUsbSsiPluginSettings(args[3], args[7], baudrate, args[9]);
                    }
                    else if (args[4] == TheSensor.ConnectionType.Profibus.ToString())
                    {
                        TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Profibus;
                        (_vsxFactory as PFVsxFactoryVC).SetProfibusPluginSettings(args[3], args[7], baudrate, args[9]);
                    }
                    else if (args[4] == TheSensor.ConnectionType.Profinet.ToString())
                    {
                        TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Profinet;
                        (_vsxFactory as PFVsxFactoryVC).SetProfinetPluginSettings(args[3], args[7], baudrate, args[9]);
                    }
                    else if (args[4] == TheSensor.ConnectionType.Ethernetip.ToString())
                    {
                        TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Ethernetip;
                        (_vsxFactory as PFVsxFactoryVC).SetEthernetIpPluginSettings(args[3], args[7], baudrate, args[9]);
                    }
                    else if (args[4] == TheSensor.ConnectionType.Canopen.ToString())
                    {
                        TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Canopen;
                        (_vsxFactory as PFVsxFactoryVC).SetCanOpenPluginSettings(args[3], args[7], baudrate, args[9]);
                    }


                    this.SetGui(args[3]);
                    // Bus connections label the field as a serial number instead of the MAC
                    // address used for Ethernet and USB VCP.
                    omniLabel_Sensordata_MacAdresse.DefaultText = "serial_number";
                    omniComboBox_Headadresse.Items.AddRange(new object[] {"Address 0",
                                                                             "Address 1",
                                                                             "Address 2",
                                                                             "Address 3"});
                    // Index 0 is the default; the loop then selects the item whose text equals
                    // args[9], e.g. "Address 2", and keeps index 0 if none matches.
                    omniComboBox_Headadresse.SelectedIndex = 0;
                    foreach (object o in omniComboBox_Headadresse.Items)
                    {
                        if (o.ToString() == args[9])
                        {
                            omniComboBox_Headadresse.SelectedItem = o;
                        }
                    }

                    // args[12] is a ';'-separated list such as "9600;19200;38400"; an empty string
                    // still splits into one empty item, so Count is at least 1 here.
                    omniComboBox_Baudrate.Items.AddRange(args[12].Split(';'));
                    if (omniComboBox_Baudrate.Items.Count > 0)
                    {
                        omniComboBox_Baudrate.SelectedIndex = 0;
                    }
                    // Selects the entry equal to args[8] by exact text, so "19200" does not match
                    // "19,200" even though TryParse accepted it.
                    foreach (object o in omniComboBox_Baudrate.Items)
                    {
                        if (o.ToString() == args[8])
                        {
                            omniComboBox_Baudrate.SelectedItem = o;
                        }
                    }


                    // Port names come from the local machine, not from the arguments; args[7] can
                    // only be selected if that port exists, and with no ports nothing is selected.
                    omniComboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                    if (omniComboBox_ComPort.Items.Count > 0)
                    {
                        omniComboBox_ComPort.SelectedIndex = 0;
                    }
                    foreach (object o in omniComboBox_ComPort.Items)
                    {
                        if (o.ToString() == args[7])
                        {
                            omniComboBox_ComPort.SelectedItem = o;
                        }
                    }

                }
                else if (args[4] == TheSensor.ConnectionType.Safety.ToString())
                {
                    // Safety connections only record the type; no factory settings are passed, and
                    // SetGui gets an empty string.
                    TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Safety;
                    this.SetGui(string.Empty);
                }
                else
                {
                    // An unknown connection type name leaves the connection type as it was and
                    // builds the GUI with an empty name.
                    this.SetGui(string.Empty);
                }
            }
        }

        #endregion Constructor

        #region XML Events

        /// <summary>
        /// Event handler to send an XML-file
        /// </summary>
        private void omniToolStripMenuItem_XmlDateiSenden_Click(object sender, EventArgs e)
        {
            openFileDialog_Checks.Filter = "XML Files (*.xml)|*.xml";
            try
            {
                openFileDialog_Checks.InitialDirectory = this.CurrentFilePath;
                if (openFileDialog_Checks.ShowDialog(this) == DialogResult.OK)
                {
                    (_vsxFactory as PFVsxFactoryVC).SendVsxFile(openFileDialog_Checks.FileName);

                    // Updated only after the send returns without throwing, so the next dialog
                    // opens in the folder of the last file that went through.
                    this.CurrentFilePath = Path.GetDirectoryName(openFileDialog_Checks.FileName);
                }
            }
            catch (Exception ex)
            {
				// Send errors reuse the translated load-error text, with the exception message
				// inserted into it.
				MessageBoxExManager.Show(this, string.Format(Language.getTranslation("fehler_beim_laden_der_datei"), ex.Message),
					                              Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
            }
        }

        /// <summary>
        /// Event handler to load an XML-file
        /// </summary>
        private void omniToolStripMenuItem_XmlDateiLaden_Click(object sender, EventArgs e)
        {
            // Same flow as sending, except that the factory loads the chosen file instead of
            // sending it.
            openFileDialog_Checks.Filter = "XML Files (*.xml)|*.xml";

            try
            {
                openFileDialog_Checks.InitialDirectory = this.CurrentFilePath;
                if (openFileDialog_Checks.ShowDialog(this) == DialogResult.OK)
                {
                    (_vsxFactory as PFVsxFactoryVC).LoadVsxFile(openFileDialog_Checks.FileName);
                    this.CurrentFilePath = Path.GetDirectoryName(openFileDialog_Checks.FileName);
                }
            }
            catch (Exception ex)
            {
				MessageBoxExManager.Show(this, string.Format(Language.getTranslation("fehler_beim_laden_der_datei"), ex.Message),
					                              Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
            }
        }

		/// <summary>
        /// Event handler to show XML data
        /// </summary>
        private void omniToolStripMenuItem_AktuelleXmlDatenAnzeigen_Click(object sender, EventArgs e)
        {
            // One XmlDocument is reused for every entry; each LoadXml replaces its previous
            // content.
            XmlDocument doc = new XmlDocument();

            StreamWriter writer = null;
            try
            {
                // The log folder is created on demand, and the file is overwritten on each call
                // rather than appended to.
                if (!Directory.Exists(Path.GetDirectoryName(VCSettings.Instance.PF_VSX_DATA_LOG)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(VCSettings.Instance.PF_VSX_DATA_LOG));
                }
                writer = new StreamWriter(VCSettings.Instance.PF_VSX_DATA_LOG, false /*no append*/);


                // Entries are written in ring order: with a buffer size of 5 and
                // _communicationCounter at 2, the indexes run 2, 3, 4, 0, 1.
                for (int i = _communicationCounter; i < _COMMUNICATION_DATA_BUFFER_SIZE; i++)
                {
                    MemoryStream memoryStream = new MemoryStream();
                    XmlTextWriter tw = new XmlTextWriter(memoryStream, Encoding.Unicode);

                    // In this first pass, entries with empty Data are skipped.
                    if (_communicationData[i].Data != string.Empty)
                    {
                        // Each entry is reformatted by loading it and writing its content through
                        // an indented XmlTextWriter into memory; malformed XML throws and ends the
                        // whole export in the catch below.
                        doc.LoadXml(_communicationData[i].Data);
                        tw.Formatting = Formatting.Indented;
                        doc.WriteContentTo(tw);
                        tw.Flush();

                        // The stream is rewound so that the reader returns the whole formatted
                        // text written so far.
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        StreamReader reader = new StreamReader(memoryStream);

                        // Each block is the time stamp, the direction, the formatted XML and two
                        // blank lines.
                        writer.WriteLine(_communicationData[i].TimeStamp);
                        writer.WriteLine(_communicationData[i].Direction);
                        writer.Write(reader.ReadToEnd());
                        writer.WriteLine(string.Empty);
                        writer.WriteLine(string.Empty);
                        reader.Close();
                    }
                }
                for (int i = 0; i < _communicationCounter; i++)
                {
                    MemoryStream memoryStream = new MemoryStream();
                    XmlTextWriter tw = new XmlTextWriter(memoryStream, Encoding.Unicode);
                    doc.LoadXml(_communicationData[i].Data);
                    tw.Formatting = Formatting.Indented;
                    doc.WriteContentTo(tw);
                    tw.Flush();
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    StreamReader reader = new StreamReader(memoryStream);
                    writer.WriteLine(_communicationData[i].TimeStamp);
                    writer.WriteLine(_communicationData[i].Direction);
                    writer.Write(reader.ReadToEnd());
                    writer.WriteLine(string.Empty);
                    writer.WriteLine(string.Empty);
                    reader.Close();
                }
				// The file is opened through the shell with whatever program is associated with
				// its extension.
				Process.Start(VCSettings.Instance.PF_VSX_DATA_LOG);
            }
            catch (Exception ex)
            {
				MessageBoxExManager.Show(this, string.Format(Language.getTranslation("fehler_beim_anzeigen_der_xml_daten"), ex.Message),
					                              Language.getTranslation("fehler"), MessageBoxExButtons.OK, MessageBoxExIcon.Error);
            }
            // Placed after the catch, so the writer is closed whether or not the export failed.
            if (writer != null)
            {
                writer.Close();
            }
        }

        #endregion

        #region File Events

        /// <summary>
        /// Copies the menu item's current check state into the factory's keep-alive flag.
        /// </summary>
        private void omniToolStripMenuItem_KeepAliveVerwenden_Click(object sender, EventArgs e)
        {
            (_vsxFactory as PFVsxFactoryVC).UseKeepAlive = omniToolStripMenuItem_KeepAliveVerwenden.Checked;
        }

        /// <summary>
        /// Shows the info box.
        /// </summary>
        private void omniToolStripMenuItem_Info_Click(object sender, EventArgs e)
        {
            string[] versionstring = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
            string buildString;
            if (versionstring.Length == 4)
            {
                buildString = "6.0.0." + versionstring[3];
            }
            else
            {
                buildString = "6";
            }

            FormAbout InfoBox = new FormAbout(buildString);
            InfoBox.ShowDialog(this);
        }

        private void pictureBox_Logo_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the browser is swallowed.
                System.Diagnostics.Process.Start("www.fabrikam.example");
            }
            catch
            {
                // do nothing, VC is running...
            }
        }

        /// <summary>
        /// Hand cursor while over the logo, restored to the default cursor when the pointer leaves.
        /// </summary>
        private void pictureBox_Logo_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBox_Logo_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Firmware Update

        /// <summary>
        /// Saves the current settings to a time-stamped parameter file in the global parameter
        /// folder and returns true unless the status display reports OperationAborted.
        /// </summary>
        private bool firmwareUpdatePxv(string firmwareFilename)
        {
            string timeString;
            DateTime now = DateTime.Now;
            timeString = now.ToString("yyyyMMddHHmmss");
            // The name is "par_", the 14-digit local time from yyyyMMddHHmmss, a dot, the sensor
            // type and "_pfc"; sensor type "T1" gives par_<14 digits>.T1_pfc.
            _firmwareParameterFilename = "par_" + timeString + "." + TheSensor.Instance.Sensortype + "_pfc";

            if (!Directory.Exists(VCSettings.Instance.PF_GLOBAL_PARAMETERSET_FOLDER))
            {
                Directory.CreateDirectory(VCSettings.Instance.PF_GLOBAL_PARAMETERSET_FOLDER);
            }

            (_vsxFactory as PFVsxFactoryVC).SaveSettingsRestrictedToFile(Path.Combine(VCSettings.Instance.PF_GLOBAL_PARAMETERSET_FOLDER, _firmwareParameterFilename), 4);

            // The status bar follows the save; its OperationResult afterwards decides the return
            // value.
            this._statusbarMng.showStatusBar(StatusDataType.SaveParameter, false);
            // The firmware file name is stored even when the save was aborted.
            _firmwareFilename = firmwareFilename;
            return (this._statusbarMng.OperationResult != FormStatusPanel.Result.OperationAborted);
        }

        #endregion

        #region Event handler

        #region Update Dialog Event Handler

        /// <summary>
        /// Event Handler for the wizard Control
        /// </summary>
        void Wfu_WizardButtonClickedEvent(object sender, WizardButtonClickedArgs e)
        {
            // The clicked page's LED turns yellow on every click; this handler never sets any
            // other colour.
            _wizardFirmwareUpdate.setLedColor(Color.Yellow, e.PageIndex);
            string value = string.Empty;
            switch (e.PageIndex)
            {
                case 0: // save sensor settings
                    // Page 0 reads one parameter to build the file name, so a connection is opened
                    // first if there is none.
                    if (_vsxFactory.Connected == false)
                    {
                        (_vsxFactory as PFVsxFactoryVC).StartConnection();
                    }

                    // If the read fails the handler returns without asking for a folder or saving
                    // anything.
                    if (getSingleParameter(0x0001, "General", "0x050001", out value) == false)
                    {
                        return;
                    }
                    // The value read becomes the name stem: value "ABC" with sensor type "T1"
                    // gives par_ABC.T1_pfc.
                    _firmwareParameterFilename = "par_" + value + "." + TheSensor.Instance.Sensortype + "_pfc";

                    FolderBrowserDialog fbd = new FolderBrowserDialog();

                    fbd.SelectedPath = this.CurrentFilePath;
                    fbd.Description = Language.getTranslation("speicherort_auswaehlen");
                    // Cancelling the folder dialog saves nothing and leaves Next as it was.
                    if (fbd.ShowDialog(this) == DialogResult.OK)
                    {
                        this.CurrentFilePath = fbd.SelectedPath;
                        (_vsxFactory as PFVsxFactoryVC).SaveSettingsRestrictedToFile(Path.Combine(this.CurrentFilePath, _firmwareParameterFilename), 4);

                        this._statusbarMng.showStatusBar(StatusDataType.SaveParameter, false);
                        // Next is enabled and the path is shown on page 0 only if the save was not
                        // aborted; page 2 loads this file back, and page 5 builds its name from
                        // it.
                        if (this._statusbarMng.OperationResult != FormStatusPanel.Result.OperationAborted)
                        {
                            _wizardFirmwareUpdate.NextEnabled = true;
                            _wizardFirmwareUpdate.SetFilename(Path.Combine(this.CurrentFilePath, _firmwareParameterFilename), 0);
                        }
                    }
                    break;
                case 1: // select firmware file, load firmware file, disconnect
                    if (e.ClickedButton.Tag.ToString() == "SelectFile")
                    {
                        // The filter comes from the factory's SensorType, so type "T1" lists only
                        // files ending in ".T1_update".
                        openFileDialog_Checks.Filter = "Fabrikam Firmware Files (*." + (_vsxFactory as PFVsxFactoryVC).SensorType + "_update)|*." + (_vsxFactory as PFVsxFactoryVC).SensorType + "_update";

                        openFileDialog_Checks.InitialDirectory = this.CurrentFirmwarePath;
                        openFileDialog_Checks.FileName = string.Empty;
                        if (openFileDialog_Checks.ShowDialog(this) == DialogResult.OK)
                        {
                            this.CurrentFirmwarePath = Path.GetDirectoryName(openFileDialog_Checks.FileName);
                            // Slot 1 keeps the firmware path that the Ok branch reads back with
                            // GetFilename(1).
                            _wizardFirmwareUpdate.SetFilename(openFileDialog_Checks.FileName, 1);
                        }
                    }
                    else if (e.ClickedButton.Tag.ToString() == "Ok")
                    {
                        // For every connection type but RS485 the link is dropped and reopened
                        // after a 100 ms pause before the firmware is sent; RS485 keeps its
                        // current connection.
                        if (TheSensor.Instance.CurrentConnectionType != TheSensor.ConnectionType.Rs485)
                        {
                            _vsxFactory.Disconnect();
                            System.Threading.Thread.Sleep(100);
                            (_vsxFactory as PFVsxFactoryVC).StartConnection();
                        }

                        _formFirmwareUpdate.Title = Language.getTranslation("firmware_update");
                        (_vsxFactory as PFVsxFactoryVC).sendFirmwareupdate(_wizardFirmwareUpdate.GetFilename(1));
                    }
                    else if (e.ClickedButton.Tag.ToString() == "Disconnect")
                    {
                        // The button text doubles as connection state: "trennen" means connected,
                        // so the click disconnects, and "verbinden" means disconnected, so the
                        // click connects; in the other state the click is skipped.
                        if (this.omniButton_Verbinden.DefaultText == "trennen")
                        {
                            omniButton_Verbinden_Click(this, EventArgs.Empty);
                        }
                    }
                    else if (e.ClickedButton.Tag.ToString() == "Connect")
                    {
                        if (this.omniButton_Verbinden.DefaultText == "verbinden")
                        {
                            omniButton_Verbinden_Click(this, EventArgs.Empty);
                        }
                    }
                    break;
                case 2: // load setting file
                    // Loads back the file saved on page 0, combining the current CurrentFilePath
                    // with the name from page 0, so a change of CurrentFilePath in between points
                    // to another folder.
                    _vsxFactory.SetAllParameters(Path.Combine(this.CurrentFilePath, _firmwareParameterFilename));

                    this._statusbarMng.showStatusBar(StatusDataType.LoadParameter, false);
                    // Next on page 2 depends only on whether the load was aborted.
                    _wizardFirmwareUpdate.NextEnabled = (this._statusbarMng.OperationResult != FormStatusPanel.Result.OperationAborted);
                    break;
                case 3: // select operational settings file, load settings
                    String deviceType = (_vsxFactory as PFVsxFactoryVC).SensorType;
                    // Two filter entries, one for the factory's SensorType and one for the type
                    // shown in label_Sensortyp, so files named after either type can be chosen.
                    openFileDialog_Checks.Filter = "Fabrikam Config Files (*." + deviceType + "_pfc)|*." 
                        + deviceType + "_pfc"
                        + "|Fabrikam Config Files (*." + label_Sensortyp.Text + "_pfc)|*." 
                        + label_Sensortyp.Text + "_pfc";
                    // This dialog starts in the firmware folder, not in the settings folder used
                    // on page 0.
                    openFileDialog_Checks.InitialDirectory = this.CurrentFirmwarePath;
                    openFileDialog_Checks.FileName = string.Empty;
                    if (openFileDialog_Checks.ShowDialog(this) == DialogResult.OK)
                    {
                        _wizardFirmwareUpdate.SetFilename(openFileDialog_Checks.FileName, 3);
                        _vsxFactory.SetAllParameters(openFileDialog_Checks.FileName);

                        this._statusbarMng.showStatusBar(StatusDataType.LoadParameter, false);
                        _wizardFirmwareUpdate.NextEnabled = (this._statusbarMng.OperationResult != FormStatusPanel.Result.OperationAborted);
                    }
                    break;
                case 4: // restart with new settings
                    (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", ParameterTypes.Toolbar.ToString(), "0xF30001", "255");
                    this._statusbarMng.showStatusBar(StatusDataType.SaveParameter, false);
                    _wizardFirmwareUpdate.NextEnabled = (this._statusbarMng.OperationResult != FormStatusPanel.Result.OperationAborted);
                    break;
                case 5: // connect saving new job file 
                    if (e.ClickedButton.Tag.ToString() == "Disconnect")
                    {
                        if (this.omniButton_Verbinden.DefaultText == "trennen")
                        {
                            omniButton_Verbinden_Click(this, EventArgs.Empty);
                        }
                    }
                    else if (e.ClickedButton.Tag.ToString() == "Connect")
                    {
                        if (this.omniButton_Verbinden.DefaultText == "verbinden")
                        {
                            omniButton_Verbinden_Click(this, EventArgs.Empty);
                        }
                    }
                    else if (e.ClickedButton.Tag.ToString() == "SaveJobFile")
                    {
                        if (_vsxFactory.Connected == false)
                        {
                            (_vsxFactory as PFVsxFactoryVC).StartConnection();
                        }
                        (_vsxFactory as PFVsxFactoryVC).SaveSettingsRestrictedToFile(Path.Combine(this.CurrentFilePath, Path.GetFileNameWithoutExtension(_firmwareParameterFilename) + "_new" + Path.GetExtension(_firmwareParameterFilename)), 4);

                        this._statusbarMng.showStatusBar(StatusDataType.SaveParameter, false);
                        if (this._statusbarMng.OperationResult != FormStatusPanel.Result.OperationAborted)
                        {
                            _wizardFirmwareUpdate.NextEnabled = true;
                            _wizardFirmwareUpdate.SetFilename(Path.Combine(this.CurrentFilePath, Path.GetFileNameWithoutExtension(_firmwareParameterFilename) + "_new" + Path.GetExtension(_firmwareParameterFilename)), 5);
                        }
                    }
                    break;
            }
    }

        #endregion

        private void _wizardFirmwareUpdate_SizeChanged(object sender, EventArgs e)
        {
            // The main form follows the wizard: it records its own window state and minimizes when
            // the wizard is minimized, and takes the recorded state back otherwise.
            if(_wizardFirmwareUpdate.WindowState== FormWindowState.Minimized)
            { 
                this.ws = WindowState;
                this.WindowState = FormWindowState.Minimized;

            }
            else
            {  
                WindowState = ws;
            }
        }
        private void _positionViewControl_MeasurementStartStopEvent(object sender, bool isMeasuring)
        {
            // While measuring, these menu items and the reset button are disabled; they are
            // enabled again when isMeasuring is false.
            this.omniToolStripMenuItem_MitSensorSynchronisieren.Enabled = !isMeasuring;
            this.omniToolStripMenuItem_XmlDateiLaden.Enabled = !isMeasuring;
            this.omniToolStripMenuItem_XmlDateiSenden.Enabled = !isMeasuring;
            this.omniToolStripMenuItem_SensorZuruecksetzen.Enabled = !isMeasuring;
            this.omniButton_ResetSensor.Enabled = !isMeasuring;
        }

        private void flowLayoutPanel2_Resize(object sender, EventArgs e)
        {
            bool resizeButtons = false;

            // Only the last control is checked; if its bottom edge passes the panel height, e.g. Y
            // 46 plus height 40 = 86 in a 60-pixel panel, every button shrinks to 75 wide,
            // otherwise all are 89 wide.
            if (this.flowLayoutPanel2.Controls.Count > 0)
            {
                Control lastControl = this.flowLayoutPanel2.Controls[this.flowLayoutPanel2.Controls.Count - 1];

                if ((lastControl.Location.Y + lastControl.Height) > this.flowLayoutPanel2.Height)
                {
                    resizeButtons = true;
                }
            }

            foreach (Control control in this.flowLayoutPanel2.Controls)
            {
                if (resizeButtons == true)
                {
                    control.Size = new System.Drawing.Size(75, 40);
                }
                else
                {
                    control.Size = new System.Drawing.Size(89, 40);
                }
            }
        }

        #endregion Event handler

        #region Fmethods

        /// <summary>
        /// Gets the image type from xml.
        /// </summary>
        /// <param name="xmlMessage">The XML message.</param>
        /// <returns>ImageBitDepth from xml</returns>
        private LORVINOR.Foundation.VsxFactory.ImageBitDepth getImageTypeFromXml(string xmlMessage)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Text that is not XML, an unknown root, and a missing or unmatched attribute all
            // return ImageBitDepth.None.
            try
            {
                xmlDoc.LoadXml(xmlMessage);
            }
            catch
            {
                return ImageBitDepth.None;
            }
            XmlElement root = xmlDoc.DocumentElement;
            // the marker the image save writes after a raw image: <vdr bitdepth="img"/>
            if (root.Name == Elements.vdr.ToString() && root.GetAttribute(Attributes.bitdepth.ToString()) == ImageBitDepth.img.ToString())
            {
                return ImageBitDepth.img;
            }
            // For an Image root, ImageType is compared exactly with four enum names, so "Mono16"
            // returns Mono16 while "mono16" returns None.
            if (root.Name == Elements.Image.ToString())
            {
                var attribute = string.Empty;
                XmlNode node = root.Attributes.GetNamedItem(Attributes.ImageType.ToString());
                if (node != null)
                {
                    attribute = node.Value;
                    if (attribute == ImageBitDepth.RGB888.ToString())
                    {
                        return ImageBitDepth.RGB888;
                    }
                    if (attribute == ImageBitDepth.Mono12.ToString())
                    {
                        return ImageBitDepth.Mono12;

                    }
                    if (attribute == ImageBitDepth.YUV422_12.ToString())
                    {
                        return ImageBitDepth.YUV422_12;

                    }
                    if (attribute == ImageBitDepth.Mono16.ToString())
                    {
                        return ImageBitDepth.Mono16;
                    }
                }
            }
            return ImageBitDepth.None;

        }
        
        #endregion

        private void neustartDurchToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// Only a Yes answer sends the reboot command.
			if (System.Windows.Forms.DialogResult.Yes == MessageBoxExManager.Show(Language.getTranslation("neustart_des_Sensors_durchfuehren"),
				                                                                  Language.getTranslation("neustarten") + " ?",
				                                                                  MessageBoxExButtons.YesNo,
				                                                                  MessageBoxExIcon.Question))
			{        
				(_vsxFactory as PFVsxFactoryVC).setSingleData("0", "0", "Command", "Reboot", "1");
				// Disconnect manually
				omniButton_Verbinden.DefaultText = "trennen";
				// The button text is forced to "trennen" first, so this click takes the disconnect
				// path whatever the button showed before.
				omniButton_Verbinden_Click(this, EventArgs.Empty);
			}
		}

    }

}
