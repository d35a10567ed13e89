// Stand-in for the sensor behind the SDK LORVINOR.Foundation.VsxFactory: a simulated vision
// sensor that holds the structure and the settings of a device description file (Sensors/*.xml,
// the XML format XmlParser reads, with a SENSOR element naming the device, its features and the
// parameters the simulation works with), its stored parameter sets and profiles, and computes
// images, line profiles and measurement results from its current settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using LORVINOR.Foundation.Common;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Types;

namespace LORVINOR.Foundation.VsxFactory
{
    /// <summary>
    /// The simulated sensor. Parameters are kept under "configuration id/parameter id".
    /// <para>The description file is a job file (VSX root, see XmlParser) whose SETTINGS describe
    /// every parameter completely (Type, Name, limits, UserLevel, Value). Its SENSOR element carries
    /// TYPE, EQUIPMENT_ID, VSX_VERSION, FIRMWARE_VERSION and MAC_ADDRESS, FEATURE children
    /// (Id a Features name, UserLevel), one SIMULATION element (Exposure, AutoExposure, Contrast,
    /// ErrorCount, ErrorEntry, ActiveJob, ProfileName, ProfileInformation, ParameterSets, and the
    /// limits of a good part MinObjectSize, MinQuality, MaxXPosition, MaxZPosition: parameter keys;
    /// Job: the configurations a profile holds, ';'-separated; Gain, Width, Height, MmPerPixel,
    /// ObjectHeight: numbers) and ACTION children
    /// (Key, Does) that name what a function-call parameter does.</para>
    /// </summary>
    internal partial class SimulatedSensor
    {
        #region Constants
        /// <summary>number of profiles (jobs 1..32)</summary>
        public const int PROFILES = 32;
        /// <summary>reflectance of the background of the scene</summary>
        private const double BACKGROUND = 0.25;
        /// <summary>reflectance of the object of the scene</summary>
        private const double OBJECT = 0.75;
        /// <summary>the laser line is this much brighter than the scene</summary>
        private const double LASER = 2.5;
        #endregion

        #region Members
        private readonly XmlDocument _description = new XmlDocument();
        private readonly XmlElement _sensorNode;
        private readonly XmlElement _structureNode;
        private readonly XmlElement _simulation;
        /// <summary>described parameters in file order</summary>
        private readonly List<string> _keys = new List<string>();
        private readonly Dictionary<string, XmlElement> _elements = new Dictionary<string, XmlElement>();
        private readonly Dictionary<string, string> _actions = new Dictionary<string, string>();
        private readonly List<string> _configurationIds = new List<string>();
        private readonly Dictionary<string, string> _defaults = new Dictionary<string, string>();
        private Dictionary<string, string> _values;
        /// <summary>parameter sets 0 (user settings, the stored set), 1 (customer) and 2 (PF)</summary>
        private readonly Dictionary<int, Dictionary<string, string>> _sets = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>profiles 1..32</summary>
        private readonly Dictionary<int, Dictionary<string, string>> _jobs = new Dictionary<int, Dictionary<string, string>>();
        private readonly List<string> _jobConfigurations;
        private readonly List<string> _errors = new List<string>();
        /// <summary>scene uploaded with SendImage or LoadImage; null: the built-in scene</summary>
        private Bitmap _scene;
        /// <summary>exposure and illumination of the last triggered frame; NaN before the first</summary>
        private double _frameExposure = double.NaN;
        private bool _frameLed;
        #endregion

        #region Constructor
        /// <summary>
        /// Reads the device description file.
        /// </summary>
        /// <param name="descriptionFile">path of the file</param>
        public SimulatedSensor(string descriptionFile)
        {
            DescriptionFile = descriptionFile;
            _description.Load(descriptionFile);
            XmlElement root = _description.DocumentElement;
            _sensorNode = (XmlElement)root.SelectSingleNode(Elements.SENSOR.ToString());
            _structureNode = (XmlElement)root.SelectSingleNode(Elements.STRUCTURE.ToString());
            _simulation = (XmlElement)_sensorNode.SelectSingleNode("SIMULATION");
            XmlElement settings = (XmlElement)root.SelectSingleNode(Elements.SETTINGS.ToString());

            foreach (XmlElement configuration in settings.SelectNodes(Elements.CONFIGURATION.ToString()))
            {
                string configurationId = configuration.GetAttribute(Attributes.Id.ToString());
                _configurationIds.Add(configurationId);
                foreach (XmlNode child in configuration.ChildNodes)
                {
                    XmlElement element = child as XmlElement;
                    if (element == null)
                    {
                        continue;
                    }
                    string key = configurationId + "/" + element.GetAttribute(Attributes.Id.ToString());
                    _keys.Add(key);
                    _elements[key] = element;
                    _defaults[key] = element.HasAttribute(Attributes.Value.ToString())
                        ? element.GetAttribute(Attributes.Value.ToString())
                        : element.GetAttribute(Attributes.Default.ToString());
                }
            }
            foreach (XmlElement action in _sensorNode.SelectNodes("ACTION"))
            {
                _actions[action.GetAttribute("Key")] = action.GetAttribute("Does");
            }
            _jobConfigurations = Simulation("Job").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            _values = new Dictionary<string, string>(_defaults);
            _sets[0] = new Dictionary<string, string>(_defaults);
            _sets[1] = new Dictionary<string, string>(_defaults);
            _sets[2] = new Dictionary<string, string>(_defaults);
            for (int job = 1; job <= PROFILES; job++)
            {
                _jobs[job] = JobValues(_defaults);
            }

            SensorType = _sensorNode.GetAttribute(Attributes.TYPE.ToString());
            SensorName = _sensorNode.GetAttribute(Attributes.EQUIPMENT_ID.ToString());
            FirmwareVersion = _sensorNode.GetAttribute(Attributes.FIRMWARE_VERSION.ToString());
            MacAddress = _sensorNode.GetAttribute(Attributes.MAC_ADDRESS.ToString());
            VsxVersion = float.Parse(_sensorNode.GetAttribute(Attributes.VSX_VERSION.ToString()), CultureInfo.InvariantCulture);
        }
        #endregion

        #region Properties
        /// <summary>the description file played</summary>
        public string DescriptionFile { get; }
        /// <summary>sensor type (SENSOR TYPE)</summary>
        public string SensorType { get; }
        /// <summary>device name (SENSOR EQUIPMENT_ID)</summary>
        public string SensorName { get; }
        /// <summary>firmware version, "major.minor.patch"</summary>
        public string FirmwareVersion { get; private set; }
        /// <summary>MAC address</summary>
        public string MacAddress { get; }
        /// <summary>VSX protocol version</summary>
        public float VsxVersion { get; }
        /// <summary>frames taken so far</summary>
        public uint FrameCounter { get; private set; }
        /// <summary>entries in the error memory</summary>
        public int ErrorCount
        {
            get { return _errors.Count; }
        }
        /// <summary>log message filter</summary>
        public int LogMessageValue { get; set; }
        /// <summary>the network settings</summary>
        public string IpAddress { get; set; } = string.Empty;
        /// <summary>the network settings</summary>
        public string Mask { get; set; } = "255.255.255.0";
        /// <summary>the network settings</summary>
        public string Gateway { get; set; } = "0.0.0.0";

        /// <summary>
        /// Version of the main firmware: major.minor of FirmwareVersion.
        /// </summary>
        public float MainFirmwareVersion
        {
            get
            {
                string[] parts = FirmwareVersion.Split('.');
                return float.Parse(parts[0] + "." + (parts.Length > 1 ? parts[1] : "0"), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The features: Features → UserLevel string.
        /// </summary>
        public Hashtable Features
        {
            get
            {
                Hashtable features = new Hashtable();
                foreach (XmlElement feature in _sensorNode.SelectNodes("FEATURE"))
                {
                    Features id;
                    if (Enum.TryParse(feature.GetAttribute(Attributes.Id.ToString()), out id))
                    {
                        features[id] = feature.GetAttribute(Attributes.UserLevel.ToString());
                    }
                }
                return features;
            }
        }

        /// <summary>the active profile (the ActiveJob parameter), 1..32</summary>
        public int ActiveJob
        {
            get
            {
                int job;
                return int.TryParse(Get(Simulation("ActiveJob")), out job) && job >= 1 && job <= PROFILES ? job : 1;
            }
        }
        #endregion

        #region Parameters
        private string Simulation(string name)
        {
            return _simulation == null ? string.Empty : _simulation.GetAttribute(name);
        }

        private double SimulationNumber(string name, double fallback)
        {
            double number;
            return double.TryParse(Simulation(name), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : fallback;
        }

        /// <summary>
        /// Key of a parameter: "configuration/parameter".
        /// </summary>
        public string KeyOf(string configurationId, string parameterId)
        {
            return configurationId + "/" + parameterId;
        }

        /// <summary>whether the sensor has the parameter</summary>
        public bool Has(string key)
        {
            return _elements.ContainsKey(key);
        }

        /// <summary>what a function-call parameter does, or null</summary>
        public string ActionOf(string key)
        {
            string action;
            return _actions.TryGetValue(key, out action) ? action : null;
        }

        /// <summary>
        /// Current value of a parameter; the error memory parameters are computed (count, and
        /// entry number index).
        /// </summary>
        public string Get(string key, string index = "")
        {
            if (key == Simulation("ErrorCount"))
            {
                return _errors.Count.ToString(CultureInfo.InvariantCulture);
            }
            if (key == Simulation("ErrorEntry"))
            {
                int entry;
                return int.TryParse(index, out entry) && entry >= 1 && entry <= _errors.Count ? _errors[entry - 1] : string.Empty;
            }
            if (key == Simulation("ParameterSets"))
            {
                return ParameterSets();
            }
            string value;
            return _values.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// Sets a parameter as the sensor does: numbers are kept inside Min..Max, a list takes
        /// only one of its items. Returns an error text, or null when the value was taken.
        /// </summary>
        public string Set(string key, string value)
        {
            XmlElement element;
            if (!_elements.TryGetValue(key, out element))
            {
                return AddError("unknown parameter " + key);
            }
            string type = element.GetAttribute(Attributes.Type.ToString());
            if (type == ParameterTypes.Gauge.ToString() || type == ParameterTypes.Spinbox.ToString())
            {
                double number;
                if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    return AddError("value '" + value + "' of " + key + " is not a number");
                }
                double limit;
                if (double.TryParse(element.GetAttribute(Attributes.Min.ToString()), NumberStyles.Float, CultureInfo.InvariantCulture, out limit) && number < limit)
                {
                    value = element.GetAttribute(Attributes.Min.ToString());
                }
                else if (double.TryParse(element.GetAttribute(Attributes.Max.ToString()), NumberStyles.Float, CultureInfo.InvariantCulture, out limit) && number > limit)
                {
                    value = element.GetAttribute(Attributes.Max.ToString());
                }
            }
            else if (type == ParameterTypes.List.ToString() || type == ParameterTypes.RadioButtons.ToString())
            {
                bool isItem = false;
                foreach (XmlElement item in element.SelectNodes(Elements.ITEM.ToString()))
                {
                    isItem |= item.GetAttribute(Attributes.Id.ToString()) == value;
                }
                if (!isItem)
                {
                    return AddError("value '" + value + "' is no item of " + key);
                }
            }
            _values[key] = value;
            KeepProfileText(key, value);
            return null;
        }

        /// <summary>records an entry in the error memory and returns it</summary>
        public string AddError(string text)
        {
            _errors.Add(text);
            return text;
        }

        /// <summary>clears the error memory</summary>
        public void ClearErrors()
        {
            _errors.Clear();
        }

        /// <summary>the current set becomes the stored set (user settings)</summary>
        public void StoreSettings()
        {
            _sets[0] = new Dictionary<string, string>(_values);
        }

        /// <summary>the stored set becomes the current set</summary>
        public void LoadStoredSettings()
        {
            _values = new Dictionary<string, string>(_sets[0]);
        }

        /// <summary>the defaults become the current set</summary>
        public void ResetSettings()
        {
            _values = new Dictionary<string, string>(_defaults);
        }

        /// <summary>
        /// Runs a parameter-set command word (Toolbar 0xF30001): 255 saves the current set as
        /// sets 0, 1 and 2; otherwise bits 0-3 name the set (0 user, 1 customer, 2 PF, 3 the
        /// profile in bits 8-15) and bits 4-7 the operation (0 load, 1 save, 2 reset to the
        /// defaults). Returns whether the current settings changed, or throws on an unknown word.
        /// </summary>
        public bool RunCommand(int command)
        {
            if (command == 255)
            {
                for (int set = 0; set < 3; set++)
                {
                    _sets[set] = new Dictionary<string, string>(_values);
                }
                return false;
            }
            int setId = command & 0x0F;
            int operation = (command >> 4) & 0x0F;
            int job = (command >> 8) & 0xFF;
            if (setId > 3 || operation > 2 || (setId == 3 && (job < 1 || job > PROFILES)))
            {
                throw new ArgumentException("unknown command " + command);
            }
            if (setId == 3)
            {
                switch (operation)
                {
                    case 0:
                        SelectJob(job);
                        return true;
                    case 1:
                        _jobs[job] = JobValues(_values);
                        KeepProfileTexts(job, false);
                        return false;
                    default:
                        _jobs[job] = JobValues(_defaults);
                        KeepProfileTexts(job, true);
                        return false;
                }
            }
            switch (operation)
            {
                case 0:
                    _values = new Dictionary<string, string>(_sets[setId]);
                    return true;
                case 1:
                    _sets[setId] = new Dictionary<string, string>(_values);
                    return false;
                default:
                    _sets[setId] = new Dictionary<string, string>(_defaults);
                    _values = new Dictionary<string, string>(_defaults);
                    return true;
            }
        }

        /// <summary>
        /// Makes a profile the active one: the current profile goes back into its slot, and the
        /// chosen profile's values become current.
        /// </summary>
        public void SelectJob(int job)
        {
            _jobs[ActiveJob] = JobValues(_values);
            foreach (KeyValuePair<string, string> value in _jobs[job])
            {
                _values[value.Key] = value.Value;
            }
            if (Has(Simulation("ActiveJob")))
            {
                _values[Simulation("ActiveJob")] = job.ToString(CultureInfo.InvariantCulture);
            }
        }

        private Dictionary<string, string> JobValues(Dictionary<string, string> values)
        {
            return values.Where(v => _jobConfigurations.Contains(v.Key.Substring(0, v.Key.IndexOf('/'))))
                         .ToDictionary(v => v.Key, v => v.Value);
        }
        #endregion

        #region XML answers
        /// <summary>
        /// The structure, as a node of the given document.
        /// </summary>
        public XmlElement Structure(XmlDocument document)
        {
            return (XmlElement)document.ImportNode(_structureNode, true);
        }

        /// <summary>
        /// SETTINGS with the configurations named (all when null), every parameter described
        /// completely with its current value; parameters the user level may not see (N in the
        /// UserLevel string) are left out when a level is given.
        /// </summary>
        public XmlElement Settings(XmlDocument document, IEnumerable<string> configurationIds = null, UserLevel? level = null)
        {
            XmlElement settings = document.CreateElement(Elements.SETTINGS.ToString());
            settings.SetAttribute(Attributes.Version.ToString(), "1");
            foreach (string configurationId in configurationIds ?? _configurationIds)
            {
                XmlElement configuration = null;
                foreach (string key in _keys.Where(k => k.StartsWith(configurationId + "/")))
                {
                    XmlElement element = (XmlElement)document.ImportNode(_elements[key], true);
                    string userLevel = element.GetAttribute(Attributes.UserLevel.ToString());
                    if (level.HasValue && (int)level.Value < userLevel.Length && userLevel[(int)level.Value] == 'N')
                    {
                        continue;
                    }
                    element.SetAttribute(Attributes.Value.ToString(), Get(key));
                    if (configuration == null)
                    {
                        configuration = ConfigurationNode(document, configurationId);
                        settings.AppendChild(configuration);
                    }
                    configuration.AppendChild(element);
                }
            }
            return settings;
        }

        /// <summary>
        /// SETTINGS holding one described parameter with its current value (entry index of an
        /// indexed parameter).
        /// </summary>
        public XmlElement Single(XmlDocument document, string key, string index = "")
        {
            XmlElement settings = document.CreateElement(Elements.SETTINGS.ToString());
            settings.SetAttribute(Attributes.Version.ToString(), "1");
            int slash = key.IndexOf('/');
            XmlElement configuration = ConfigurationNode(document, key.Substring(0, slash));
            settings.AppendChild(configuration);
            XmlElement element;
            if (_elements.ContainsKey(key))
            {
                element = (XmlElement)document.ImportNode(_elements[key], true);
            }
            else
            {
                element = document.CreateElement(Elements.PARAMETER.ToString());
                element.SetAttribute(Attributes.Id.ToString(), key.Substring(slash + 1));
            }
            element.SetAttribute(Attributes.Value.ToString(), Get(key, index));
            configuration.AppendChild(element);
            return settings;
        }

        private XmlElement ConfigurationNode(XmlDocument document, string configurationId)
        {
            XmlElement original = (XmlElement)_description.DocumentElement.SelectSingleNode(
                Elements.SETTINGS + "/" + Elements.CONFIGURATION + "[@Id='" + configurationId + "']");
            XmlElement configuration = document.CreateElement(Elements.CONFIGURATION.ToString());
            if (original != null)
            {
                foreach (XmlAttribute attribute in original.Attributes)
                {
                    configuration.SetAttribute(attribute.Name, attribute.Value);
                }
            }
            configuration.SetAttribute(Attributes.Id.ToString(), configurationId);
            return configuration;
        }

        /// <summary>
        /// A SENSOR element naming this sensor, as job files carry it.
        /// </summary>
        public XmlElement SensorNode(XmlDocument document)
        {
            XmlElement sensor = document.CreateElement(Elements.SENSOR.ToString());
            sensor.SetAttribute(Attributes.TYPE.ToString(), SensorType);
            sensor.SetAttribute(Attributes.EQUIPMENT_ID.ToString(), SensorName);
            sensor.SetAttribute(Attributes.VSX_VERSION.ToString(), VsxVersion.ToString(CultureInfo.InvariantCulture));
            sensor.SetAttribute(Attributes.FIRMWARE_VERSION.ToString(), FirmwareVersion);
            sensor.SetAttribute(Attributes.MAC_ADDRESS.ToString(), MacAddress);
            return sensor;
        }
        #endregion

        #region Job files
        /// <summary>
        /// Writes a job file: VSX with SENSOR, STRUCTURE and the SETTINGS the user level may see.
        /// With append the XML is added behind what the file holds (e.g. behind an image).
        /// </summary>
        public void WriteJobFile(string file, UserLevel level, bool append)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(Elements.VSX.ToString());
            document.AppendChild(root);
            root.AppendChild(SensorNode(document));
            root.AppendChild(Structure(document));
            root.AppendChild(Settings(document, null, level));
            WriteDocument(document, file, level, append);
        }

        /// <summary>
        /// Writes a document as a job file, leaving out the elements the user level may not see.
        /// </summary>
        public static void WriteDocument(XmlDocument document, string file, UserLevel level, bool append)
        {
            XmlDocument copy = (XmlDocument)document.Clone();
            foreach (XmlElement element in copy.SelectNodes("//*[@" + Attributes.UserLevel + "]").Cast<XmlElement>().ToList())
            {
                string userLevel = element.GetAttribute(Attributes.UserLevel.ToString());
                if ((int)level < userLevel.Length && userLevel[(int)level] == 'N' && element.ParentNode != null)
                {
                    element.ParentNode.RemoveChild(element);
                }
            }
            using (FileStream stream = new FileStream(file, append ? FileMode.Append : FileMode.Create, FileAccess.Write))
            {
                copy.Save(stream);
            }
        }

        /// <summary>
        /// Takes the values of a job file of this sensor type into the current settings.
        /// Returns false when the file is no job file of this type; then nothing changes.
        /// </summary>
        public bool ReadJobFile(string file)
        {
            XmlDocument document = LoadVsx(file);
            XmlElement settings = document == null ? null : (XmlElement)document.DocumentElement.SelectSingleNode(Elements.SETTINGS.ToString());
            if (settings == null)
            {
                return false;
            }
            TakeValues(settings, _values, null);
            return true;
        }

        /// <summary>
        /// Writes profile index into a parameter-set file. An index above the last one in the
        /// file is added to it (so a complete set is written profile by profile); otherwise
        /// the file is begun anew.
        /// </summary>
        public void WriteParameterSet(string file, int index)
        {
            XmlDocument document = File.Exists(file) ? LoadVsx(file) : null;
            if (document == null || document.DocumentElement.SelectNodes("PARAMETERSET").Cast<XmlElement>()
                    .Any(set => int.Parse(set.GetAttribute("Index"), CultureInfo.InvariantCulture) >= index))
            {
                document = new XmlDocument();
                XmlElement root = document.CreateElement(Elements.VSX.ToString());
                document.AppendChild(root);
                root.AppendChild(SensorNode(document));
            }
            Dictionary<string, string> values = index == ActiveJob ? JobValues(_values) : _jobs[index];
            XmlElement parameterSet = document.CreateElement("PARAMETERSET");
            parameterSet.SetAttribute("Index", index.ToString(CultureInfo.InvariantCulture));
            XmlElement settings = document.CreateElement(Elements.SETTINGS.ToString());
            parameterSet.AppendChild(settings);
            foreach (string configurationId in _jobConfigurations)
            {
                XmlElement configuration = document.CreateElement(Elements.CONFIGURATION.ToString());
                configuration.SetAttribute(Attributes.Id.ToString(), configurationId);
                foreach (KeyValuePair<string, string> value in values.Where(v => v.Key.StartsWith(configurationId + "/")))
                {
                    XmlElement parameter = document.CreateElement(Elements.PARAMETER.ToString());
                    parameter.SetAttribute(Attributes.Id.ToString(), value.Key.Substring(configurationId.Length + 1));
                    parameter.SetAttribute(Attributes.Value.ToString(), value.Value);
                    configuration.AppendChild(parameter);
                }
                settings.AppendChild(configuration);
            }
            document.DocumentElement.AppendChild(parameterSet);
            document.Save(file);
        }

        /// <summary>
        /// Loads a profile from a parameter-set file into slot job: with unzip the file's profile
        /// of that index (a complete set), else its first profile. Returns false when the file
        /// holds no such profile of this sensor type.
        /// </summary>
        public bool ReadParameterSet(string file, int job, bool unzip)
        {
            if (job < 1 || job > PROFILES)
            {
                return false;
            }
            XmlDocument document = LoadVsx(file);
            if (document == null)
            {
                return false;
            }
            XmlElement parameterSet = (XmlElement)document.DocumentElement.SelectSingleNode(
                unzip ? "PARAMETERSET[@Index='" + job + "']" : "PARAMETERSET");
            if (parameterSet == null)
            {
                return false;
            }
            Dictionary<string, string> values = new Dictionary<string, string>(_jobs[job]);
            TakeValues((XmlElement)parameterSet.SelectSingleNode(Elements.SETTINGS.ToString()), values, _jobConfigurations);
            _jobs[job] = values;
            if (job == ActiveJob)
            {
                foreach (KeyValuePair<string, string> value in values)
                {
                    _values[value.Key] = value.Value;
                }
            }
            return true;
        }

        /// <summary>a VSX file of this sensor type, or null</summary>
        private XmlDocument LoadVsx(string file)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(file);
            }
            catch (XmlException)
            {
                return null;
            }
            XmlElement root = document.DocumentElement;
            XmlElement sensor = root == null ? null : (XmlElement)root.SelectSingleNode(Elements.SENSOR.ToString());
            if (root == null || root.Name != Elements.VSX.ToString() ||
                (sensor != null && sensor.HasAttribute(Attributes.TYPE.ToString()) && sensor.GetAttribute(Attributes.TYPE.ToString()) != SensorType))
            {
                return null;
            }
            return document;
        }

        /// <summary>takes the values of the value parameters in SETTINGS into values</summary>
        private void TakeValues(XmlElement settings, Dictionary<string, string> values, List<string> configurationIds)
        {
            if (settings == null)
            {
                return;
            }
            foreach (XmlElement configuration in settings.SelectNodes(Elements.CONFIGURATION.ToString()))
            {
                string configurationId = configuration.GetAttribute(Attributes.Id.ToString());
                if (configurationIds != null && !configurationIds.Contains(configurationId))
                {
                    continue;
                }
                foreach (XmlElement element in configuration.ChildNodes.OfType<XmlElement>())
                {
                    string key = configurationId + "/" + element.GetAttribute(Attributes.Id.ToString());
                    if (_elements.ContainsKey(key) && ActionOf(key) == null && element.HasAttribute(Attributes.Value.ToString()))
                    {
                        values[key] = element.GetAttribute(Attributes.Value.ToString());
                    }
                }
            }
        }
        #endregion

        #region Measuring
        private int Width { get { return (int)SimulationNumber("Width", 320); } }
        private int Height { get { return (int)SimulationNumber("Height", 240); } }

        private double Number(string key, double fallback)
        {
            double number;
            return double.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : fallback;
        }

        /// <summary>
        /// Takes a frame with the current exposure; led: with the LED illumination (twice as
        /// bright).
        /// </summary>
        public void Trigger(bool led)
        {
            _frameExposure = Number(Simulation("Exposure"), 0);
            _frameLed = led;
            FrameCounter++;
        }

        /// <summary>whether a frame was taken</summary>
        public bool HasFrame
        {
            get { return !double.IsNaN(_frameExposure); }
        }

        /// <summary>the contrast threshold (the Contrast parameter; 20 without one)</summary>
        public double ContrastThreshold
        {
            get { return Number(Simulation("Contrast"), 20); }
        }

        /// <summary>
        /// Uses an image (grey values as reflectance) as the scene from now on.
        /// </summary>
        public void SetScene(Bitmap image)
        {
            _scene = new Bitmap(image, Width, Height);
        }

        /// <summary>reflectance of the scene at a pixel, 0..1</summary>
        private double Reflectance(int x, int y, Color[,] scene)
        {
            if (scene != null)
            {
                return scene[x, y].GetBrightness();
            }
            bool onObject = x >= Width * 35 / 100 && x < Width * 65 / 100 && y >= Height * 30 / 100 && y < Height * 70 / 100;
            return onObject ? OBJECT : BACKGROUND;
        }

        private Color[,] ScenePixels()
        {
            if (_scene == null)
            {
                return null;
            }
            Color[,] pixels = new Color[Width, Height];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    pixels[x, y] = _scene.GetPixel(x, y);
                }
            }
            return pixels;
        }

        private double FrameGain
        {
            get { return _frameExposure * SimulationNumber("Gain", 1) * (_frameLed ? 2 : 1); }
        }

        /// <summary>
        /// The last frame as an 8 bit grey image: reflectance × exposure × Gain (× 2 with LED),
        /// limited to 255; raw holds the grey values row by row.
        /// </summary>
        public Bitmap Image(out byte[] raw)
        {
            int width = Width, height = Height;
            Color[,] scene = ScenePixels();
            raw = new byte[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    raw[y * width + x] = (byte)Math.Max(0, Math.Min(255, Math.Round(Reflectance(x, y, scene) * FrameGain)));
                }
            }
            Bitmap image = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = image.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            image.Palette = palette;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            for (int y = 0; y < height; y++)
            {
                System.Runtime.InteropServices.Marshal.Copy(raw, y * width, data.Scan0 + y * data.Stride, width);
            }
            image.UnlockBits(data);
            return image;
        }

        /// <summary>
        /// The line profile of the last frame: a laser line across the scene, raised by
        /// ObjectHeight over the object. A point is valid when the line's brightness there
        /// (reflectance × exposure × Gain × 2.5) reaches the contrast threshold and is not
        /// saturated (below 255); a point that is not valid has no height (Z 0).
        /// </summary>
        public LineMulti Lines()
        {
            int width = Width, height = Height;
            double mmPerPixel = SimulationNumber("MmPerPixel", 0.5);
            double objectHeight = SimulationNumber("ObjectHeight", 20);
            double threshold = Number(Simulation("Contrast"), 20);
            Color[,] scene = ScenePixels();
            LineSingle line = new LineSingle();
            for (int x = 0; x < width; x += 2)
            {
                bool onObject = Reflectance(x, height / 2, scene) > (BACKGROUND + OBJECT) / 2;
                double z = onObject ? objectHeight : 0;
                int row = (int)Math.Round(height / 2 - z / mmPerPixel / 4);
                double brightness = Reflectance(x, height / 2, scene) * FrameGain * LASER;
                bool seen = brightness >= threshold && brightness < 255;
                // a point the sensor does not see has no measured height
                Coordinate point = new Coordinate(new Point2D(x, row), new Point3D((x - width / 2) * mmPerPixel, 0, seen ? z : 0));
                point.Valid = seen;
                line.Points.Add(point);
            }
            LineMulti lines = new LineMulti();
            lines.Lines.Add(line);
            return lines;
        }

        /// <summary>
        /// Measures the last frame's line profile: QualityGood the percentage of valid points,
        /// XPosition the mean X and ZPosition the greatest Z (in their unit) of the valid points on the
        /// object, Counter the frame count, Result the judgement of the part (see IsGood); the values go into the Measurement parameters the
        /// sensor has. Returns the object's outline in world coordinates (empty when no point of
        /// the object is valid).
        /// </summary>
        public Polygon3DSingle Measure(string measurementConfiguration)
        {
            List<Coordinate> points = Lines().Lines[0].Points;
            List<Coordinate> onObject = points.Where(p => p.Valid && p.WorldCoordinate.Z > 0).ToList();
            double quality = 100.0 * points.Count(p => p.Valid) / points.Count;
            double xPosition = onObject.Count > 0 ? onObject.Average(p => p.WorldCoordinate.X) : 0;
            double zPosition = onObject.Count > 0 ? onObject.Max(p => p.WorldCoordinate.Z) : 0;
            SetResult(measurementConfiguration + "/QualityGood", Math.Round(quality));
            double x = InUnitOf(measurementConfiguration + "/XPosition", xPosition), z = InUnitOf(measurementConfiguration + "/ZPosition", zPosition);
            SetResult(measurementConfiguration + "/XPosition", x);
            SetResult(measurementConfiguration + "/ZPosition", z);
            SetResult(measurementConfiguration + "/Counter", FrameCounter);
            SetResult(measurementConfiguration + "/Result", IsGood(onObject, Math.Round(quality), x, z) ? 1 : 0);
            if (onObject.Count == 0)
            {
                AddError("measure error: no object in frame " + FrameCounter);
            }
            Polygon3DSingle outline = new Polygon3DSingle();
            if (onObject.Count > 0)
            {
                double left = onObject.Min(p => p.WorldCoordinate.X), right = onObject.Max(p => p.WorldCoordinate.X);
                outline.Points.Add(new Point3D(left, 0, 0));
                outline.Points.Add(new Point3D(left, 0, zPosition));
                outline.Points.Add(new Point3D(right, 0, zPosition));
                outline.Points.Add(new Point3D(right, 0, 0));
            }
            return outline;
        }

        /// <summary>a length in mm in the unit the parameter's description gives (mm, or "0.1 mm"), rounded</summary>
        private double InUnitOf(string key, double mm)
        {
            return Math.Round(Has(key) && _elements[key].GetAttribute(Attributes.Unit.ToString()) == "0.1 mm" ? mm * 10 : mm);
        }

        private void SetResult(string key, double value)
        {
            if (Has(key))
            {
                _values[key] = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Auto exposure: the exposure that brings the object to mid grey (128), kept inside the
        /// limits of the AutoExposure parameter, which takes it. Returns its key.
        /// </summary>
        public string AutoExposure()
        {
            string key = Simulation("AutoExposure");
            double exposure = 128 / (OBJECT * SimulationNumber("Gain", 1));
            Set(key, Math.Round(exposure).ToString(CultureInfo.InvariantCulture));
            return key;
        }

        #endregion
    }
}
