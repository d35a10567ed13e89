// Stand-in for the base class PFVsxFactory of the sensor SDK LORVINOR.Foundation.VsxFactory: the
// session with one sensor, its answers (all events of the SDK) and the calls the configurator
// (010) makes on its field typed PFVsxFactory. Written from the callers in 010 (MainForm*.cs,
// StatusBar.cs) and 011 (SmartRunner.cs, StatusBar.cs). The sensor is simulated in this process
// (SimulatedSensor); which one it plays is chosen by the setting VSXFACTORY_SENSOR and by the
// sensor name the programs pass with the connection settings (see ChooseDescription).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.VsxFactory
{
    /// <summary>
    /// A session with a sensor. Requests return at once; the sensor's answers arrive as events,
    /// in the order of the requests, on a background thread of the factory (handlers that touch
    /// controls must marshal to their UI thread).
    /// </summary>
    public abstract partial class PFVsxFactory
    {
        #region Constants
        /// <summary>
        /// Environment variable naming the simulated sensor: the name of a description file in
        /// VsxSensors beside this assembly (without .xml, case ignored) or the path of one.
        /// </summary>
        public const string SENSOR_SETTING = "VSXFACTORY_SENSOR";
        /// <summary>the sensor played when neither the setting nor the programs name one</summary>
        public const string DEFAULT_SENSOR = "PGV100";
        /// <summary>folder of the description files beside this assembly</summary>
        public const string SENSOR_FOLDER = "VsxSensors";
        /// <summary>time the simulated sensor takes per answer, ms</summary>
        private const int ANSWER_DELAY = 5;
        #endregion

        #region Members
        /// <summary>the sensor; null before the first connection</summary>
        internal SimulatedSensor _sensor;
        /// <summary>lock of the sensor's state</summary>
        protected readonly object _sensorLock = new object();
        private volatile bool _connected;
        /// <summary>number of the session; answers of an ended session are dropped</summary>
        private int _session;
        private readonly BlockingCollection<Action> _answers = new BlockingCollection<Action>();
        private readonly Thread _deviceThread;
        #endregion

        #region Events
        /// <summary>an XML message went to or came from the sensor</summary>
        public event XmlDataTransmitEventHandler XmlDataTransmit;
        /// <summary>a full image</summary>
        public event ImageDataReceivedEventHandler ImageDataReceived;
        /// <summary>an image of a region of the frame</summary>
        public event ImageDataRegionReceivedEventHandler ImageDataRegionReceived;
        /// <summary>a line profile</summary>
        public event LineDataReceivedEventHandler LineDataReceived;
        /// <summary>a drawing result of a measurement</summary>
        public event DrawingResultReceivedEventHandler DrawingResultReceived;
        /// <summary>a log line of the sensor</summary>
        public event XmlLogDataReceivedEventHandler XmlLogDataReceived;
        /// <summary>drawing commands</summary>
        public event XmlDrawDataReceivedEventHandler XmlDrawDataReceived;
        /// <summary>a status line (firmware update, sensor state)</summary>
        public event XmlStatusDataReceivedEventHandler XmlStatusDataReceived;
        /// <summary>position data</summary>
        public event PositionDataReceivedEventHandler PositionDataReceived;
        /// <summary>an error of the SDK itself</summary>
        public event InternalErrorEventHandler InternalError;
        /// <summary>a measurement result</summary>
        public event ResultDataReceivedEventHandler ResultDataReceived;
        /// <summary>a single parameter</summary>
        public event GetSingleDataReceivedEventHandler GetSingleDataReceived;
        /// <summary>one configuration</summary>
        public event GetConfigDataReceivedEventHandler GetConfigDataReceived;
        /// <summary>structure and all settings</summary>
        public event GetAllDataReceivedEventHandler GetAllDataReceived;
        /// <summary>the sensor stored its settings</summary>
        public event SaveDataOnSensorReceivedEventHandler SaveDataOnSensorReceived;
        /// <summary>settings were written to a file</summary>
        public event SaveDataOnHddReceivedEventHandler SaveDataOnHddReceived;
        /// <summary>keep-alive answer</summary>
        public event EchoReceivedEventHandler EchoReceived;
        /// <summary>VSX version and features</summary>
        public event VersionReceivedEventHandler VersionReceived;
        /// <summary>network settings</summary>
        public event GetNetworkReceivedEventHandler GetNetworkReceived;
        /// <summary>log message filter</summary>
        public event GetLogReceivedEventHandler GetLogReceived;
        /// <summary>an error the sensor reports</summary>
        public event ErrorReceivedEventHandler ErrorReceived;
        /// <summary>the session ended</summary>
        public event DisconnectReceivedEventHandler DisconnectReceived;
        /// <summary>type, firmware and MAC address</summary>
        public event SensorInformationDataReceivedEventHandler SensorInformationDataReceived;
        /// <summary>received data that is not valid VSX</summary>
        public event InvalidVsxDataReceivedEventHandler InvalidVsxDataReceived;
        /// <summary>a transfer or operation begins</summary>
        public event DataBeginReceivedEventHandler DataBeginReceived;
        /// <summary>progress of a transfer</summary>
        public event DataProgressReceivedEventHandler DataProgressReceived;
        /// <summary>a transfer or operation ended</summary>
        public event DataEndReceivedEventHandler DataEndReceived;
        /// <summary>the sensor accepted sent data</summary>
        public event AcceptDataReceivedEventHandler AcceptDataReceived;
        #endregion

        #region Constructor
        /// <summary>
        /// Starts the factory's receive thread.
        /// </summary>
        protected PFVsxFactory()
        {
            _deviceThread = new Thread(DeviceLoop) { IsBackground = true, Name = "VsxFactory sensor" };
            _deviceThread.Start();
        }
        #endregion

        #region Properties
        /// <summary>
        /// whether a session with the sensor is open
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
        }

        /// <summary>
        /// type of the connected sensor (SENSOR TYPE of its description); empty when not connected
        /// </summary>
        public string SensorType
        {
            get { return Connected ? _sensor.SensorType : string.Empty; }
        }

        /// <summary>
        /// device name of the sensor (EQUIPMENT_ID); empty before the first connection
        /// </summary>
        public string SensorName
        {
            get { return _sensor == null ? string.Empty : _sensor.SensorName; }
        }

        /// <summary>
        /// VSX version the sensor speaks; 0 before the first connection
        /// </summary>
        public float SensorVsxVersion
        {
            get { return _sensor == null ? 0f : _sensor.VsxVersion; }
        }
        #endregion

        #region Requests
        /// <summary>
        /// Asks for the structure and all settings: GetAllDataReceived (DataModifier.None)
        /// between DataBegin (RETRIEVE_CFG), progress and DataEnd.
        /// </summary>
        public void GetAllParametersFromSensor()
        {
            Request("<GET_ALL/>", () => SendAllData(DataModifier.None, StatusDataType.RETRIEVE_CFG));
        }

        /// <summary>
        /// The sensor takes back its stored set and sends all data (DataModifier.UseSensorData).
        /// </summary>
        public void LoadSensorSettings()
        {
            Request("<LOAD_SETTINGS/>", () =>
            {
                lock (_sensorLock) { _sensor.LoadStoredSettings(); }
                SendAllData(DataModifier.UseSensorData, StatusDataType.RETRIEVE_CFG);
            });
        }

        /// <summary>
        /// The sensor keeps its current set as its stored set: DataBegin (SAVE_INIT),
        /// SaveDataOnSensorReceived, DataEnd.
        /// </summary>
        public void SaveSensorSettings()
        {
            Request("<SAVE_SETTINGS/>", () =>
            {
                DataBeginReceived?.Invoke(StatusDataType.SAVE_INIT);
                lock (_sensorLock) { _sensor.StoreSettings(); }
                DataProgressReceived?.Invoke(0, 1, 1);
                Transmit("<SETTINGS_SAVED/>", true);
                SaveDataOnSensorReceived?.Invoke();
                DataEndReceived?.Invoke();
            });
        }

        /// <summary>
        /// The sensor takes its defaults and sends all data (DataModifier.Reset).
        /// </summary>
        public void ResetSensor()
        {
            Request("<RESET/>", () =>
            {
                lock (_sensorLock) { _sensor.ResetSettings(); }
                SendAllData(DataModifier.Reset, StatusDataType.RESET);
            });
        }

        /// <summary>
        /// Loads a job file (_pfc) of this sensor type into the sensor; its values become the
        /// current settings. Answers DataBegin (LOAD_DATA), progress, DataEnd and AcceptData. Returns
        /// false (and raises InternalError BadXMLFile) when not connected or the file is no job
        /// file of this sensor type.
        /// </summary>
        /// <param name="file">the job file</param>
        public bool SetAllParameters(string file)
        {
            if (!Connected)
            {
                return false;
            }
            bool taken;
            lock (_sensorLock)
            {
                taken = File.Exists(file) && _sensor.ReadJobFile(file);
            }
            if (!taken)
            {
                Answer(() => InternalError?.Invoke(ErrorTypes.BadXMLFile, file));
                return false;
            }
            Request("<SET_ALL File=\"" + Path.GetFileName(file) + "\"/>", () =>
            {
                DataBeginReceived?.Invoke(StatusDataType.LOAD_DATA);
                DataProgressReceived?.Invoke(0, 1, 1);
                DataEndReceived?.Invoke();
                AcceptDataReceived?.Invoke();
            });
            return true;
        }

        /// <summary>
        /// Ends the session: pending answers are dropped. DisconnectReceived does not follow: it
        /// tells that the sensor closed the link (see EndSession), which the program's own
        /// disconnect is not.
        /// </summary>
        public void Disconnect()
        {
            if (!_connected)
            {
                return;
            }
            EndSession(false);
        }

        /// <summary>
        /// Asks for the network settings: GetNetworkReceived.
        /// </summary>
        public void GetNetworkSettings()
        {
            Request("<GET_NETWORK/>", () =>
            {
                string ip, mask, gateway;
                lock (_sensorLock)
                {
                    ip = _sensor.IpAddress;
                    mask = _sensor.Mask;
                    gateway = _sensor.Gateway;
                }
                Transmit("<NETWORK Ip=\"" + ip + "\" Mask=\"" + mask + "\" Gateway=\"" + gateway + "\"/>", true);
                GetNetworkReceived?.Invoke(ip, mask, gateway);
            });
        }

        /// <summary>
        /// The sensor keeps new network settings: AcceptDataReceived.
        /// </summary>
        public void SetNetworkSettings(string ipAddress, string mask, string gateway)
        {
            Request("<SET_NETWORK Ip=\"" + ipAddress + "\" Mask=\"" + mask + "\" Gateway=\"" + gateway + "\"/>", () =>
            {
                lock (_sensorLock)
                {
                    _sensor.IpAddress = ipAddress;
                    _sensor.Mask = mask;
                    _sensor.Gateway = gateway;
                }
                AcceptDataReceived?.Invoke();
            });
        }

        /// <summary>
        /// Uploads an image; the sensor works on it (its grey values as the scene) from now on.
        /// Answers DataBegin (LOAD_DATA), progress and AcceptData.
        /// </summary>
        public void SendImage(Bitmap image)
        {
            Bitmap copy = new Bitmap(image);
            Request("<SEND_IMAGE Width=\"" + copy.Width + "\" Height=\"" + copy.Height + "\"/>", () =>
            {
                DataBeginReceived?.Invoke(StatusDataType.LOAD_DATA);
                lock (_sensorLock) { _sensor.SetScene(copy); }
                DataProgressReceived?.Invoke(0, copy.Width * copy.Height, copy.Width * copy.Height);
                AcceptDataReceived?.Invoke();
            });
        }
        #endregion

        #region Session and answers
        /// <summary>
        /// Opens a session with the sensor of the description file.
        /// </summary>
        internal void BeginSession(string descriptionFile)
        {
            lock (_sensorLock)
            {
                if (_sensor == null || _sensor.DescriptionFile != descriptionFile)
                {
                    _sensor = new SimulatedSensor(descriptionFile);
                }
            }
            Interlocked.Increment(ref _session);
            _connected = true;
            _oitListener?.Stop();
            _oitListener = OitListener.Start(_sensor, _sensorLock);
        }

        /// <summary>the extended-state (OIT) telegram listener of the open session, if any</summary>
        private OitListener _oitListener;

        /// <summary>
        /// Ends the session; DisconnectReceived follows when the sensor closed it.
        /// </summary>
        /// <param name="bySensor">the sensor closed the link (e.g. to reboot)</param>
        internal void EndSession(bool bySensor = true)
        {
            _connected = false;
            _oitListener?.Stop();
            _oitListener = null;
            Interlocked.Increment(ref _session);
            _answers.Add(() =>
            {
                Transmit("<DISCONNECT/>", false);
                if (bySensor)
                {
                    DisconnectReceived?.Invoke();
                }
            });
        }

        /// <summary>
        /// Sends a request (when connected) and queues its answer; both are reported on the
        /// factory's thread.
        /// </summary>
        protected void Request(string request, Action answer)
        {
            if (!Connected)
            {
                return;
            }
            Answer(() =>
            {
                Transmit(request, false);
                answer();
            });
        }

        /// <summary>
        /// Queues an answer of the current session.
        /// </summary>
        protected void Answer(Action answer)
        {
            int session = _session;
            _answers.Add(() =>
            {
                if (session == _session)
                {
                    answer();
                }
            });
        }

        private void DeviceLoop()
        {
            foreach (Action answer in _answers.GetConsumingEnumerable())
            {
                Thread.Sleep(ANSWER_DELAY);
                try
                {
                    answer();
                }
                catch (Exception ex)
                {
                    // A failing handler must not stop the sensor's answers.
                    Trace.WriteLine("VsxFactory: " + ex);
                }
            }
        }

        /// <summary>raises XmlDataTransmit</summary>
        protected void Transmit(string xml, bool fromSensor)
        {
            XmlDataTransmit?.Invoke(xml, fromSensor);
        }

        /// <summary>
        /// Structure and all settings: DataBegin, one progress per configuration,
        /// GetAllDataReceived, DataEnd.
        /// </summary>
        internal void SendAllData(DataModifier modifier, StatusDataType type)
        {
            DataBeginReceived?.Invoke(type);
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(Elements.VSX.ToString());
            document.AppendChild(root);
            XmlElement structure, settings;
            lock (_sensorLock)
            {
                structure = _sensor.Structure(document);
                settings = _sensor.Settings(document);
            }
            root.AppendChild(structure);
            root.AppendChild(settings);
            int count = settings.ChildNodes.Count;
            for (int i = 1; i <= count; i++)
            {
                DataProgressReceived?.Invoke(0, i, count);
            }
            Transmit(root.OuterXml, true);
            GetAllDataReceived?.Invoke(structure, settings, modifier);
            DataEndReceived?.Invoke();
        }

        /// <summary>raises GetSingleDataReceived with the node</summary>
        internal void SendSingle(XmlElement single)
        {
            Transmit(single.OuterXml, true);
            GetSingleDataReceived?.Invoke(single);
        }

        /// <summary>raises GetConfigDataReceived with the node</summary>
        internal void SendConfig(XmlElement settings)
        {
            Transmit(settings.OuterXml, true);
            GetConfigDataReceived?.Invoke(settings);
        }

        /// <summary>the sensor reports an error (a SensorErrors name)</summary>
        internal void SendError(SensorErrors error, string text)
        {
            Transmit("<ERROR Id=\"" + error + "\">" + System.Security.SecurityElement.Escape(text) + "</ERROR>", true);
            ErrorReceived?.Invoke(error.ToString(), text);
            Log("ERROR", text);
        }

        /// <summary>the log line types by their bit in the log message filter</summary>
        private static readonly string[] LogTypes = { "ERROR", "WARNING", "INFO", "DEBUG" };

        /// <summary>a log line, when the log message filter has the bit of its type set</summary>
        internal void Log(string type, string text)
        {
            int filter;
            lock (_sensorLock) { filter = _sensor == null ? 0 : _sensor.LogMessageValue; }
            if ((filter & (1 << Array.IndexOf(LogTypes, type))) != 0)
            {
                XmlLogDataReceived?.Invoke("<LOG Type=\"" + type + "\">" + System.Security.SecurityElement.Escape(text) + "</LOG>");
            }
        }

        /// <summary>raises the image events: DataBegin (PICTURE), ImageData, ImageDataRegion, DataEnd</summary>
        internal void SendFrame(Bitmap image, byte[] raw, uint frameCounter)
        {
            DataBeginReceived?.Invoke(StatusDataType.PICTURE);
            DataProgressReceived?.Invoke(0, raw.Length, raw.Length);
            Transmit("<IMAGE Width=\"" + image.Width + "\" Height=\"" + image.Height + "\" Frame=\"" + frameCounter + "\"/>", true);
            ImageDataReceived?.Invoke(1, 0, (ushort)frameCounter, ImageBitDepth.BPP8, image, raw);
            ImageDataRegionReceived?.Invoke(1, 0, "0;0;" + image.Width + ";" + image.Height, frameCounter,
                new System.Drawing.Drawing2D.Matrix(), ImageBitDepth.BPP8, (Bitmap)image.Clone());
            DataEndReceived?.Invoke();
        }

        /// <summary>raises LineDataReceived</summary>
        internal void SendLines(Types.LineMulti lines, uint frameCounter)
        {
            Transmit("<LINES Frame=\"" + frameCounter + "\" Points=\"" + lines.Lines.Sum(l => l.Points.Count) + "\"/>", true);
            LineDataReceived?.Invoke(1, 0, (ushort)frameCounter, lines);
        }

        /// <summary>raises the measurement events: GetConfigData and Result with the measurement configuration, DrawingResult</summary>
        internal void SendResult(XmlElement measurement, DrawingResultContainer drawing)
        {
            Transmit(measurement.OuterXml, true);
            GetConfigDataReceived?.Invoke(measurement);
            ResultDataReceived?.Invoke(measurement, drawing.FrameCounter);
            DrawingResultReceived?.Invoke(drawing);
        }

        /// <summary>raises XmlStatusDataReceived with a STATUS line</summary>
        internal void SendStatus(string type, string state, string text)
        {
            string status = "<STATUS Type=\"" + type + "\" State=\"" + state + "\">" + System.Security.SecurityElement.Escape(text) + "</STATUS>";
            Transmit(status, true);
            XmlStatusDataReceived?.Invoke(status);
        }

        /// <summary>raises DataBegin, DataProgress and DataEnd</summary>
        internal void SendBegin(StatusDataType type) { DataBeginReceived?.Invoke(type); }
        /// <summary>raises DataProgress</summary>
        internal void SendProgress(int current, int complete) { DataProgressReceived?.Invoke(0, current, complete); }
        /// <summary>raises DataEnd</summary>
        internal void SendEnd() { DataEndReceived?.Invoke(); }
        /// <summary>raises AcceptData</summary>
        internal void SendAccept() { AcceptDataReceived?.Invoke(); }
        /// <summary>raises SaveDataOnHdd</summary>
        internal void SendSavedOnHdd() { SaveDataOnHddReceived?.Invoke(); }
        /// <summary>raises Echo</summary>
        internal void SendEcho() { Transmit("<ECHO/>", true); EchoReceived?.Invoke(); }
        /// <summary>raises InternalError</summary>
        internal void SendInternalError(ErrorTypes type, string text) { InternalError?.Invoke(type, text); }
        /// <summary>raises InvalidVsxDataReceived</summary>
        internal void SendInvalid(string text, string data) { InvalidVsxDataReceived?.Invoke(text, data); }
        /// <summary>raises GetAllDataReceived with given nodes</summary>
        internal void SendAll(XmlNode structure, XmlNode settings, DataModifier modifier) { GetAllDataReceived?.Invoke(structure, settings, modifier); }
        /// <summary>raises VersionReceived and SensorInformationDataReceived (InternalError when the
        /// SDK does not speak the sensor's VSX version)</summary>
        internal void SendVersion()
        {
            float version;
            System.Collections.Hashtable features;
            string type, firmware, mac;
            lock (_sensorLock)
            {
                version = _sensor.VsxVersion;
                features = _sensor.Features;
                type = _sensor.SensorType;
                firmware = _sensor.FirmwareVersion;
                mac = _sensor.MacAddress;
            }
            Transmit("<VERSION Vsx=\"" + version.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"/>", true);
            if (!CheckVsxVersion(version))
            {
                return;
            }
            VersionReceived?.Invoke(version, features);
            SensorInformationDataReceived?.Invoke(type, firmware, mac);
        }
        /// <summary>raises GetLogReceived</summary>
        internal void SendLogValue(int value) { GetLogReceived?.Invoke(value); }
        #endregion

        #region Sensor choice
        /// <summary>
        /// Picks the description file of the sensor to play. A sensor name passed by the program
        /// (with the plugin settings) decides when it names exactly one description (by file
        /// name, SENSOR TYPE or EQUIPMENT_ID; letters and digits compared, case ignored; a name
        /// that begins the other counts when none is equal). When it fits several (e.g.
        /// "SMARTRUNNER"), the setting VSXFACTORY_SENSOR picks among them, else the first by file
        /// name. Without a fitting name the setting decides (a file name in VsxSensors or a path),
        /// else DEFAULT_SENSOR.
        /// </summary>
        /// <param name="sensorName">name passed by the program, or null</param>
        public static string ChooseDescription(string sensorName)
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(PFVsxFactory).Assembly.Location), SENSOR_FOLDER);
            string setting = Environment.GetEnvironmentVariable(SENSOR_SETTING);
            List<string> files = Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList()
                : new List<string>();
            string fromSetting = !string.IsNullOrEmpty(setting) && File.Exists(setting)
                ? Path.GetFullPath(setting)
                : files.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), setting, StringComparison.OrdinalIgnoreCase));

            string name = Normalize(sensorName);
            if (name.Length > 0)
            {
                Dictionary<string, string[]> names = files.ToDictionary(f => f, NamesOf);
                List<string> fitting = files.Where(f => names[f].Contains(name)).ToList();
                if (fitting.Count == 0)
                {
                    fitting = files.Where(f => names[f].Any(n => n.Length > 0 && (n.StartsWith(name) || name.StartsWith(n)))).ToList();
                }
                if (fitting.Count == 1)
                {
                    return fitting[0];
                }
                if (fitting.Count > 1)
                {
                    return fitting.Contains(fromSetting) ? fromSetting : fitting[0];
                }
            }
            if (fromSetting != null)
            {
                return fromSetting;
            }
            string fallback = files.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), DEFAULT_SENSOR, StringComparison.OrdinalIgnoreCase));
            if (fallback == null)
            {
                throw new FileNotFoundException("no sensor description " + (setting ?? DEFAULT_SENSOR) + " in " + folder);
            }
            return fallback;
        }

        private static string[] NamesOf(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);
            XmlElement sensor = (XmlElement)document.DocumentElement.SelectSingleNode(Elements.SENSOR.ToString());
            return new[]
            {
                Normalize(Path.GetFileNameWithoutExtension(file)),
                Normalize(sensor.GetAttribute(Attributes.TYPE.ToString())),
                Normalize(sensor.GetAttribute(Attributes.EQUIPMENT_ID.ToString())),
            };
        }

        private static string Normalize(string name)
        {
            return name == null ? string.Empty : new string(name.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
        #endregion
    }
}
