// Stand-in for PFVsxFactoryVC of the sensor SDK LORVINOR.Foundation.VsxFactory, the factory for
// VC sensors that the configurator (010) and the SmartRunner wizard (011) create: connection and
// plugin settings, parameters, job and parameter-set files, firmware update, version, log and
// keep-alive. Written from their calls; the sensor is the simulated one of PFVsxFactory.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.VsxFactory
{
    /// <summary>
    /// Factory for VC sensors. Give connection settings (Ethernet, USB VCP or one of the
    /// plugins), then StartConnection; requests are answered by events (see PFVsxFactory).
    /// </summary>
    public partial class PFVsxFactoryVC : PFVsxFactory
    {
        #region Members
        /// <summary>how the sensor is reached ("Ethernet 127.0.0.1:10001", "Rs485 COM1 ..."); null: not set</summary>
        private string _connection;
        /// <summary>sensor name passed with the plugin settings</summary>
        private string _sensorName;
        /// <summary>IP address of the Ethernet settings</summary>
        private string _ipAddress;
        private Timer _keepAlive;
        private bool _useKeepAlive;
        #endregion

        #region Constructor
        /// <summary>
        /// A factory without connection settings.
        /// </summary>
        public PFVsxFactoryVC()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Firmware version of the sensor; empty before the first connection.
        /// </summary>
        public string FirmwareVersion
        {
            get { lock (_sensorLock) { return _sensor == null ? string.Empty : _sensor.FirmwareVersion; } }
        }

        /// <summary>
        /// Main firmware version (major.minor); 0 before the first connection.
        /// </summary>
        public float MainFirmwareVersion
        {
            get { lock (_sensorLock) { return _sensor == null ? 0f : _sensor.MainFirmwareVersion; } }
        }

        /// <summary>
        /// MAC address of the sensor; empty before the first connection.
        /// </summary>
        public string MacAddress
        {
            get { lock (_sensorLock) { return _sensor == null ? string.Empty : _sensor.MacAddress; } }
        }

        /// <summary>
        /// While set, the factory sends a keep-alive every second; the sensor answers with
        /// EchoReceived.
        /// </summary>
        public bool UseKeepAlive
        {
            get { return _useKeepAlive; }
            set
            {
                _useKeepAlive = value;
                if (_keepAlive != null)
                {
                    _keepAlive.Dispose();
                    _keepAlive = null;
                }
                if (value)
                {
                    _keepAlive = new Timer(delegate { Request("<KEEP_ALIVE/>", SendEcho); }, null, 1000, 1000);
                }
            }
        }
        #endregion

        #region Connection settings
        /// <summary>
        /// The sensor is reached over Ethernet.
        /// </summary>
        public void SetEthernetConnectionSettings(string ipAddress, int port)
        {
            _ipAddress = ipAddress;
            _sensorName = null;
            _connection = "Ethernet " + ipAddress + ":" + port;
        }

        /// <summary>
        /// The sensor is reached over a USB virtual COM port.
        /// </summary>
        public void SetUsbVcpConnectionSettings(string comPort)
        {
            _sensorName = null;
            _connection = "UsbVCP " + comPort;
        }

        /// <summary>The sensor is reached over RS485 (sensor name, COM port, baud rate, head address).</summary>
        public void SetRs485PluginSettings(string sensorName, string comPort, int baudrate, string headAddress)
        {
            SetPlugin("Rs485", sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over RS485; the sensor name stays.</summary>
        public void SetRs485PluginSettings(string comPort, int baudrate, string headAddress)
        {
            SetPlugin("Rs485", _sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over USB SSI.</summary>
        public void SetUsbSsiPluginSettings(string sensorName, string comPort, int baudrate, string headAddress)
        {
            SetPlugin("UsbSSI", sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over USB SSI; sensor name and head address stay.</summary>
        public void SetUsbSsiPluginSettings(string comPort, int baudrate)
        {
            SetPlugin("UsbSSI", _sensorName, comPort, baudrate, null);
        }

        /// <summary>The sensor is reached over Profibus.</summary>
        public void SetProfibusPluginSettings(string sensorName, string comPort, int baudrate, string headAddress)
        {
            SetPlugin("Profibus", sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over Profibus; sensor name and head address stay.</summary>
        public void SetProfibusPluginSettings(string comPort, int baudrate)
        {
            SetPlugin("Profibus", _sensorName, comPort, baudrate, null);
        }

        /// <summary>The sensor is reached over Profinet.</summary>
        public void SetProfinetPluginSettings(string sensorName, string comPort, int baudrate, string headAddress)
        {
            SetPlugin("Profinet", sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over Profinet; sensor name and head address stay.</summary>
        public void SetProfinetPluginSettings(string comPort, int baudrate)
        {
            SetPlugin("Profinet", _sensorName, comPort, baudrate, null);
        }

        /// <summary>The sensor is reached over EtherNet/IP.</summary>
        public void SetEthernetIpPluginSettings(string sensorName, string comPort, int baudrate, string headAddress)
        {
            SetPlugin("Ethernetip", sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over EtherNet/IP; sensor name and head address stay.</summary>
        public void SetEthernetIpPluginSettings(string comPort, int baudrate)
        {
            SetPlugin("Ethernetip", _sensorName, comPort, baudrate, null);
        }

        /// <summary>The sensor is reached over CANopen.</summary>
        public void SetCanOpenPluginSettings(string sensorName, string comPort, int baudrate, string headAddress)
        {
            SetPlugin("Canopen", sensorName, comPort, baudrate, headAddress);
        }

        /// <summary>The sensor is reached over CANopen; sensor name and head address stay.</summary>
        public void SetCanOpenPluginSettings(string comPort, int baudrate)
        {
            SetPlugin("Canopen", _sensorName, comPort, baudrate, null);
        }

        private void SetPlugin(string plugin, string sensorName, string comPort, int baudrate, string headAddress)
        {
            _sensorName = sensorName;
            _connection = plugin + " " + comPort + " " + baudrate + " " + headAddress;
        }

        /// <summary>
        /// Opens the session. Succeeds when connection settings were given; the sensor played
        /// is the one ChooseDescription picks for the sensor name passed with the plugin
        /// settings. Takes a moment, as a device does.
        /// </summary>
        public bool StartConnection()
        {
            if (_connection == null)
            {
                return false;
            }
            string description;
            try
            {
                description = ChooseDescription(_sensorName);
                // An open session is replaced; its pending answers are dropped.
                BeginSession(description);
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                Answer(() => SendInternalError(ErrorTypes.BadXMLFile, ex.Message));
                return false;
            }
            lock (_sensorLock)
            {
                if (_ipAddress != null)
                {
                    _sensor.IpAddress = _ipAddress;
                }
            }
            Thread.Sleep(50);
            string connection = _connection;
            Answer(() => Transmit("<CONNECT To=\"" + connection + "\"/>", false));
            return true;
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Asks for one parameter: GetSingleDataReceived with SETTINGS/CONFIGURATION/PARAMETER.
        /// </summary>
        public void GetSpecificSingleParameter(int version, string configurationId, string parameterId)
        {
            GetSpecificSingleParameter(version, configurationId, parameterId, string.Empty);
        }

        /// <summary>
        /// Asks for one parameter, entry subParameterId of an indexed one (the error memory).
        /// </summary>
        public void GetSpecificSingleParameter(int version, string configurationId, string parameterId, string subParameterId)
        {
            Request("<GET Config=\"" + configurationId + "\" Id=\"" + parameterId + "\" Sub=\"" + subParameterId + "\"/>", () =>
            {
                XmlElement single = null;
                lock (_sensorLock)
                {
                    string key = _sensor.KeyOf(configurationId, parameterId);
                    if (_sensor.Has(key))
                    {
                        single = _sensor.Single(new XmlDocument(), key, subParameterId);
                    }
                }
                if (single == null)
                {
                    SendError(SensorErrors.InternalWorkbenchError, "unknown parameter " + configurationId + "/" + parameterId);
                    return;
                }
                SendSingle(single);
            });
        }

        /// <summary>
        /// Asks for one configuration: GetConfigDataReceived with SETTINGS holding it.
        /// </summary>
        public void sendGetConfigData(string settingsVersion, string configurationVersion, string configurationId)
        {
            Request("<GET_CONFIG Id=\"" + configurationId + "\"/>", () =>
            {
                XmlElement settings;
                lock (_sensorLock)
                {
                    settings = _sensor.Settings(new XmlDocument(), new[] { configurationId });
                }
                if (!settings.HasChildNodes)
                {
                    SendError(SensorErrors.InternalWorkbenchError, "unknown configuration " + configurationId);
                    return;
                }
                SendConfig(settings);
            });
        }

        /// <summary>
        /// Sets one parameter; the sensor answers with its value (GetSingleDataReceived). A
        /// function-call parameter acts as the ACTION elements of the description say: Trigger,
        /// TriggerLed and Teach take a frame, GetImage sends it as an image, GetLines sends its
        /// line profile, StartMeasurement measures a new frame (Measurement configuration, result
        /// and drawing, then the live results: image, result XML, drawings and positions) and
        /// every trigger after it until StopMeasurement, AutoExposure computes the exposure,
        /// Command runs a parameter-set command word, SendProfile selects the profile that
        /// name and information are kept for (base64 {1, profile}), ClearErrors clears the error
        /// memory, LoadImage takes an image file as the scene, Reboot ends the session with the
        /// stored set; Calibrate is acknowledged only. A value the sensor does not take is reported with ErrorReceived.
        /// </summary>
        public void setSingleData(string settingsVersion, string configurationVersion, string configurationId, string parameterId, string value)
        {
            Request("<SET Config=\"" + configurationId + "\" Id=\"" + parameterId + "\" Value=\"" + System.Security.SecurityElement.Escape(value) + "\"/>", () =>
            {
                string key, action, error;
                lock (_sensorLock)
                {
                    key = _sensor.KeyOf(configurationId, parameterId);
                    action = _sensor.ActionOf(key);
                    error = _sensor.Set(key, value);
                }
                if (error != null)
                {
                    SendError(SensorErrors.InternalWorkbenchError, error);
                    if (!Has(key))
                    {
                        return;
                    }
                }
                Log("INFO", key + " = " + value);
                if (action != null && error == null && !Act(action, key, value))
                {
                    return;
                }
                XmlElement single;
                lock (_sensorLock)
                {
                    single = _sensor.Single(new XmlDocument(), key);
                }
                SendSingle(single);
            });
        }

        private bool Has(string key)
        {
            lock (_sensorLock) { return _sensor.Has(key); }
        }

        /// <summary>
        /// What a function-call parameter does; false when the session ended.
        /// </summary>
        private bool Act(string action, string key, string value)
        {
            string configurationId = key.Substring(0, key.IndexOf('/'));
            switch (action)
            {
                case "Trigger":
                case "TriggerLed":
                    lock (_sensorLock)
                    {
                        if (_sensor.Measuring)
                        {
                            // while measuring, each trigger is measured
                            goto case "StartMeasurement";
                        }
                        _sensor.Trigger(action == "TriggerLed");
                    }
                    break;
                case "Teach":
                    {
                        // a teach takes a frame and sets the auto exposure for the object in it
                        XmlElement taught;
                        lock (_sensorLock)
                        {
                            _sensor.Trigger(false);
                            taught = _sensor.Single(new XmlDocument(), _sensor.AutoExposure());
                        }
                        SendSingle(taught);
                    }
                    break;
                case "GetImage":
                    {
                        System.Drawing.Bitmap image;
                        byte[] raw;
                        uint frame;
                        lock (_sensorLock)
                        {
                            if (!_sensor.HasFrame) _sensor.Trigger(false);
                            image = _sensor.Image(out raw);
                            frame = _sensor.FrameCounter;
                        }
                        SendFrame(image, raw, frame);
                    }
                    break;
                case "GetLines":
                    {
                        Types.LineMulti lines;
                        uint frame;
                        lock (_sensorLock)
                        {
                            if (!_sensor.HasFrame) _sensor.Trigger(false);
                            lines = _sensor.Lines();
                            frame = _sensor.FrameCounter;
                        }
                        SendLines(lines, frame);
                    }
                    break;
                case "StartMeasurement":
                    {
                        DrawingResultContainer drawing = new DrawingResultContainer { DataVersion = 1 };
                        XmlElement measurement;
                        Polygon3DSingle outline;
                        lock (_sensorLock)
                        {
                            _sensor.Measuring = true;
                            _sensor.Trigger(false);
                            outline = _sensor.Measure(ConstantMeasurement);
                            drawing.FrameCounter = _sensor.FrameCounter;
                            drawing.Lines = _sensor.Lines();
                            drawing.Status = (ushort)(outline.Points.Count > 0 ? 0 : 1);
                            if (outline.Points.Count > 0)
                            {
                                drawing.ContainerList.Add(outline);
                            }
                            measurement = _sensor.Settings(new XmlDocument(), new[] { ConstantMeasurement });
                        }
                        SendResult(measurement, drawing);
                        SendLiveResults(ConstantMeasurement, outline);
                        if (drawing.Status != 0)
                        {
                            SendError(SensorErrors.CurrentObjectMeasureError, "no object in frame " + drawing.FrameCounter);
                        }
                    }
                    break;
                case "StopMeasurement":
                    lock (_sensorLock) { _sensor.Measuring = false; }
                    break;
                case "AutoExposure":
                    {
                        XmlElement exposure;
                        lock (_sensorLock) { exposure = _sensor.Single(new XmlDocument(), _sensor.AutoExposure()); }
                        SendSingle(exposure);
                    }
                    break;
                case "Command":
                    try
                    {
                        lock (_sensorLock) { _sensor.RunCommand(int.Parse(value, CultureInfo.InvariantCulture)); }
                    }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
                    {
                        SendError(SensorErrors.InternalWorkbenchError, "command " + value + ": " + ex.Message);
                    }
                    break;
                case "SendProfile":
                    {
                        byte[] data;
                        try
                        {
                            data = Convert.FromBase64String(value);
                        }
                        catch (FormatException)
                        {
                            data = new byte[0];
                        }
                        if (data.Length != 2 || data[0] != 1 || data[1] < 1 || data[1] > SimulatedSensor.PROFILES)
                        {
                            SendError(SensorErrors.InternalWorkbenchError, "no profile request: " + value);
                        }
                        else
                        {
                            lock (_sensorLock) { _sensor.SelectedProfile = data[1]; }
                        }
                    }
                    break;
                case "ClearErrors":
                    lock (_sensorLock) { _sensor.ClearErrors(); }
                    break;
                case "LoadImage":
                    try
                    {
                        using (System.Drawing.Bitmap scene = new System.Drawing.Bitmap(value))
                        {
                            lock (_sensorLock) { _sensor.SetScene(scene); }
                        }
                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is IOException)
                    {
                        SendError(SensorErrors.InternalWorkbenchError, "image " + value + ": " + ex.Message);
                    }
                    break;
                case "Reboot":
                    lock (_sensorLock) { _sensor.LoadStoredSettings(); }
                    EndSession();
                    return false;
            }
            return true;
        }

        /// <summary>id of the configuration of the measurement results</summary>
        private const string ConstantMeasurement = "Measurement";
        #endregion

        #region Files
        /// <summary>
        /// Writes the sensor's structure and current settings as a job file (_pfc), leaving out
        /// what the user level may not see; SaveDataOnHddReceived follows.
        /// </summary>
        public void SaveSettingsRestrictedToFile(string file, UserLevel userLevel)
        {
            SaveSettingsRestrictedToFile(file, (int)userLevel, false);
        }

        /// <summary>
        /// As SaveSettingsRestrictedToFile(string, UserLevel), with the level as a number.
        /// </summary>
        public void SaveSettingsRestrictedToFile(string file, int userLevel)
        {
            SaveSettingsRestrictedToFile(file, userLevel, false);
        }

        /// <summary>
        /// As SaveSettingsRestrictedToFile(string, UserLevel); with append the job is added
        /// behind what the file holds (a saved raw image). A level outside the user levels
        /// restricts nothing.
        /// </summary>
        public void SaveSettingsRestrictedToFile(string file, int userLevel, bool append)
        {
            if (!Connected)
            {
                return;
            }
            UserLevel level = Enum.IsDefined(typeof(UserLevel), userLevel) ? (UserLevel)userLevel : UserLevel.Entwickler;
            lock (_sensorLock)
            {
                _sensor.WriteJobFile(file, level, append);
            }
            Answer(SendSavedOnHdd);
        }

        /// <summary>
        /// Writes a job document made by the program (offline) to a file, leaving out what the
        /// user level may not see; SaveDataOnHddReceived follows.
        /// </summary>
        public void SaveDocToFile(XmlDocument document, string file, UserLevel userLevel)
        {
            SimulatedSensor.WriteDocument(document, file, userLevel, false);
            Answer(SendSavedOnHdd);
        }

        /// <summary>
        /// Writes profile index into a parameter-set file (_pfs, or profile by profile a complete
        /// set _pfa); SaveDataOnHddReceived follows.
        /// </summary>
        public void SaveParametersetToFile(string file, byte index)
        {
            if (!Connected || index < 1 || index > SimulatedSensor.PROFILES)
            {
                return;
            }
            lock (_sensorLock)
            {
                _sensor.WriteParameterSet(file, index);
            }
            Answer(SendSavedOnHdd);
        }

        /// <summary>
        /// Loads a profile of a parameter-set file into profile slot job (with unzip the file's
        /// profile of that number, else its first); AcceptDataReceived follows. Returns false when
        /// not connected or the file holds no such profile of this sensor type.
        /// </summary>
        public bool SetMultiprofileSet(string file, int job, bool unzip)
        {
            if (!Connected || !File.Exists(file))
            {
                return false;
            }
            bool taken;
            lock (_sensorLock)
            {
                taken = _sensor.ReadParameterSet(file, job, unzip);
            }
            if (taken)
            {
                Request("<SET_PROFILE Job=\"" + job + "\"/>", SendAccept);
            }
            return taken;
        }

        /// <summary>
        /// Sends a VSX file to the sensor: the values of its SETTINGS are set, then all data
        /// follows. A file that is not VSX XML is reported with InvalidVsxDataReceived.
        /// </summary>
        public void SendVsxFile(string file)
        {
            string text = File.ReadAllText(file);
            Request("<SEND_FILE File=\"" + Path.GetFileName(file) + "\"/>", () =>
            {
                XmlDocument document = new XmlDocument();
                try
                {
                    document.LoadXml(text);
                }
                catch (XmlException ex)
                {
                    SendInvalid(ex.Message, text);
                    return;
                }
                XmlNode settings = document.SelectSingleNode("//" + Elements.SETTINGS);
                if (settings == null)
                {
                    SendInvalid("no " + Elements.SETTINGS + " in " + file, text);
                    return;
                }
                foreach (XmlElement configuration in settings.SelectNodes(Elements.CONFIGURATION.ToString()))
                {
                    foreach (XmlElement parameter in configuration.ChildNodes.OfType<XmlElement>())
                    {
                        string error;
                        lock (_sensorLock)
                        {
                            string key = _sensor.KeyOf(configuration.GetAttribute(Attributes.Id.ToString()), parameter.GetAttribute(Attributes.Id.ToString()));
                            error = _sensor.ActionOf(key) != null ? null : _sensor.Set(key, parameter.GetAttribute(Attributes.Value.ToString()));
                        }
                        if (error != null)
                        {
                            SendError(SensorErrors.InternalWorkbenchError, error);
                        }
                    }
                }
                SendAllData(DataModifier.None, StatusDataType.LOAD);
            });
        }

        /// <summary>
        /// Shows a VSX file (STRUCTURE and SETTINGS) as if the sensor had sent it:
        /// GetAllDataReceived with the file's nodes; the sensor is not changed. A file that is not
        /// VSX XML raises InternalError BadXMLFile.
        /// </summary>
        public void LoadVsxFile(string file)
        {
            string text = File.ReadAllText(file);
            Answer(() =>
            {
                XmlDocument document = new XmlDocument();
                try
                {
                    document.LoadXml(text);
                }
                catch (XmlException ex)
                {
                    SendInternalError(ErrorTypes.BadXMLFile, file + ": " + ex.Message);
                    return;
                }
                XmlNode structure = document.SelectSingleNode("//" + Elements.STRUCTURE);
                XmlNode settings = document.SelectSingleNode("//" + Elements.SETTINGS);
                if (settings == null)
                {
                    SendInternalError(ErrorTypes.BadXMLFile, file);
                    return;
                }
                SendAll(structure ?? document.CreateElement(Elements.STRUCTURE.ToString()), settings, DataModifier.None);
            });
        }
        #endregion

        #region Firmware
        /// <summary>
        /// Sends a main firmware file (*.{SensorType}_update): status lines (XmlStatusDataReceived)
        /// and progress between DataBegin (LOAD_FIRMWARE) and DataEnd; a file that is not for this
        /// sensor is refused with a firmware error (ErrorReceived). Throws when the file cannot be
        /// read.
        /// </summary>
        public void sendFirmwareupdate(string file)
        {
            SendFirmware(file, "UPDATE_ALL", "_update");
        }

        /// <summary>
        /// Sends a common firmware file (*.*.{SensorType}_hex), as sendFirmwareupdate.
        /// </summary>
        public void sendFirmwareupdateCommon(string file)
        {
            SendFirmware(file, "UPDATE_COMMON", "_hex");
        }

        /// <summary>
        /// Sends a DSP firmware file (*.{SensorType}_hex), as sendFirmwareupdate.
        /// </summary>
        public void sendFirmwareupdateDsp(string file)
        {
            SendFirmware(file, "UPDATE_DSP", "_hex");
        }

        private void SendFirmware(string file, string statusType, string ending)
        {
            byte[] firmware = File.ReadAllBytes(file);
            string sensorType = SensorType;
            Request("<FIRMWARE Type=\"" + statusType + "\" File=\"" + Path.GetFileName(file) + "\" Size=\"" + firmware.Length + "\"/>", () =>
            {
                SendBegin(StatusDataType.LOAD_FIRMWARE);
                if (!file.EndsWith("." + sensorType + ending, StringComparison.OrdinalIgnoreCase) || firmware.Length == 0)
                {
                    SendStatus(statusType, "ERROR", Path.GetFileName(file) + " is no firmware file of " + sensorType);
                    SendError(SensorErrors.InternalFirmwareMasterError, Path.GetFileName(file) + " refused");
                    SendEnd();
                    return;
                }
                SendStatus(statusType, "BUSY", "Sending file to device... Please do not switch off or disconnect device.");
                uint checksum = 0;
                const int block = 4096;
                for (int sent = 0; sent < firmware.Length; sent += block)
                {
                    int end = Math.Min(firmware.Length, sent + block);
                    for (int i = sent; i < end; i++)
                    {
                        checksum = (checksum << 1 | checksum >> 31) ^ firmware[i];
                    }
                    SendProgress(end, firmware.Length);
                }
                SendStatus(statusType, "OK", firmware.Length + " bytes taken, checksum " + checksum.ToString("X8"));
                SendEnd();
            });
        }
        #endregion

        #region Version, state and log
        /// <summary>
        /// Asks for the VSX version and features (VersionReceived) and the sensor information
        /// (SensorInformationDataReceived).
        /// </summary>
        public void sendGetVersionMessage()
        {
            Request("<GET_VERSION/>", SendVersion);
        }

        /// <summary>
        /// Asks for the sensor's state: a STATUS line (XmlStatusDataReceived) with type,
        /// firmware, frames taken and entries in the error memory.
        /// </summary>
        public void getSensorState()
        {
            Request("<GET_STATE/>", () =>
            {
                string text;
                lock (_sensorLock)
                {
                    text = "Type " + _sensor.SensorType + ", firmware " + _sensor.FirmwareVersion + ", frames " + _sensor.FrameCounter +
                           ", errors " + _sensor.ErrorCount;
                }
                SendStatus("SENSOR", "OK", text);
            });
        }

        /// <summary>
        /// Asks for the log message filter: GetLogReceived.
        /// </summary>
        public void sendGetLogMessage()
        {
            Request("<GET_LOG/>", () =>
            {
                int value;
                lock (_sensorLock) { value = _sensor.LogMessageValue; }
                SendLogValue(value);
            });
        }

        /// <summary>
        /// Sets the log message filter (0: no log lines); AcceptDataReceived follows.
        /// </summary>
        public void sendLogMessageValue(int messageValue)
        {
            Request("<SET_LOG Value=\"" + messageValue + "\"/>", () =>
            {
                lock (_sensorLock) { _sensor.LogMessageValue = messageValue; }
                SendAccept();
            });
        }
        #endregion
    }
}
