using System;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.VsxFactory;


namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Interface for a Wizard device facade class
    /// </summary>
    public interface IWizzardVSXDevice
    {

        /// <summary>
        /// ConfigReceived Event
        /// </summary>
        event EventHandler<ConfigurationEventArgs> ConfigReceived;

        /// <summary>
        /// LineReceived Event
        /// </summary>
        event LineDataReceivedEventHandler LineReceived;

        /// <summary>
        /// ImageReceivedEvent
        /// </summary>
        event ImageDataReceivedEventHandler ImageReceived;

        /// <summary>
        /// DataEndRecived Event
        /// </summary>
        event DataEndReceivedEventHandler DataEndRecived;

        /// <summary>
        /// DataProgressRecived Event
        /// </summary>
        event DataProgressReceivedEventHandler DataProgressRecived;

        /// <summary>
        /// DataBeginReceived Event
        /// </summary>
        event DataBeginReceivedEventHandler DataBeginReceived;

        /// <summary>
        /// SaveDataOnHddReceived Event
        /// </summary>
        event SaveDataOnHddReceivedEventHandler SaveDataOnHddReceived;

        /// <summary>
        /// SaveDataOnSensorReceived Event
        /// </summary>
        event SaveDataOnSensorReceivedEventHandler SaveDataOnSensorReceived;

        /// <summary>
        /// DeviceName
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// SensorType
        /// </summary>
        string SensorType { get; }

        /// <summary>
        /// ComPort
        /// </summary>
        string ComPort { get; }
        
        /// <summary>
        /// BaudRate
        /// </summary>
        string BaudRate { get; }


        /// <summary>
        /// HeadAdress
        /// </summary>
        string HeadAdress { get; }


        /// <summary>
        /// Creates a Smartrunner and initializes it with parameters, used for the detecting of hardware ChangeQuick
        /// </summary>
        void initSmartRunner();

        /// <summary>
        /// Connection state
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// SetParameter defines local Parameters with hardware information
        /// </summary>
        void setParameter( IElement el);

        /// <summary>
        /// Connect SmartRunner with device and start Sensor
        /// </summary>
        bool StartConnection();

        /// <summary>
        /// GetConfigData from senser
        /// </summary>
        void GetConfigDataFromSensor();

        /// <summary>
        /// Get all data from sensor
        /// </summary>
        void GetAllDataFromSensor();

        /// <summary>
        /// Disconnect - Stop Sensor
        /// </summary>
        void disconnect();

        /// <summary>
        /// save Data in folder with checkfilename
        /// </summary>
        bool saveToFile(string checkFilename);

        /// <summary>
        /// save data to device
        /// </summary>
        void saveToDevice();

        /// <summary>
        /// load all data from file with filePath
        /// </summary>
        bool loadData(string filePath);

        /// <summary>
        /// load data file, unzipit and take jobNr for sensor
        /// </summary>
        bool SetMultiprofile(string filePath, int jobNr, bool unziped);
        /// <summary>
        /// Loads a file of several profiles; the return value reports whether it was accepted, as
        /// with SetMultiprofile.
        /// </summary>
        bool SetMultiprofileSet(string filePath);

        /// <summary>
        /// Applies every parameter from the given file; unlike loadData and the profile methods it
        /// returns nothing, so a caller cannot test it for success.
        /// </summary>
        void SetAllParameters(string filePath);
    }
}
