/*
 * Sets up and drives the main window's connected and disconnected states for the sensor. SetGui
 * builds the form once: texts, title, default storage folders, tooltips, layout, and a status-bar
 * wait limit chosen per connection type. OnShown rebuilds the check views through InitForm, then
 * either starts connecting through showConnectionStatusBar or shows the connect panel via
 * connectSettings(false). The connect button's DefaultText ("verbinden" or "trennen"), set only by
 * connectSettings, is the state that omniButton_Verbinden_Click reads to decide between connecting
 * and disconnecting. Shared state lives in the TheSensor, VCSettings and User singletons, in
 * _vsxFactory and in _statusbarMng, and closing saves view settings and disconnects.
 */
#region Using-Anweisungen

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Controls.Configuration.Connection;
using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.Protocol.DeviceProfiles;
using LORVINOR.Foundation.Protocol.Telegrams;
using LORVINOR.Foundation.Protocol.Telegrams.CommandTelegrams;
using LORVINOR.Foundation.Protocol.Telegrams.RequestReplyTelegrams;
using LORVINOR.Foundation.Protocol.Telegrams.Sensor;
using LORVINOR.Foundation.UI.Configuration;
using LORVINOR.Foundation.UI.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Foundation.Utilities;
using LORVINOR.Foundation.Vsx;
using LORVINOR.Foundation.Vsx.Adapters;
using LORVINOR.Foundation.Vsx.Adapters.Null;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Xml;
using LORVINOR.Products.VcConfig.Properties;
using LORVINOR.Types;

#endregion

namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// Hauptfenster für die VRR-Konfigurationssoftware.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Konstruktion / Destruktion, Initialisierung und Formularabschluss

        /// <summary>
        /// Setzt GUI des Formulars.
        /// </summary>
        /// <param name="connectionText">Verbindungstext.</param>
        private void SetGui(string connectionText)
        {
            // With the UnauthenticatedPrincipal policy, a thread in this app domain whose
            // principal was never set explicitly gets an unauthenticated GenericPrincipal. This
            // must be set before anything first reads Thread.CurrentPrincipal, so it comes first.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.UnauthenticatedPrincipal);
            
            // diese Methode wird vom Windows Form-Designer benötigt
            InitializeComponent();

            // Placement runs after InitializeComponent, because the designer code assigns size and
            // position and would overwrite anything set earlier.
            PlaceMainWindow();
            
            // Panel_Verbinden ausblenden
            tableLayoutPanel_Main.RowStyles[1].Height = 0;

            //Sprache setzen
            Language.changeLanguage(Thread.CurrentThread.CurrentUICulture.Name);
            
            // Anzeige "Benutzer... verbunden"
            toolStripStatusLabel_Verbunden.Text = Language.getTranslation("benutzer") + ": " + User.Instance.UserName + " (" + User.Instance.Role + ") - " + Language.getTranslation("verbunden");
            
            // Anzeige Bereit
            toolStripStatusLabel1.Text = Language.getTranslation("bereit");

            // Titel der Form mit der aktuellen Versionsnummer festlegen
            Text = connectionText + " - Contoso Vision Configurator v";

            try
            {
                // Version.ToString() gives as many dot-separated parts as the Version holds, so
                // the length check below picks the branch.
                string[] tempVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                if (tempVersion.Length == 4)
                {
                    Text = Text + "6.0.0." + tempVersion[3];
                }
                else
                {
                    // A version without exactly four parts ends the title in "6" with no build
                    // part.
                    Text = Text + "6";
                }
            }
            catch
            {
                // Any exception while reading the version ends the title in "5", so the form is
                // still shown.
                Text = Text + "5";
            }

            DialogResult = DialogResult.OK;

            //In den Settings wurde nichts eingestellt, wo Bilder und Datensätze gespeichert werden sollen
            if (VCSettings.Instance.ImagePath == string.Empty)
            {
                // An empty ImagePath means no folder was configured. An "images" folder next to
                // the executable is created, used and saved right away, e.g. base directory
                // C:\App\ gives C:\App\images.
                try
                {
                    if (!Directory.Exists(Thread.GetDomain().BaseDirectory + @"images"))
                    {
                        Directory.CreateDirectory(Thread.GetDomain().BaseDirectory + @"images");
                    }
                    VCSettings.Instance.ImagePath = Thread.GetDomain().BaseDirectory + @"images";
                    // Saving here persists the default at once, so the next start takes the
                    // configured branch and skips folder creation.
                    VCSettings.SaveParameters();
                }
                catch
                {
                    //Wenn die Directory nicht erstellt werden kann, dann kann auf den Stammordner zugegriffen werden
                }
            }
            // Same default as for images, using a "data" folder for data sets. If creating it
            // fails, the exception is swallowed and FilePath stays empty.
            if (VCSettings.Instance.FilePath == string.Empty)
            {
                try
                {
                    if (!Directory.Exists(Thread.GetDomain().BaseDirectory + @"data"))
                    {
                        Directory.CreateDirectory(Thread.GetDomain().BaseDirectory + @"data");
                    }
                    VCSettings.Instance.FilePath = Thread.GetDomain().BaseDirectory + @"data";
                    VCSettings.SaveParameters();
                }
                catch
                {
                    //Wenn die Directory nicht erstellt werden kann, dann kann auf den Stammordner zugegriffen werden
                }
            }

            //Skalierung des Formulars aktivieren, wenn Dpi>96
            AutoScaleMode = AutoScaleMode.Dpi;

            //Statusleiste zurücksetzen (Anzeige: Bereit)
            toolStripStatusLabel1.Text = Language.getTranslation("bereit");

            //Tooltip-Texte setzen
            OmniToolTip t = new OmniToolTip();
            // The second argument is a key string like those passed to Language.getTranslation,
            // not display text.
            t.SetToolTip(omniButton_Verbinden, "verbinden_und_trennen_des_sensors");
            t.SetToolTip(omniButton_LadenPc, "parameter_von_hdd_oeffnen");
            t.SetToolTip(omniButton_SpeichernPc, "parameter_auf_hdd_speichern");
            t.SetToolTip(omniButton_LadenSensor, "parameter_vom_sensor_laden");
            t.SetToolTip(omniButton_SpeichernSensor, "parameter_auf_sensor_speichern");
            t.SetToolTip(omniButton_ResetSensor, "sensor_auf_standardeinstellungen_zuruecksetzen");

            //Datenarray mit NULL belegen
            for (int i = 0; i < _COMMUNICATION_DATA_BUFFER_SIZE; i++)
                _communicationData[i] = new DataSet();

            //Panel Sensordaten standardmäßig einklappen
            if (tableLayoutPanel_Main.RowStyles[tableLayoutPanel_Main.GetRow(panel_Sensordaten)].Height != 0)
            {
                // The sensor data row is collapsed to a fixed height only if it is not already 0.
                // Height = (label height + 5) * rows + (int)(38.5 * DpiX/100). At 96 dpi with a 13
                // px label and 3 rows: 18*3 + (int)36.96 = 54 + 36 = 90 px.
                using (Graphics gp = this.CreateGraphics())
                {
                    // Dividing by 100 (not 96) gives the factor: 0.96 at 96 dpi, 1.44 at 144 dpi.
                    float dpi = gp.DpiX / 100;
                    int rows = 3;
                    // Sensors on the PFCam2000 protocol show one row fewer in the data panel.
                    if (TheSensor.Instance.CurrentProtocolType == TheSensor.ProtocolType.PFCam2000)
                        rows = 2;
                    tableLayoutPanel_Main.RowStyles[tableLayoutPanel_Main.GetRow(panel_Sensordaten)].Height =
                        (omniLabel_Sensortyp.Height + 5) * rows + (int)(38.5 * dpi);
                }
            }

            //Eventhandler zuweisen
            omniContextMenuStripItem_BildLaden.Click += omniToolStripMenuItem_BildLaden_Click;
            // The context-menu items reuse the menu-bar handlers, so both entries behave the same.
            omniContextMenuStripItem_BilderordnerOeffnen.Click += omniToolStripMenuItem_BilderordnerOeffnen_Click;
            omniContextMenuStripItem_BildSpeichern.Click += omniToolStripMenuItem_BildSpeichern_Click;
            // Just after these handlers, the save-all menu text switches to its fieldbus key for
            // CANopen, Profinet, or Ethernet with a sensor type starting with "PCV".
            omniContextMenuStripItem_BildInZwischenablage.Click += omniToolStripMenuItem_BildInZwischenablage_Click;

            // Parameter speichern auf Feldbus-Verbindung umschalten
            omniToolStripMenuItem_AlleParameterSaetzeSpeichern.DefaultText = TheSensor.Instance.CurrentConnectionType ==
                                                                             TheSensor.ConnectionType.Canopen ||
                                                                             TheSensor.Instance.CurrentConnectionType ==
                                                                             TheSensor.ConnectionType.Profinet ||
                                                                             TheSensor.Instance.CurrentConnectionType ==
                                                                             TheSensor.ConnectionType.Profinet ||
                                                                             (TheSensor.Instance.CurrentConnectionType ==
                                                                              TheSensor.ConnectionType.Ethernet &&
                                                                              TheSensor.Instance.Sensortype.StartsWith(
                                                                                  "PCV"))
                                                               ? "alle_parametersaetze_speichern_feldbus"
                                                               : "alle_parametersaetze_speichern";

            //Timerwert für den Timeout im StatusBar (enthält wahrscheinlichkeiten für Verzögerungen in Feldbusbaustein bei Wartezeiten
            if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet)
            {
                // Ethernet gets the shortest status-bar wait limit, 14000 ms.
                _statusbarMng.MaxIntervallToWaitinMs = 14000;
            }
            else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.UsbVCP ||
                     TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Rs485)
            {
                // The serial links, USB VCP and RS485, wait up to 20000 ms.
                _statusbarMng.MaxIntervallToWaitinMs = 20000;
            }
            else
            {
                // Every other connection type, fieldbuses included, waits up to 28000 ms.
                _statusbarMng.MaxIntervallToWaitinMs = 28000;
            }
            // OperationFinished is handled by _statusbarMng_OperationFinished. The manager is also
            // handed the factory so it can subscribe to that factory's data-received events.
            _statusbarMng.OperationFinished += _statusbarMng_OperationFinished;
            _statusbarMng.registerDataReceivedEvents(_vsxFactory as PFVsxFactoryVC);

            // Formulare für Checkerauswahl und Passworteingabe generieren
            int ncctype;
            // ncctype selects the FormNamingControlCode variant. A PFCam2000-protocol or "OFFLINE"
            // sensor gets 1 if its type starts with "SMARTRUNNER", else 0. Every other sensor gets
            // 2.
            if (TheSensor.Instance.CurrentProtocolType == TheSensor.ProtocolType.PFCam2000 ||
                TheSensor.Instance.Sensortype.StartsWith("OFFLINE"))
            {
                if (TheSensor.Instance.Sensortype.StartsWith("SMARTRUNNER"))
                    ncctype = 1;
                else
                    ncctype = 0;
            }
            else
                ncctype = 2;
            // The helper forms are created here once and reused by later handlers instead of being
            // built per use.
            _namingControlCode = new FormNamingControlCode(ncctype);

            _passwordInput = new FormPasswordInput();
            _errorLogOutput = new FormErrorLogOutput();
            // ButtonClicked of the error log form is routed to _errorLogOutput_ButtonClicked for
            // the form's whole lifetime.
            _errorLogOutput.ButtonClicked += _errorLogOutput_ButtonClicked;
        }

        /// <summary>
        /// Ereignis für wenn das Formular im Vordergrund angezeigt wird.
        /// </summary>
        /// <param name="e">Zusätzliche Argumente.</param>
        protected override void OnShown(EventArgs e)
        {
            // Temporär Fensterzustand speichern und Form minimieren
            FormWindowState fTemp = WindowState;
            // Minimizing before base.OnShown and restoring afterwards forces Windows to re-show
            // the window. The saved state in fTemp is the one restored.
            WindowState = FormWindowState.Minimized;

            base.OnShown(e);

            // Fensterzustand wieder in ursprünglichen Zustand zustand bringen (mit Umgehung für Windows XP)
            WindowState = fTemp;
            // Setting TopMost true and then false lifts the window above others without leaving it
            // topmost.
            TopMost = true;
            Focus();
            BringToFront();
            TopMost = false;

            // Minimum widths for the parameter splitter panes; SplitterDistance is saved on
            // closing and must respect them.
            splitContainer_Parameter.Panel1MinSize = 400;
            splitContainer_Parameter.Panel2MinSize = 252;

            // The designer-built check tab control is disposed, and the check and result panels
            // plus the TabControlFactory registry are emptied, so InitForm starts from empty
            // containers.
            _omniTabControl_Checks.Dispose();
            TabControlFactory.clearAllControls();
            panel_Check.Controls.Clear();
            panel_Results.Controls.Clear();

            //Kapitel zum Xml-File hinzufügen und Xml parsen
            InitForm();

            // After activation, a preselected connection type connects at once. With type None,
            // the window is switched to the disconnected layout instead.
            Activate();
            if (TheSensor.Instance.CurrentConnectionType != TheSensor.ConnectionType.None)
            {
                // The connection starts as a long status-bar operation; the connected UI state
                // follows from connectSettings(true) once the factory reports a connection.
                showConnectionStatusBar();
            }
            else
            {
                // Passing false shows the connect panel, sets the button to "verbinden" and
                // disables all sensor-dependent menus and buttons.
                connectSettings(false);
            }
        }

        /// <summary>
        /// OnVisualClosing Ereignis für das Hauptformular ausgelöst
        /// </summary>
        /// <param name="e">Argument to go along with this event</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Factory-created controls are cleared and the factory disconnected before
            // base.OnClosing raises the Closing event.
            TabControlFactory.clearAllControls();
            (_vsxFactory as PFVsxFactoryVC).Disconnect();
            // base.OnClosing raises the Closing event to any handlers attached to it.
            base.OnClosing(e);
        }
        #endregion

        #region Ereignisbehandlungsroutinen / Delegaten des MainForms

        /// <summary>
        /// Alte Einstellungen der Datei aus dem Settings-Ordner löschen.
        /// </summary>
        /// <param name="sender">Lösende Instanz.</param>
        /// <param name="e">Zusätzliche Argumente.</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // WindowState is stored as its int value. A minimized window is stored as Normal,
                // so the next start never opens minimized.
                switch (WindowState)
                {
                    //Position & Größe nicht speichern, wenn maximiert oder minimiert!
                    case FormWindowState.Normal:
                    case FormWindowState.Maximized:
                        VCSettings.Instance.WindowState = (int)WindowState;
                        break;
                    case FormWindowState.Minimized:
                    default:
                        VCSettings.Instance.WindowState = (int)FormWindowState.Normal;
                        break;
                }

                // All the result-view values below and SaveParameters share one try block: any
                // exception, such as a view missing from AllControls, skips every later assignment
                // and the save.
                VCSettings.Instance.ShowOnlyValidPoints =
                    (_omniTabControl_Results.AllControls["DiagramView"] as DiagramViewControl).ShowOnlyValidPoints;
                VCSettings.Instance.ShowImage =
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageVisible;
                VCSettings.Instance.ShowResults =
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ResultVisible;
                VCSettings.Instance.ImageRangeWidth =
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageRangeWidth;
                // SplitterDistance is stored in pixels of the current layout.
                VCSettings.Instance.ParameterMainSplitterPos = splitContainer_Parameter.SplitterDistance;
                // Writes every VCSettings value assigned above to storage in one call.
                VCSettings.SaveParameters();
            }
            catch
            {
            }

            // base.OnClosing raises the Closing event once more, here from the FormClosing path.
            base.OnClosing(e);
        }

        /// <summary>
        /// Verbindung zum Sensor herstellen/abbauen.
        /// </summary>
        /// <param name="sender">Lösende Instanz.</param>
        /// <param name="e">Zusätzliche Argumente.</param>
        private void omniButton_Verbinden_Click(object sender, EventArgs e)
        {
            // With no connection type chosen, the button acts like "new job" and returns without
            // connecting or disconnecting.
            if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.None)
            {
                omniButton_NeuerJob_Click(sender, e);
                return;
            }

            // The button's DefaultText key is the connection state: "trennen" means connected, so
            // this branch disconnects. connectSettings writes the key on every state change.
            if (omniButton_Verbinden.DefaultText == "trennen")
            {
                // The status bar is hidden first so no long operation is shown while
                // disconnecting.
                _statusbarMng.hideStatusBar(true);

                // For PCV, PXV and PGV sensors a measurement stop may be sent before
                // disconnecting.
                if (TheSensor.Instance.Sensortype.StartsWith("PCV") ||
                    TheSensor.Instance.Sensortype.StartsWith("PXV") ||
                    TheSensor.Instance.Sensortype.StartsWith("PGV"))
                {
                    // A disabled check tab control is the condition for sending the stop request
                    // here.
                    if (!_omniTabControl_Checks.Enabled)
                    {
                        // The event is reset before the request so an old signal cannot end the
                        // wait early. WaitOne waits at most 1000 ms and its result is ignored, so
                        // disconnecting continues even without a reply.
                        _pgvStopRequest.Reset();
                        (_vsxFactory as PFVsxFactoryVC).setSingleData("1", "1", "Measurement", "PgvStopRequest", "1");
                        _pgvStopRequest.WaitOne(1000);
                    }
                }

                // The UI switches to the disconnected state before Disconnect is called on the
                // factory.
                connectSettings(false);

                (_vsxFactory as PFVsxFactoryVC).Disconnect();

                // The selected tab and subtab are kept so they can be reselected after the next
                // connect.
                _selectedTab = _omniTabControl_Checks.SelectedIndex;
                _selectedSubtab = _omniTabControl_Checks.SelectedSubtabIndex;
            }
            else if (omniButton_Verbinden.DefaultText == "verbinden")
            {
                // nBaudrate stays 0 if nothing is selected or parsing fails. AllowThousands uses
                // the current culture (provider null), so "115.200" parses to 115200 under a
                // German culture.
                int nBaudrate = 0;
                if (omniComboBox_Baudrate.SelectedItem != null)
                {
                    Int32.TryParse(omniComboBox_Baudrate.SelectedItem.ToString(),
                                   NumberStyles.AllowThousands, null, out nBaudrate);
                }
                // Ethernet needs a numeric port. An unparsable port shows an error and returns
                // before any settings are passed or views cleared.
                if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet)
                {
                    int port = -1;
                    if (!Int32.TryParse(textBox_Port.Text, out port))
                    {
                        MessageBoxExManager.Show(
                            this, Language.getTranslation("wert_ungueltig"),
                            Language.getTranslation("fehler"),
                            MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                        // Returning here leaves the UI in its disconnected state, with no settings
                        // sent to the factory.
                        return;
                    }
                    (_vsxFactory as PFVsxFactoryVC).SetEthernetConnectionSettings(omniIpTextBox_Ip.Text, port);
                }
                else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Rs485)
                {
                    (_vsxFactory as PFVsxFactoryVC).SetRs485PluginSettings(omniComboBox_ComPort.Items.Count > 0
                                                                               ? omniComboBox_ComPort.SelectedItem.ToString()
                                                                               : string.Empty, nBaudrate,
                                                                           omniComboBox_Headadresse.Items.Count > 0
                                                                               ? omniComboBox_Headadresse.SelectedItem.
                                                                                     ToString()
                                                                               : "0");
                }
                else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.UsbSSI)
                {
                    //SSI gibt es nicht!!! Nehmen wir aber für die AK Library mit usb bis wir es ändern im Vc Plugin!
                    (_vsxFactory as PFVsxFactoryVC).SetUsbSsiPluginSettings(omniComboBox_ComPort.Items.Count > 0
                                                                                ? omniComboBox_ComPort.SelectedItem.
                                                                                      ToString()
                                                                                : string.Empty, nBaudrate);
                }
                else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Profibus)
                {
                    (_vsxFactory as PFVsxFactoryVC).SetProfibusPluginSettings(omniComboBox_ComPort.Items.Count > 0
                                                                                  ? omniComboBox_ComPort.SelectedItem.
                                                                                        ToString()
                                                                                  : string.Empty, nBaudrate);
                }
                else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Profinet)
                {
                    (_vsxFactory as PFVsxFactoryVC).SetProfinetPluginSettings(omniComboBox_ComPort.Items.Count > 0
                                                                                  ? omniComboBox_ComPort.SelectedItem.
                                                                                        ToString()
                                                                                  : string.Empty, nBaudrate);
                }
                else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernetip)
                {
                    (_vsxFactory as PFVsxFactoryVC).SetEthernetIpPluginSettings(omniComboBox_ComPort.Items.Count > 0
                                                                                    ? omniComboBox_ComPort.SelectedItem.
                                                                                          ToString()
                                                                                    : string.Empty, nBaudrate);
                }
                else if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Canopen)
                {
                    (_vsxFactory as PFVsxFactoryVC).SetCanOpenPluginSettings(omniComboBox_ComPort.Items.Count > 0
                                                                                 ? omniComboBox_ComPort.SelectedItem.
                                                                                       ToString()
                                                                                 : string.Empty, nBaudrate);
                }
                // Tab positions are remembered before the dynamic controls are cleared below.
                _selectedTab = _omniTabControl_Checks.SelectedIndex;
                _selectedSubtab = _omniTabControl_Checks.SelectedSubtabIndex;

                // Dynamic controls, result overlays, drawings and log messages are cleared before
                // connecting so nothing from an earlier sensor remains.
                clearAllDynamicControls();
                (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ClearResultControls();
                (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ClearDraws();
                // Log messages of the previous session are removed along with the views.
                _formLogOutput.ClearLogMessages();

                // The connection settings passed above are used by StartConnection, which runs
                // under the status bar.
                showConnectionStatusBar();
            }
        }

        #endregion

        #region Formularsteuerungsroutinen des MainForms

        /// <summary>
        /// StatusBar anzeigen, wenn gerade Verbunden wird.
        /// </summary>
        private void showConnectionStatusBar()
        {
            // StartConnection is passed as a method group and run by the status bar manager as a
            // ConnectionStatus operation. It shares the manager, and the wait limit set in SetGui,
            // with every other long operation.
            _statusbarMng.showStatusBarForLongOperation(
                StatusDataType.ConnectionStatus, false,
                (_vsxFactory as PFVsxFactoryVC).StartConnection);
        }

        /// <summary>
        /// Controls ein-/ausblenden, je nachdem ob Sensor verbunden ist.
        /// </summary>
        /// <param name="connected">Gibt an, ob die Verbindung zum Sensor besteht.</param>
        /// <returns>Erfolg</returns>
        protected virtual bool connectSettings(bool connected)
        {
            // The Resources type's full name is the base name of the embedded resources. The
            // images "verbinden", "trennen", "red_circle" and "green_circle" are loaded from
            // there.
            var resManager = new ResourceManager(typeof(Resources).ToString(),Assembly.GetExecutingAssembly());
            // The disconnected layout is applied unconditionally; it does not check _vsxFactory.
            if (!connected)
            {
                using (Graphics gp = this.CreateGraphics())
                {
                    // Column widths are design widths times DpiX/100. At 96 dpi, 109 becomes
                    // 104.64 px.
                    float dpi = gp.DpiX / 100;
                    // Panel_Verbinden einblenden
                    tableLayoutPanel_Main.RowStyles[1].Height = 36 * dpi;

                    //NEUE BREITEN FESTLEGEN
                    tableLayoutPanel1.ColumnStyles[0].Width = TheSensor.Instance.CurrentConnectionType ==
                                                              TheSensor.ConnectionType.Usb ||
                                                              TheSensor.Instance.CurrentConnectionType ==
                                                              TheSensor.ConnectionType.None
                                                                  ? 0f
                                                                  : 109f * dpi;
                    // Columns 1 and 2 (30 and 155 units wide) show only for Ethernet.
                    tableLayoutPanel1.ColumnStyles[1].Width = TheSensor.Instance.CurrentConnectionType ==
                                                              TheSensor.ConnectionType.Ethernet
                                                                  ? 30f * dpi
                                                                  : 0f;
                    tableLayoutPanel1.ColumnStyles[2].Width = TheSensor.Instance.CurrentConnectionType ==
                                                              TheSensor.ConnectionType.Ethernet
                                                                  ? 155f * dpi
                                                                  : 0f;
                    // Columns 3 and 4 need both Ethernet and a user in the Service role. At 96 dpi
                    // each is 62.4 px, otherwise 0.
                    tableLayoutPanel1.ColumnStyles[3].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet &&
                         User.Instance.IsInRole(UserLevel.Service.ToString()))
                            ? 65f * dpi
                            : 0f;
                    tableLayoutPanel1.ColumnStyles[4].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet &&
                         User.Instance.IsInRole(UserLevel.Service.ToString()))
                            ? 65f * dpi
                            : 0f;
                    // Columns 5 to 9 are hidden for Ethernet, USB and None, so they appear only
                    // for serial and fieldbus types. For Rs485 at 96 dpi they are 80.64, 120,
                    // 80.64, 80.64 and 120 px.
                    tableLayoutPanel1.ColumnStyles[5].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.None) ? 0f : 84f * dpi;
                    tableLayoutPanel1.ColumnStyles[6].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.None) ? 0f : 125f * dpi;
                    tableLayoutPanel1.ColumnStyles[7].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.None) ? 0f : 84f * dpi;
                    tableLayoutPanel1.ColumnStyles[8].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.None) ? 0f : 84f * dpi;
                    tableLayoutPanel1.ColumnStyles[9].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernet ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ||
                         TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.None) ? 0f : 125f * dpi;
                    // Columns 10 and 11 appear only for Rs485; every other type sets both to 0.
                    tableLayoutPanel1.ColumnStyles[10].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Rs485) ? 84f * dpi : 0f;
                    tableLayoutPanel1.ColumnStyles[11].Width =
                        (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Rs485) ? 125f * dpi : 0f;
                }
                // Verbindungsstatus über Button und Statusleiste ändern
                omniButton_Verbinden.DefaultText = "verbinden";

                // Images are swapped before the menus are disabled. A missing resource shows the
                // message and returns false, so the enabling code at the end is never reached.
                try
                {
                    omniButton_Verbinden.Image = resManager.GetObject("verbinden") as Image;
                    toolStripStatusLabel_Verbunden.Image = resManager.GetObject("red_circle") as Image;
                    toolStripStatusLabel_Verbunden.Text = Language.getTranslation("benutzer") + ": " +
                                                          User.Instance.UserName + " (" + User.Instance.Role + ") - " +
                                                          Language.getTranslation("nicht_verbunden");
                }
                catch (Exception ex)
                {
                    MessageBoxExManager.Show(ex.Message);
                    omniButton_Verbinden.Image = null;
                    toolStripStatusLabel_Verbunden.Image = null;
                    return false;
                }

                // Verbindungs- und Synchronisationsbildanzeige global in den Settings speichern
                try
                {
                    // On every disconnect, the current image and result visibility are copied into
                    // the global settings. Any error is ignored so disconnecting still completes.
                    VCSettings.Instance.ShowImage =
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageVisible;
                    VCSettings.Instance.ShowResults =
                        (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ResultVisible;
                }
                catch
                {
                }
            }
            else
            {
                // The connected layout is applied only if the factory reports a live connection.
                if (_vsxFactory.Connected)
                {
                    // Panel_Verbinden ausblenden
                    tableLayoutPanel_Main.RowStyles[1].Height = 0;
                    // "trennen" makes the next button click take the disconnect branch.
                    omniButton_Verbinden.DefaultText = "trennen";

                    try
                    {
                        // If the images cannot be loaded, both are cleared and false is returned
                        // before the status text and menus change.
                        omniButton_Verbinden.Image = resManager.GetObject("trennen") as Image;
                        toolStripStatusLabel_Verbunden.Image = resManager.GetObject("green_circle") as Image;
                    }
                    catch
                    {
                        omniButton_Verbinden.Image = null;
                        toolStripStatusLabel_Verbunden.Image = null;
                        return false;
                    }
                    // The status text is updated only after both images loaded.
                    toolStripStatusLabel_Verbunden.Text = Language.getTranslation("benutzer") + ": " +
                                                          User.Instance.UserName + " (" + User.Instance.Role + ") - " +
                                                          Language.getTranslation("verbunden");

                    // Bilder und Checkergebnis löschen
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).Image = null;
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).OriginalImage =
                        null;
                    (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ClearShapes();
                    (_omniTabControl_Results.AllControls["PositionView"] as PositionViewControl).ClearShapes();
                    (_omniTabControl_Results.AllControls["Sharpness"] as Sharpness).ClearShapes();

                    // Titel entsprechend anpassen
                    if (TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Usb ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Rs485 ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.UsbSSI ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Profibus ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Profinet ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Ethernetip ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.Canopen ||
                        TheSensor.Instance.CurrentConnectionType == TheSensor.ConnectionType.UsbVCP)
                    {
                        // USB, serial and fieldbus types use element 4 of ConnectionSettings as
                        // the title prefix; all other types use the IP text box.
                        Text = TheSensor.Instance.ConnectionSettings[4] + " - Contoso Vision Configurator v";
                    }
                    else
                    {
                        Text = omniIpTextBox_Ip.Text + " - Contoso Vision Configurator v";
                    }
                    try
                    {
                        string[] tempVersion =
                            Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                        if (tempVersion.Length == 4)
                        {
                            Text = Text + "6.0.0." + tempVersion[3];
                        }
                        else
                        {
                            Text = Text + "6";
                        }
                    }
                    catch
                    {
                        Text = Text + "5";
                    }
                }
                else
                {
                    if (connected)
                        MessageBoxExManager.Show(this, Language.getTranslation("keine_verbindung_zum_sensor"),
                                                 Language.getTranslation("fehler"),
                                                 MessageBoxExButtons.OK, MessageBoxExIcon.Error);
                    // Returning false here leaves the button text, panel and menu states as they
                    // were.
                    return false;
                }
            }

            // Reached after a successful disconnect layout or a confirmed connection. Every item
            // below is enabled exactly when connected is true.
            omniToolStripMenuItem_AngezeigteMeldungstypen.Enabled = connected;
            omniToolStripMenuItem_MitSensorSynchronisieren.Enabled = connected;
            omniToolStripMenuItem_XmlDateiSenden.Enabled = connected;
            omniToolStripMenuItem_EinstellungenLaden.Enabled = connected;
            omniToolStripMenuItem_EinstellungenSpeichern.Enabled = connected;
            omniToolStripMenuItem_SensorstatusAnzeigen.Enabled = connected;
            omniToolStripMenuItem_MitSensorSynchronisieren.Enabled = connected;
            omniToolStripMenuItem_Firmwareupdate.Enabled = connected;
            omniToolStripMenuItem_BildSpeichern.Enabled = connected;
            omniToolStripMenuItem_Weissabgleich.Enabled = connected;
            omniToolStripMenuItem_DeltaNearAdjust.Enabled = connected;
            omniToolStripMenuItem_LedCalibration.Enabled = connected;

            omniContextMenuStripItem_BildSpeichern.Enabled = connected;
            omniButton_LadenSensor.Enabled = connected;
            omniButton_SpeichernSensor.Enabled = connected;
            omniButton_ParameterKommandos.Enabled = connected;
            omniButton_ResetSensor.Enabled = connected;
            // flowLayoutPanel2 is enabled and disabled as a whole, together with all controls it
            // contains.
            flowLayoutPanel2.Enabled = connected;

            (_omniTabControl_Results.AllControls["PositionView"] as PositionViewControl).Enabled = connected;
            (_omniTabControl_Results.AllControls["Sharpness"] as Sharpness).Enabled = connected;

            (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ImageStatsVisible =
                (!TheSensor.Instance.Sensortype.StartsWith("PCV") && !TheSensor.Instance.Sensortype.StartsWith("PGV"));
            (_omniTabControl_Results.AllControls["ResultView"] as PictureResultViewControl).ColorValuesVisible =
                (!TheSensor.Instance.Sensortype.StartsWith("PCV") && !TheSensor.Instance.Sensortype.StartsWith("PGV") &&
                 !TheSensor.Instance.Sensortype.StartsWith("PXV")) || TheSensor.Instance.Sensortype.StartsWith("PGV SNOX") ||
                User.Instance.IsInRole(UserLevel.Entwickler.ToString());
            // The visibility rules just above: image stats are hidden for types starting with
            // "PCV" or "PGV". Color values are also hidden for "PXV", but shown for "PGV SNOX…"
            // types and for any user in the Entwickler role. For example, "PGV SNOX 1" hides stats
            // but shows colors.
            return true;
        }

        #endregion

    }
}
