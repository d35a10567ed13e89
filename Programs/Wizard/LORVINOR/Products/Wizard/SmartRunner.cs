using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Common;
using LORVINOR.Types;
using System.Xml;
using System.Drawing;
using System.Threading;
using System.Globalization;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Talks to the sensor only through the VSX factory; events from the factory are re-raised on
    /// this class's own events so the interface sees one source.
    /// </summary>
    class SmartRunner : IWizzardVSXDevice
    {
        #region Constants
        /// <summary>
        /// Fixed ProgressType of Smartrunner
        /// </summary>
        const int SRPROGRESSTYPE = 0;
        /// <summary>
        /// Max Number of Profiles
        /// </summary>
        const int MAXPROFILES = 33;
        #endregion
        #region Members

        /// <summary>
        /// the factory object. The smartrunner is only configured with this object
        /// </summary>
        PFVsxFactoryVC _vsxFactory;
        /// <summary>
        /// factory to create the wizard configurations and to convert position data
        /// </summary>
        WizardConfigurationFactory _configCreator;
        /// <summary>
        /// initial configuration, will be filled with extra information delivered from sensor
        /// </summary>
        LORVINOR.Foundation.Protocol.Xml.IConfiguration _wizardConfig;
        /// <summary>
        /// ComPort of smartrunner connection
        /// </summary>
        string _comPort;
        /// <summary>
        /// baudrate of smartrunner connection
        /// </summary>
        int _baudrate;
        /// <summary>
        /// headaddress of smartrunner
        /// </summary>
        string _headAdress;
        /// <summary>
        /// name of device
        /// </summary>
        string _deviceName = "SmartRunner Disconnected";
        /// <summary>
        /// Name of wizard, extracted from xml base
        /// </summary>
        string _sensorName;
        /// <summary>
        /// connection status
        /// </summary>
        bool _connected;
        /// <summary>
        /// Helperclass for quality calculation
        /// </summary>
        LineCompletnessCalculator _lineQuality;
        /// <summary>
        /// wait Handle for SingelParamter
        /// </summary>
        AutoResetEvent _getSingleParamResetEvent = new AutoResetEvent(false);
        #endregion
        #region Events
        public event EventHandler<ConfigurationEventArgs> ConfigReceived;
        public event DataEndReceivedEventHandler DataEndRecived;
        public event LineDataReceivedEventHandler LineReceived;
        public event ImageDataReceivedEventHandler ImageReceived;
        public event DataProgressReceivedEventHandler DataProgressRecived;
        public event DataBeginReceivedEventHandler DataBeginReceived;
        public event SaveDataOnHddReceivedEventHandler SaveDataOnHddReceived
        {
            add { _vsxFactory.SaveDataOnHddReceived += value; }
            remove { _vsxFactory.SaveDataOnHddReceived -= value; }
        }

        public event SaveDataOnSensorReceivedEventHandler SaveDataOnSensorReceived
        {
            add { _vsxFactory.SaveDataOnSensorReceived += value; }
            remove { _vsxFactory.SaveDataOnSensorReceived -= value; }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Constructor of SmartRunner 
        /// args are determined by the start parameters of the wizard
        /// </summary>
        /// <param name="args"></param>
        public SmartRunner(string[] args)
        {
            _baudrate = 0;
            // On a parse failure TryParse leaves the baudrate at 0, and 0 is then passed on to the
            // plugin settings.
            int.TryParse(args[8], NumberStyles.AllowThousands, null, out _baudrate);

            _vsxFactory = new PFVsxFactoryVC();
            _sensorName = args[3];
            _comPort = args[7];
            _headAdress = args[9];
            // The RS485 plugin settings are set only when args[4] names the RS485 connection type;
            // otherwise the link's values are only offered on the communication page.
            if (args[4] == TheSensor.ConnectionType.Rs485.ToString())
            {
                //Just to be sure - set type here.
                TheSensor.Instance.CurrentConnectionType = TheSensor.ConnectionType.Rs485;

                _vsxFactory.SetRs485PluginSettings(_sensorName, _comPort, _baudrate, _headAdress);
            }

            
            _configCreator = new WizardConfigurationFactory();
            _lineQuality = new LineCompletnessCalculator();
            //eventconnection between plugin and this class
            //to allow the receipt of sensor data
            setUpVSXEvents(_vsxFactory);

            //create default wizard config to be filled from sensor
            _wizardConfig = _configCreator.initWizardSRParameter();

        }


        /// <summary>
        /// Must run before StartConnection, or the device-name reply that StartConnection requests
        /// arrives with no handler attached.
        /// </summary>
        private void setUpVSXEvents(PFVsxFactoryVC vc)
        {
            vc.GetAllDataReceived += new GetAllDataReceivedEventHandler(_vsxFactory_GetAllDataReceived);
            vc.GetConfigDataReceived += new GetConfigDataReceivedEventHandler(_vsxFactory_GetConfigDataReceived);
            vc.GetSingleDataReceived += new GetSingleDataReceivedEventHandler(vc_GetSingleDataReceived);
            vc.DataEndReceived += new DataEndReceivedEventHandler(vc_DataEndReceived);
            vc.LineDataReceived += new LineDataReceivedEventHandler(vc_LineDataReceived);
            vc.ImageDataRegionReceived += new ImageDataRegionReceivedEventHandler(vc_ImageDataRegionReceived);
            vc.PositionDataReceived += new PositionDataReceivedEventHandler(vc_PositionDataReceived);
            vc.DataProgressReceived += new DataProgressReceivedEventHandler(vc_DataProgressReceived);
            vc.DataBeginReceived += new DataBeginReceivedEventHandler(vc_DataBeginReceived);
        }

        void vc_DataBeginReceived(StatusDataType dataType)
        {
            if (DataBeginReceived != null) DataBeginReceived(dataType);
        }

        void vc_DataProgressReceived(short dataType, int currentSize, int completeSize)
        {
            if (DataProgressRecived != null) DataProgressRecived(dataType, currentSize, completeSize);
        }

        void vc_ImageDataRegionReceived(ushort version, ushort status, string info, uint frameCounter, System.Drawing.Drawing2D.Matrix transformation, ImageBitDepth imageFormat, Bitmap image)
        {
            // The clone is disposed at once, so the original bitmap is what gets forwarded.
            image.Clone(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.PixelFormat.Format8bppIndexed).Dispose();
            // Raised without a null check, so a subscriber must be attached before any image data
            // arrives.
            ImageReceived(version, status, (ushort)frameCounter, imageFormat, image, new byte[0]);
        }

        void vc_LineDataReceived(ushort version, ushort status, ushort frameCounter, LineMulti lines)
        {
            // Raised without a null check, so a subscriber must be attached before any line data
            // arrives.
            LineReceived(version, status, frameCounter, lines);
        }

        void vc_DataEndReceived()
        {
            if (DataEndRecived != null)
            {
                DataEndRecived();
            }
        }

        private void processReceivedConfigData(XmlNode configNode, ConfigurationEventArgs.ConfigType t)
        {
            XmlParser parser = new XmlParser();
            List<IConfiguration> iconfigs = parser.GetXmlSettings(configNode).ConfigurationList;

            //raise event for each configuration
            foreach (IConfiguration conf in iconfigs)
            {
                // Raised once per configuration in the node, with the same source node each time;
                // this needs a ConfigReceived subscriber.
                ConfigReceived(this, new ConfigurationEventArgs(conf, configNode, t));
            }


        }
        /// <summary>
        /// processes the incoming xml data from smartrunner of type config
        /// this means it contains configurationsdata only
        /// </summary>
        /// <param name="configNode"></param>
        void _vsxFactory_GetConfigDataReceived(XmlNode configNode)
        {
            // Dispatches on the Id of the first child; a node without children or without an Id
            // attribute throws here.
            switch (configNode.FirstChild.Attributes["Id"].Value)
            {
                case "Measurement":
                    processReceivedConfigData(configNode, ConfigurationEventArgs.ConfigType.MeassuringData);
                    break;
                case "Toolbar":
                    processReceivedConfigData(configNode, ConfigurationEventArgs.ConfigType.ToolBoxData);
                    break;
                default:
                    processReceivedConfigData(configNode, ConfigurationEventArgs.ConfigType.ConfigData);
                    break;
            }

        }
        /// <summary>
        /// processes the incoming xml data from smartrunner containing all data
        /// only the settings are evaluated
        /// </summary>
        /// <param name="structureNode"></param>
        /// <param name="settingsNode"></param>
        /// <param name="modifier"></param>
        void _vsxFactory_GetAllDataReceived(XmlNode structureNode, XmlNode settingsNode, DataModifier modifier)
        {
            processReceivedConfigData(settingsNode, ConfigurationEventArgs.ConfigType.AllData);

            // Raised without a null check, unlike vc_DataEndReceived.
            DataEndRecived();
        }
        void vc_GetSingleDataReceived(XmlNode singleNode)
        {

            // While the name is still the initial placeholder, the first single reply is taken as
            // the device-name answer requested by StartConnection and is not forwarded as a
            // configuration.
            if (DeviceName == "SmartRunner Disconnected")
            {//only one singlerequest is sent to determine devicename
                XmlNodeList list = singleNode.SelectNodes("CONFIGURATION/PARAMETER[@Id='0x030001']");

                if (list.Count > 0)
                {//this is the devicename
                    // If the reply has no 0x030001 parameter, the name stays the placeholder, and
                    // the next single reply is again treated as the name answer.
                    _deviceName = list[0].Attributes["Value"].Value;
                }
                this.DataEndRecived();// fire event to be nice
            }
            else
            {
                //signal reception of parameter
                _getSingleParamResetEvent.Set();
                //raise update event
                processReceivedConfigData(singleNode, ConfigurationEventArgs.ConfigType.SingleData);
            }
        }
        void vc_PositionDataReceived(XmlNode positionData)
        {

            // Position data is rewritten into a config node and then dispatched by its first
            // child's Id, like ordinary config data.
            XmlNode node = _configCreator.convertLabelNode2BarNode(positionData);
            _vsxFactory_GetConfigDataReceived(node);
        }

        private void updateConnectionParameter(IElement el)
        {
            switch (el.Id)
            {
                case "0x230001":
                    {
                        int rate;
                        if (!int.TryParse(el.ValueString, NumberStyles.AllowThousands, null, out rate)) return;
                        _baudrate = rate;
                    }
                    break;
                case "0x200001": _headAdress = el.ValueString; break;
                case "comPort": _comPort = el.ValueString; break;
                // Any other id leaves the plugin settings untouched.
                default: return;
            }
            // Re-applies all three connection values, so changing one keeps the others as last
            // set.
            _vsxFactory.SetRs485PluginSettings(_sensorName, _comPort, _baudrate, _headAdress);
        }
        #region interface functions
        /// <summary>
        /// gets the devicename
        /// must be called after connection of sensor
        /// </summary>
        public string DeviceName
        {
            get { return _deviceName; }
        }

        /// <summary>
        /// checks if still connected
        /// </summary>
        public bool Connected
        {
            // Both must hold: the factory's link state and the local flag, which disconnect clears
            // first.
            get { return _vsxFactory.Connected && _connected; }
        }
        public bool StartConnection()
        {
            bool ret = _vsxFactory.StartConnection();
            //also request devicename
            _vsxFactory.GetSpecificSingleParameter(1, "General", "0x030001");
            _connected = ret;
            return ret;
        }
        /// <summary>
        /// retreive config from smartrunner
        /// </summary>
        public void GetConfigDataFromSensor()
        {
            _vsxFactory.sendGetConfigData("1", "1", "General"); // it seams, 1 needs to be passed
        }
        /// <summary>
        /// retreive alll data from smartrunner
        /// </summary>
        public void GetAllDataFromSensor()
        {
            // Without a link, only the wizard's communication settings are reported, built from
            // the cached headaddress, baudrate and COM port.
            if (!Connected)
            {
                //simulate config receipt
                processReceivedConfigData(_configCreator.createCommunicationConfig(_headAdress, _baudrate.ToString(), _comPort), ConfigurationEventArgs.ConfigType.WizardData);
                return;
            }
            _vsxFactory.GetAllParametersFromSensor();

            //raise event
            ConfigReceived(this, new ConfigurationEventArgs(_wizardConfig, null, ConfigurationEventArgs.ConfigType.WizardData));
        }
        /// <summary>
        /// returns the sensor Type, must be called after conncetion
        /// </summary>
        public string SensorType
        {
            get { return _vsxFactory.SensorType; }
        }

        /// <summary>
        /// gets ComPort of Sensor
        /// </summary>
        public string ComPort
        {
            get { return _comPort; }
        }

        /// <summary>
        /// gets Baudrate of Sensor
        /// </summary>
        public string BaudRate
        {
            get { return "" + _baudrate; }
        }
        /// <summary>
        /// gets Headadress of Sensor
        /// </summary>
        public string HeadAdress
        {
            get { return _headAdress; }
        }

        public void initSmartRunner()
        {
            // Writes 0 to parameter 0x510001 in the General configuration.
            _vsxFactory.setSingleData("1", "1", "General", "0x510001", "0");
            Thread.Sleep(200);//give sensor time to react, 50 is not enough
        }

        public void setParameter(IElement el)
        {
            // WizardParameter elements change only the local connection settings; nothing is sent
            // to the sensor.
            if (el.ConfigurationId == "WizardParameter")
            {
                //adress, or baudrate has changed
                updateConnectionParameter(el);
                Thread.Sleep(100);
            }
            else
            {
                //normal parameter
                _vsxFactory.setSingleData(el.SettingsVersion, el.ConfigurationVersion, el.ConfigurationId, el.Id, el.ValueString);
                Thread.Sleep(200);//give sensor time to react, 50 is not enough
            }
     

        }
        /// <summary>
        /// disconnects the smartrunner
        /// </summary>
        public void disconnect()
        {
            _connected = false;
            _vsxFactory.Disconnect();
        }
        /// <summary>
        /// makes temporary training permanent now
        /// </summary>
        public void saveToDevice()
        {
            _vsxFactory.SaveSensorSettings();
        }
        /// <summary>
        /// loads all parameters from the given file into the sensor
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool loadData(string filePath)
        {
            return _vsxFactory.SetAllParameters(filePath);
        }
        /// <summary>
        /// saves training to local machine
        /// </summary>
        /// <param name="checkFilename"></param>
        /// <returns></returns>
        public bool saveToFile(string checkFilename)
        {

            // The file type is taken from the last three characters; a name shorter than 3
            // characters throws. Any extension other than pfc or pfa does nothing and still
            // returns true.
            string endung = checkFilename.Substring(checkFilename.Length - 3);
            if (endung == "pfc")
            {
                vc_DataBeginReceived(StatusDataType.SaveDataOnHdd);
                _vsxFactory.SaveSettingsRestrictedToFile(checkFilename, User.Instance.Level);
                vc_DataEndReceived();
            }
            else if (endung == "pfa")
            {
                //reset signal
                _getSingleParamResetEvent.Reset();
                vc_DataBeginReceived(StatusDataType.SaveDataOnSensor);
                // Runs i = 1..32, and progress is reported against 33, so it never reaches 33/33.
                for (byte i = 1; i < MAXPROFILES; i++)
                {
                    vc_DataProgressReceived(SRPROGRESSTYPE, i, MAXPROFILES);
                    _vsxFactory.SaveParametersetToFile(checkFilename, i);
                    //create Multiprofile Data

                    var newMulti = Convert.ToBase64String(new byte[] { 0x01, i });
                    //sene selection over
                    _vsxFactory.setSingleData("1", "1", ParameterTypes.Multiprofile.ToString(), "0xFB0001", newMulti);

                    // Waits for the single-data reply to the selection; after 4 s it moves on to
                    // the next profile anyway.
                    _getSingleParamResetEvent.WaitOne(4000);
                }
                vc_DataEndReceived();
            }
            return true;
        }

        public bool SetMultiprofile(string filePath, int jobNumber, bool unzip)
        {
            //prepare for reset
            _getSingleParamResetEvent.Reset();

            //load file
            bool ret = _vsxFactory.SetMultiprofileSet(filePath, jobNumber, unzip);

            //every time the whole multiprofile data is send back. this is raising lots of events
            _vsxFactory.GetSpecificSingleParameter(1, "Multiprofile", "0x550001");

            //wait for event to leave
            _getSingleParamResetEvent.WaitOne(4000);

            // Reports only the load result; a timed-out wait is not reflected.
            return ret;
        }

        public void SetAllParameters(string filePath)
        {
            _vsxFactory.SetAllParameters(filePath);
        }

        #endregion

        public bool SetMultiprofileSet(string filePath)
        {
            vc_DataBeginReceived(StatusDataType.SetMultiprofile);
            // Same 1..32 job range as saveToFile, with progress against MAXPROFILES (33).
            for (int jobNumber = 1; jobNumber < MAXPROFILES; jobNumber++)
            {
                vc_DataProgressReceived(SRPROGRESSTYPE, jobNumber, MAXPROFILES);
                if (SetMultiprofile(filePath, jobNumber,true) == false)
                {
                    // On failure the end event closes the progress; on success no end event is
                    // raised here.
                    vc_DataEndReceived();
                    return false;
                }
            }
            // Called only when all 32 jobs load.
            _vsxFactory.LoadSensorSettings();
            return true;
        }
        #endregion
        #region Properties
        #endregion

    }
}
