// Stand-in for the event delegates of the sensor SDK LORVINOR.Foundation.VsxFactory, with the
// signatures the handlers of the configurator (010, MainForm.VsxFactory.cs, MainForm.VsxSettings.cs, StatusBar.cs) and of the
// SmartRunner wizard (011, SmartRunner.cs, StatusBar.cs) have.
using System.Collections;
using System.Drawing;
using System.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Types;

namespace LORVINOR.Foundation.VsxFactory
{
    /// <summary>An XML message went to (fromSensor false) or came from the sensor.</summary>
    public delegate void XmlDataTransmitEventHandler(string xmlData, bool fromSensor);
    /// <summary>A full image arrived, with its raw bytes.</summary>
    public delegate void ImageDataReceivedEventHandler(ushort version, ushort status, ushort frameCounter, ImageBitDepth imageType, Bitmap image, byte[] imageRawData);
    /// <summary>An image of a region of the sensor frame arrived; info is the region "X;Y;Width;Height".</summary>
    public delegate void ImageDataRegionReceivedEventHandler(ushort version, ushort status, string info, uint frameCounter, System.Drawing.Drawing2D.Matrix transformation, ImageBitDepth imageType, Bitmap image);
    /// <summary>A line profile arrived.</summary>
    public delegate void LineDataReceivedEventHandler(ushort version, ushort status, ushort frameCounter, LineMulti lines);
    /// <summary>A drawing result arrived.</summary>
    public delegate void DrawingResultReceivedEventHandler(DrawingResultContainer drawingResult);
    /// <summary>A log line of the sensor arrived.</summary>
    public delegate void XmlLogDataReceivedEventHandler(string logData);
    /// <summary>Drawing commands (XML) arrived.</summary>
    public delegate void XmlDrawDataReceivedEventHandler(string xmlMessage);
    /// <summary>A status line (a STATUS element) arrived, e.g. during a firmware update.</summary>
    public delegate void XmlStatusDataReceivedEventHandler(string statusData);
    /// <summary>Form of XmlStatusDataReceivedEventHandler the configurator invokes its handler with.</summary>
    public delegate void spStatusDataReceivedDelegate(string statusData);
    /// <summary>Position data arrived.</summary>
    public delegate void PositionDataReceivedEventHandler(XmlNode positionNode);
    /// <summary>The SDK found an error of its own.</summary>
    public delegate void InternalErrorEventHandler(ErrorTypes errorType, string errorMessage);
    /// <summary>A measurement result arrived.</summary>
    public delegate void ResultDataReceivedEventHandler(XmlNode resultNode, uint frameCounter);
    /// <summary>The answer to a single parameter: SETTINGS/CONFIGURATION/PARAMETER.</summary>
    public delegate void GetSingleDataReceivedEventHandler(XmlNode singleNode);
    /// <summary>The answer to a configuration: SETTINGS whose first child is the CONFIGURATION.</summary>
    public delegate void GetConfigDataReceivedEventHandler(XmlNode configNode);
    /// <summary>The structure and all settings of the sensor.</summary>
    public delegate void GetAllDataReceivedEventHandler(XmlNode structureNode, XmlNode settingsNode, DataModifier dataModifier);
    /// <summary>The sensor stored its settings.</summary>
    public delegate void SaveDataOnSensorReceivedEventHandler();
    /// <summary>Form of SaveDataOnSensorReceivedEventHandler the configurator invokes its handler with.</summary>
    public delegate void spSaveDataReceivedDelegate();
    /// <summary>Settings were written to a file.</summary>
    public delegate void SaveDataOnHddReceivedEventHandler();
    /// <summary>The sensor answered a keep-alive.</summary>
    public delegate void EchoReceivedEventHandler();
    /// <summary>Form of EchoReceivedEventHandler the configurator invokes its handler with.</summary>
    public delegate void spEchoReceivedDelegate();
    /// <summary>The sensor's VSX version and its features (Features → UserLevel string such as "NNWWW").</summary>
    public delegate void VersionReceivedEventHandler(float xmlVersion, Hashtable featureList);
    /// <summary>The sensor's network settings; an empty string means not supported.</summary>
    public delegate void GetNetworkReceivedEventHandler(string ipAddress, string mask, string gateway);
    /// <summary>The sensor's log message filter.</summary>
    public delegate void GetLogReceivedEventHandler(int messageValue);
    /// <summary>The sensor reported an error (id: a SensorErrors name).</summary>
    public delegate void ErrorReceivedEventHandler(string id, string name);
    /// <summary>The session ended.</summary>
    public delegate void DisconnectReceivedEventHandler();
    /// <summary>Type, firmware and MAC address of the sensor.</summary>
    public delegate void SensorInformationDataReceivedEventHandler(string sensorType, string firmwareVersion, string macAddress);
    /// <summary>Received data that is not valid VSX.</summary>
    public delegate void InvalidVsxDataReceivedEventHandler(string errorMessage, string xmlData);
    /// <summary>A transfer or operation begins.</summary>
    public delegate void DataBeginReceivedEventHandler(StatusDataType dataType);
    /// <summary>Progress of a transfer.</summary>
    public delegate void DataProgressReceivedEventHandler(short dataType, int currentSize, int completeSize);
    /// <summary>A transfer or operation ended.</summary>
    public delegate void DataEndReceivedEventHandler();
    /// <summary>The sensor accepted sent data.</summary>
    public delegate void AcceptDataReceivedEventHandler();
}
