using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace LORVINOR.Foundation.Common
{
    /// <summary>
    /// The user's settings of the program, kept from one run to the next in VCSettings.xml in
    /// the folder "Vision Configurator" of the user's application data.
    /// </summary>
    public class VCSettings
    {
        /// <summary>
        /// One entry of the PCV control-code parameter choice: the parameter's name, whether it
        /// is chosen and the index of its value
        /// </summary>
        public class SensorConfigEntry
        {
            /// <summary>parameter name, e.g. RS_485_ADDRESS</summary>
            public string Name { get; set; }
            /// <summary>true when the parameter goes into the code</summary>
            public bool Chosen { get; set; }
            /// <summary>index of the chosen value</summary>
            public int Index { get; set; }
        }

        private static readonly object _lock = new object();
        private static VCSettings _instance;

        /// <summary>
        /// The settings file
        /// </summary>
        private static string SettingsFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Vision Configurator", "VCSettings.xml"); }
        }

        /// <summary>
        /// The settings, read from the settings file on first use; defaults when there is no
        /// readable file
        /// </summary>
        public static VCSettings Instance
        {
            get
            {
                lock (_lock)
                {
                    if (_instance == null)
                        _instance = Load();
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Writes the settings to the settings file
        /// </summary>
        public static void SaveParameters()
        {
            lock (_lock)
            {
                VCSettings settings = Instance;
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                using (StreamWriter writer = new StreamWriter(SettingsFile))
                {
                    new XmlSerializer(typeof(VCSettings)).Serialize(writer, settings);
                }
            }
        }

        private static VCSettings Load()
        {
            try
            {
                using (StreamReader reader = new StreamReader(SettingsFile))
                {
                    return (VCSettings)new XmlSerializer(typeof(VCSettings)).Deserialize(reader);
                }
            }
            catch (Exception)
            {
                // no file yet, or one that cannot be read: start from the defaults
                return new VCSettings();
            }
        }

        /// <summary>
        /// Folder of the last file opened or saved
        /// </summary>
        public string FilePath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// OPX control code: device name
        /// </summary>
        public string ControlCodeText { get; set; } = string.Empty;

        /// <summary>
        /// OPX control code: IP address
        /// </summary>
        public string ControlCodeIp { get; set; } = string.Empty;

        /// <summary>
        /// OPX control code: network mask as prefix length (0-32)
        /// </summary>
        public int ControlCodeMask { get; set; } = 24;

        /// <summary>
        /// OPX control code: the chosen command (IP or NAME)
        /// </summary>
        public string ControlCodeFunction { get; set; } = string.Empty;

        /// <summary>
        /// PCV/PGV/PXV control code: the chosen command (LOADCUST or CONFIGURE_DEVICE)
        /// </summary>
        public string ControlCodeFunctionPxV { get; set; } = string.Empty;

        /// <summary>
        /// PCV/PGV/PXV control code: per parameter name, whether it is chosen (Key) and the index
        /// of its value (Value)
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, KeyValuePair<bool, int>> ControlCodeSensorConfig { get; set; } = new Dictionary<string, KeyValuePair<bool, int>>();

        /// <summary>
        /// ControlCodeSensorConfig as the settings file holds it
        /// </summary>
        public SensorConfigEntry[] ControlCodeSensorConfigEntries
        {
            get
            {
                List<SensorConfigEntry> entries = new List<SensorConfigEntry>();
                foreach (KeyValuePair<string, KeyValuePair<bool, int>> entry in ControlCodeSensorConfig)
                    entries.Add(new SensorConfigEntry { Name = entry.Key, Chosen = entry.Value.Key, Index = entry.Value.Value });
                return entries.ToArray();
            }
            set
            {
                ControlCodeSensorConfig = new Dictionary<string, KeyValuePair<bool, int>>();
                if (value != null)
                    foreach (SensorConfigEntry entry in value)
                        ControlCodeSensorConfig[entry.Name] = new KeyValuePair<bool, int>(entry.Chosen, entry.Index);
            }
        }

        /// <summary>
        /// Comment printed with the control-code cards
        /// </summary>
        public string ControlCodeComments { get; set; } = string.Empty;

        /// <summary>
        /// True when the comment is printed with the cards
        /// </summary>
        public bool ControlCodeCommentsPrint { get; set; }

        /// <summary>
        /// True when the English instructions are printed with the PCV cards
        /// </summary>
        public bool ControlCodeEnInstPrint { get; set; }

        /// <summary>
        /// True when the German instructions are printed with the PCV cards
        /// </summary>
        public bool ControlCodeGerInstPrint { get; set; }

        /// <summary>
        /// Code reader script panel: the sample code the rules are tried on
        /// </summary>
        public string CyririoJavascriptExampleCode { get; set; } = string.Empty;

        /// <summary>
        /// Code reader script panel: position of its splitter
        /// </summary>
        public int ParameterJavascriptSplitterPos { get; set; } = 300;

        /// <summary>
        /// Folder of the program's logs and data files ("Vision Configurator" in the user's
        /// application data)
        /// </summary>
        private static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Vision Configurator"); }
        }

        /// <summary>
        /// Configurator: log of the program's unhandled exceptions
        /// </summary>
        public string PF_GLOBAL_ERROR_LOG_VSX
        {
            get { return Path.Combine(DataFolder, "Log", "ErrorLogVsx.txt"); }
        }

        /// <summary>
        /// Configurator: the last XML messages exchanged with the sensor ("show current XML data")
        /// </summary>
        public string PF_VSX_DATA_LOG
        {
            get { return Path.Combine(DataFolder, "Log", "VsxData.txt"); }
        }

        /// <summary>
        /// Configurator: XML messages of the sensor that were not valid VSX
        /// </summary>
        public string PF_VSX_ERROR_LOG
        {
            get { return Path.Combine(DataFolder, "Log", "VsxError.txt"); }
        }

        /// <summary>
        /// Configurator: folder of the parameter backups made before a firmware update
        /// </summary>
        public string PF_GLOBAL_PARAMETERSET_FOLDER
        {
            get { return Path.Combine(DataFolder, "Parameterset"); }
        }

        /// <summary>
        /// Configurator: language chosen in the language menu (culture name)
        /// </summary>
        public string MainUserLanguage { get; set; } = string.Empty;

        /// <summary>
        /// Configurator: folder of the last image loaded or saved
        /// </summary>
        public string ImagePath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Configurator: folder of the last firmware file
        /// </summary>
        public string FirmwarePath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Configurator: graphics drawn over the image
        /// </summary>
        public bool PictureBoxShowGraphic { get; set; } = true;

        /// <summary>
        /// Configurator: the default buttons (load, save, reset) are shown
        /// </summary>
        public bool MainShowDefaultButtons { get; set; } = true;

        /// <summary>
        /// Configurator: the sensor data panel (type, firmware, MAC) is shown
        /// </summary>
        public bool MainShowSensorData { get; set; } = true;

        /// <summary>
        /// Configurator: the diagram shows only valid points
        /// </summary>
        public bool ShowOnlyValidPoints { get; set; }

        /// <summary>
        /// Configurator: the result view shows the image
        /// </summary>
        public bool ShowImage { get; set; } = true;

        /// <summary>
        /// Configurator: the result view shows the results
        /// </summary>
        public bool ShowResults { get; set; } = true;

        /// <summary>
        /// Configurator: width of the image part of the result view
        /// </summary>
        public int ImageRangeWidth { get; set; } = 400;

        /// <summary>
        /// Configurator: position of the splitter between parameters and results
        /// </summary>
        public int ParameterMainSplitterPos { get; set; } = 420;

        /// <summary>
        /// Configurator: main window state (a FormWindowState as number)
        /// </summary>
        public int WindowState { get; set; }

        /// <summary>
        /// Configurator: main window bounds; empty until the window was closed once
        /// </summary>
        public System.Drawing.Rectangle WindowPosition { get; set; } = System.Drawing.Rectangle.Empty;
    }
}
