/*
 * Stands in for the SmartRunner device behind the same IWizzardVSXDevice interface, answering
 * requests from built-in XML and resources instead of a sensor link. Requests that deliver
 * configurations store an XML string in _currentXML and start a 500 ms Windows Forms timer. The
 * tick then parses that string and raises ConfigReceived once per parsed configuration. Reading
 * DeviceName also rewrites SensorType, so SensorType depends on whether DeviceName has been read.
 * Line, image, progress and end events are raised synchronously from the calling method.
 */
using System;
using System.Collections.Generic;
using LORVINOR.Foundation.VsxFactory;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Types;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using LORVINOR.Products.Wizard.Properties;
namespace LORVINOR.Products.Wizard
{
    class SmartRunnerDummy : IWizzardVSXDevice
    {
        #region Members
        string _sensorName;
        /// <summary>
        /// Holds the XML that the next timer tick parses. It starts with the matcher resource and
        /// is replaced by GetConfigDataFromSensor or by an SrStartRequest parameter.
        /// </summary>
        string _currentXML = LORVINOR.Products.Wizard.Properties.Resources.dummyMatcher;
        XmlParser _parser;
        /// <summary>
        /// One-shot delivery timer: each Start yields a single tick because the handler stops it
        /// first. As a Windows Forms timer, it ticks on the thread running the message loop.
        /// </summary>
        System.Windows.Forms.Timer _revievedTimer;
        /// <summary>
        /// Fixed measurement snapshot sent after an SrStartRequest. It is parsed like any other
        /// XML, so the resulting ConfigReceived events carry type AllData rather than a measurement
        /// type.
        /// </summary>
        private const string xmlMeasurement =
            "<SETTINGS Version=\"1\"><CONFIGURATION Id=\"Measurement\" Name=\"Measurement\" Type=\"Measurement\" Location=\"General\">"+
            "<MEASUREMENT Id=\"Result\" Name=\"Result\" Type=\"Label\" Value=\"Bad\" UserLevel=\"WWWWW\" /><MEASUREMENT Id=\"Counter\" Name=\"Counter\" Type=\"Label\" Value=\"26\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"QualityGood\" Name=\"Quality Good\" Type=\"Bar\" Value=\"22\" UserLevel=\"WWWWW\" Min=\"0\" Max=\"100\" />"+
            "<MEASUREMENT Id=\"QualityVariation\" Name=\"Quality Variation\" Type=\"Bar\" Value=\"0\" UserLevel=\"NNWWW\" Min=\"0\" Max=\"100\" />"+
            "<MEASUREMENT Id=\"QualityOutliers\" Name=\"Quality Outliers\" Type=\"Bar\" Value=\"0\" UserLevel=\"NNWWW\" Min=\"0\" Max=\"100\" />"+
            "<MEASUREMENT Id=\"XPosition\" Name=\"X-Position\" Type=\"Label\" Value=\"-6\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"ZPosition\" Name=\"Z-Position\" Type=\"Label\" Value=\"3\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"ErrorBit\" Name=\"Error-Bit\" Type=\"Signal\" Color=\"gray\" Value=\"1\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"NoMatch\" Name=\"No-Match\" Color=\"red\" Type=\"Signal\" Value=\"1\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"ResultSignal\" Name=\"Result\" Type=\"Signal\" Color=\"red\" Value=\"1\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"ObjectSignal\" Name=\"Object\" Type=\"Signal\" Color=\"red\" Value=\"1\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"BackgroundSignal\" Name=\"Background\" Type=\"Signal\" Color=\"red\" Value=\"1\" UserLevel=\"WWWWW\" />"+
            "<MEASUREMENT Id=\"Checksum\" Name=\"Checksum ok\" Type=\"Signal\" Color=\"red\" Value=\"1\" UserLevel=\"WWWWW\" />"+
            "</CONFIGURATION></SETTINGS>";

        #endregion Members
        #region Constructors
        public SmartRunnerDummy(string[] args)
        {
            _parser = new XmlParser();
            //just a dummy
            _revievedTimer = new System.Windows.Forms.Timer();
            _revievedTimer.Tick += new EventHandler(additionalThread_Tick);
            _revievedTimer.Interval = 500;
            // Takes the sensor name from the same start-argument index as the real device. It
            // decides what DeviceName returns.
            _sensorName = args[3];
            // Initial value only; the first read of DeviceName overwrites it.
            this.SensorType = "SmartRunner";
        }

        #endregion Constructors
        #region Methods
        void additionalThread_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per Start, so a delivery is not repeated
            // every 500 ms.
            _revievedTimer.Stop();
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(_currentXML);
            //erzeuge alle Knoten
            List<IConfiguration> iconfigs = _parser.GetXmlSettings(xDoc.FirstChild).ConfigurationList;



            //nachdem alles parsiert wurde kann man das ereigniss feuern und dann schauen wo jeder liest. wie früher!!
            foreach (LORVINOR.Foundation.Protocol.Xml.IConfiguration conf in iconfigs)
            {
                // Every configuration gets the same whole document node and type AllData,
                // whichever request started the timer.
                ConfigReceived(this, new ConfigurationEventArgs(conf, xDoc.FirstChild, ConfigurationEventArgs.ConfigType.AllData));
            }
        }

        /// <summary>
        /// creates a dummy line
        /// </summary>
        /// <returns></returns>
        private LineSingle getImageLine()
        {
            LineSingle ls = new LineSingle();
            // Builds 474 valid points on a diagonal: point i maps to image coordinate (i, i) and
            // 3D coordinate (i, 2, i). For example, i = 10 gives (10, 10) and (10, 2, 10).
            List<Coordinate> coords = new List<Coordinate>(474);
            for (int i = 0; i < 474; i++)
            {
                coords.Add(new Coordinate(new Point2D(i, i), new Point3D(i,2,i)));
                coords[i].Valid = true;
            }
            ls.Points = coords;
            return ls;
        }

        #endregion Methods
        #region Properties

        #endregion Properties
        #region Events
        public event EventHandler<ConfigurationEventArgs> ConfigReceived;
        public event LineDataReceivedEventHandler LineReceived;
        public event ImageDataReceivedEventHandler ImageReceived;
        public event DataEndReceivedEventHandler DataEndRecived;
        public event DataProgressReceivedEventHandler DataProgressRecived;
        public event DataBeginReceivedEventHandler DataBeginReceived;

        #endregion Events




        public string DeviceName
        {
            get 
            {
                // The comparison is case-insensitive through ToUpper, so "sr" and "SR" both give
                // the matcher plus name. The returned string ends in a NUL character, which is why
                // GetConfigDataFromSensor lists that spelling as a case.
                if (_sensorName.ToUpper() == "SR")
                {
                    SensorType = "SmartRunner_Matcher_Plus";
                    return "SmartRunner Matcher Plus\0";
                }
                else
                {
                    // Any other name is passed through unchanged and also becomes the SensorType.
                    SensorType = _sensorName;
                    return _sensorName;
                }
                
            }
        }

        public bool connect()
        {
            return true;
        }

        public void setParameter(IElement el)
        {
            // Only three ids act; every other element is accepted and ignored.
            switch(el.Id)
            {
                 case "GetLines":
                     // Delivers one line synchronously to LineReceived with version 1, status 1
                     // and frame counter 0.
                     LineMulti multi = new LineMulti();
                     multi.Lines.Add(getImageLine());
                     LineReceived(1, 1, 0, multi);
                     break;
                 case "GetImage":
                     ImageReceived(0, 0, 0, LORVINOR.Foundation.VsxFactory.ImageBitDepth.BPP8, Properties.Resources.tempLine, new byte[0]);
                     break;
                case "SrStartRequest":
                     // Switches the pending XML to the measurement snapshot. It stays the current
                     // XML until another request replaces it.
                     _currentXML = xmlMeasurement;
                     _revievedTimer.Start();
                     break;
            }
        }
        public void disconnect()
        {
        }

        public bool StartConnection()
        {
            // Simulates connection latency by blocking the caller for half a second, then reports
            // half progress (50 of 100) and the end of data.
            Thread.Sleep(500);
            if(this.DataProgressRecived != null) this.DataProgressRecived(0,50,100);
            if (this.DataEndRecived != null)
            {
                this.DataEndRecived();
            }
            return true;

           
        }
        public void GetConfigDataFromSensor()
        {
            // Reading DeviceName here also updates SensorType. The "SR" start name lands on the
            // NUL-terminated matcher case and gets the matcher resource; unknown names get an
            // empty General configuration.
            switch (DeviceName)
            {
                case "SmartRunner Detector":
                    _currentXML = Resources.dummyDetector;
                    break;
                case "SmartRunner Matcher":
                case "SmartRunner Matcher Plus":
                case "SmartRunner Matcher Plus\0":
                    _currentXML = Resources.dummyMatcher;
                    break;
                default:
                    _currentXML = "<SETTINGS Version=\"1\"><CONFIGURATION Id=\"General\" Name=\"General\" Type=\"General\" Version=\"1\"></CONFIGURATION></SETTINGS>";
                    break;

            }
            // Configurations arrive later on the timer tick, not during this call.
            _revievedTimer.Start();

        }
        public string SensorType
        {
            get;
            private set;
        }

        public bool Connected
        {
            // Always reports not connected, whatever StartConnection returned.
            get { return false; }
        }

        public string ComPort
        {
            get { return "COM1"; }
        }

        public string BaudRate
        {
            get { return "230560"; }
        }

        public string HeadAdress
        {
            get { return "0"; }
        }

        public void GetAllDataFromSensor()
        {
            // DataEndRecived is raised right away, so it reaches listeners before the timer tick
            // delivers the configurations.
            GetConfigDataFromSensor();
            DataEndRecived();
        }

        public bool saveToFile(string checkFilename)
        {
            // No file is written; only the save event is raised.
            if(SaveDataOnHddReceived!=null)SaveDataOnHddReceived();
            return true;
        }

        public void initSmartRunner()
        {
            //not necessary for dummy
        }

        public event SaveDataOnHddReceivedEventHandler SaveDataOnHddReceived;

        public event SaveDataOnSensorReceivedEventHandler SaveDataOnSensorReceived;

        public void saveToDevice()
        {
            if(SaveDataOnSensorReceived != null)SaveDataOnSensorReceived();
        }
        public bool loadData(string filePath)
        {
            return true;
        }
        public bool SetMultiprofile(string filePath, int jobNumber, bool unzip)
        {
            // Only signals the start of a multiprofile transfer; no progress or end event follows.
            DataBeginReceived(StatusDataType.SetMultiprofile);
            return true;
        }


        public void SetAllParameters(string filePath)
        {
            
        }

        public bool SetMultiprofileSet(string filePath)
        {
            DataBeginReceived(StatusDataType.SetMultiprofile);
            // Blocks the caller for about ten seconds: 100 steps of 100 ms, reporting progress 0
            // to 99 of 100, then the end of data.
            for (int i = 0; i < 100; i++)
            {
                DataProgressRecived(0, i, 100);
                Thread.Sleep(100);
            }
            DataEndRecived();
            return true;
        }

        public void GetMultiProfileDataFromSensor()
        {
            DataBeginReceived(StatusDataType.SetMultiprofile);
        }
    }
}
