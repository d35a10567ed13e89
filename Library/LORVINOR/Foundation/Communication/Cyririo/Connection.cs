/*
 * Routes every device operation through one shared ICyririoClient held in a static field, so the
 * whole process shares a single device connection. The client starts as one built over a new
 * SerialPort with default settings, and SetClient can swap it at any time. Most members check the
 * current mode and only forward in CYRIRIO mode, doing nothing in any other mode. The blocking
 * sends, file queries and port name skip that check and always forward. SensorEventDetected turns
 * raw sensor reports into SensorConnected events by comparing them with the client's Connected
 * state.
 */
using System.Collections.Generic;
using System.Drawing;
using LORVINOR.Foundation.Communication.Cyririo.Device;

namespace LORVINOR.Foundation.Communication.Cyririo
{
    /// <summary>
    /// A static facade over a single shared ICyririoClient, so every caller in the process talks to the
    /// same device and connection.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Mode read by the switch-based members; members without a switch ignore it.
        /// </summary>
        private enum ConnectionType
        {
            CYRIRIO,
            VSX,
        };
        /// <summary>
        /// Starts in CYRIRIO so the default client is used as soon as the class is first touched.
        /// </summary>
        private static ConnectionType _currentConnectionType = ConnectionType.CYRIRIO;
        /// <summary>
        /// Created once by the static initializer, before any member runs; it stays in use until
        /// SetClient replaces it.
        /// </summary>
        static ICyririoClient _cyririoClient = CyririoClient.CreateDevice(new System.IO.Ports.SerialPort());
        
        /// <summary>
        /// Raised only by SensorEventDetected, with true when a sensor appears and false when it
        /// goes away.
        /// </summary>
        public static event SensorConnectedHandler SensorConnected;

        /// <summary>
        /// Setting a client always switches back to CYRIRIO mode, so the dispatching members below
        /// forward to the new client.
        /// </summary>
        public static void SetClient(ICyririoClient cyririoClient)
        {
            _cyririoClient = cyririoClient;
            _currentConnectionType = ConnectionType.CYRIRIO;
        }
        /// <summary>
        /// Returns the current client, which may be the default serial-port one if SetClient was
        /// never called.
        /// </summary>
        public static ICyririoClient GetCyririoClient()
        {
            return _cyririoClient;
        }
        
        /// <summary>
        /// Gets whether the client is connected (only in CYRIRIO mode)
        /// </summary>
        public static bool Connected
        {
            get
            {
                // Any mode other than CYRIRIO reports not connected instead of asking the client.
                switch (_currentConnectionType)
                {
                    case ConnectionType.CYRIRIO:
                        return (_cyririoClient.Connected);
                }
                return false;
            }
        }

        /// <summary>
        /// Disconnects the connection
        /// </summary>
        public static void Disconnect()
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.Disconnect();
                    break;
            }
        }

        /// <summary>
        /// Connects the client
        /// </summary>
        public static void Connect()
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.Connect();
                    break;
            }
        }
        
        #region Helpers
        /// <summary>
        /// Reports only changes relative to Connected. Example: Connected true and detected false
        /// raises SensorConnected(false). Connected true and detected true raises nothing, and so
        /// does Connected false with detected false.
        /// </summary>
        public static void SensorEventDetected(bool detected)
        {
            // With no subscribers nothing happens, and Connected is not even queried.
            if (SensorConnected != null)
            {
                if (Connected && !detected)
                {
                    SensorConnected(false);
                }
                else if (!Connected && detected)
                {
                    SensorConnected(true);
                }
            }
        }

        #endregion

        #region Command Methods

        public static void SendRawData(string data)
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.SendRawData(data);
                    break;
            }
        }

        /// <summary>
        /// Forwards in every mode, unlike SendRawData; receivedData and the result come straight
        /// from the client.
        /// </summary>
        public static bool SendRawDataBlocking(string data, char answerType, out string receivedData)
        {
            return _cyririoClient.SendRawDataBlocking(data, answerType, out receivedData);
        }

        public static void SendXmlCommand(string data)
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.SendXmlCommand(data);
                    break;
            }
        }
        public static void SendFirmwareDsp(string data)
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.SendFirmwareDsp(data);
                    break;
            }
        }

        public static void SendImage(Image image)
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.SendImage(image);
                    break;
            }
        }


        /// <summary>
        /// Forwards only in CYRIRIO mode; in any other mode the command is silently dropped.
        /// </summary>
        public static void SendCommandData(char commandType, string data)
        {
            switch (_currentConnectionType)
            {
                case ConnectionType.CYRIRIO:
                    _cyririoClient.SendCommandData(commandType, data);
                    break;
            }
        }
        /// <summary>
        /// Forwards without the mode check, so it reaches the client whatever the mode.
        /// </summary>
        public static void SendCommandDataNonBlocking(char commandType, string data)
        {
            _cyririoClient.SendCommandDataNonBlocking(commandType, data);
        }

        /// <summary>
        /// This and the next two overloads forward without the mode check; their results and out
        /// values come straight from the client.
        /// </summary>
        public static bool SendCommandDataBlocking(char commandType, string data, out string receivedData)
        {
            return _cyririoClient.SendCommandDataBlocking(commandType, data, out receivedData);
        }
        public static bool SendCommandDataBlocking(char commandType, string data)
        {
            return _cyririoClient.SendCommandDataBlocking(commandType, data);
        }
        public static bool SendCommandDataBlocking(char commandType, string data, char answerType, out string receivedData)
        {
            return _cyririoClient.SendCommandDataBlocking(commandType, data, answerType, out receivedData);
        }


        /// <summary>
        /// The MemoryStream is produced by the client; this method only passes it through.
        /// </summary>
        public static bool SnapFile(string fileName, out System.IO.MemoryStream fileData)
        {
            return _cyririoClient.SnapFile(fileName, out fileData);
        }

        public static bool GetFileList(bool incHiddenFiles, out List<string> files)
        {
            return _cyririoClient.GetFileList(incHiddenFiles, out files);
        }

        public static bool GetJsLicenseList(out List<string> licenseList)
        {
            return _cyririoClient.GetJsLicenseList(out licenseList);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Read directly from the client without the mode check, so it reflects the current client
        /// even outside CYRIRIO mode.
        /// </summary>
        public static string CurrentPortName
        {
            get
            {
                return _cyririoClient.CurrentComPort;
            }
        }
        #endregion
    }
}
