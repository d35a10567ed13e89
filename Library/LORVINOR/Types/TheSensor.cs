using System.Drawing;

namespace LORVINOR.Types
{
    /// <summary>
    /// The sensor the program works with: its type, how it is connected, its firmware and its
    /// picture. One instance for the whole program, filled from the start arguments and the
    /// sensor's replies.
    /// </summary>
    public class TheSensor
    {
        /// <summary>
        /// How the sensor is connected. The names of the members that come in as a start argument
        /// are the argument's text (Ethernet, UsbVCP, Rs485, UsbSSI, Profibus, Profinet, Canopen,
        /// Ethernetip, Safety).
        /// </summary>
        public enum ConnectionType
        {
            /// <summary>not connected</summary>
            None,
            /// <summary>TCP/IP</summary>
            Ethernet,
            /// <summary>USB virtual COM port</summary>
            UsbVCP,
            /// <summary>USB, e.g. a reader in keyboard mode</summary>
            Usb,
            /// <summary>serial (RS232) COM port</summary>
            Serial,
            /// <summary>RS485 bus</summary>
            Rs485,
            /// <summary>USB with the SSI protocol</summary>
            UsbSSI,
            /// <summary>Profibus head</summary>
            Profibus,
            /// <summary>Profinet head</summary>
            Profinet,
            /// <summary>CANopen head</summary>
            Canopen,
            /// <summary>EtherNet/IP head</summary>
            Ethernetip,
            /// <summary>safety sensor</summary>
            Safety,
            /// <summary>USB adapter to the sensor's serial line</summary>
            USBAdapter,
        }

        private static readonly TheSensor _instance = new TheSensor();

        /// <summary>
        /// The one sensor of the program
        /// </summary>
        public static TheSensor Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// How the sensor is connected now; None until a connection is chosen
        /// </summary>
        public ConnectionType CurrentConnectionType { get; set; } = ConnectionType.None;

        /// <summary>
        /// Sensor type, e.g. "PGV100" or "OHV200"
        /// </summary>
        public string Sensortype { get; set; } = string.Empty;

        /// <summary>
        /// Name the sensor reports of itself
        /// </summary>
        public string Sensorname { get; set; } = string.Empty;

        /// <summary>
        /// Firmware version as a number, e.g. 456
        /// </summary>
        public int CurrentFirmware { get; set; }

        /// <summary>
        /// Picture of the sensor, or null
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Protocol the sensor speaks.
        /// </summary>
        public enum ProtocolType
        {
            /// <summary>the VSX XML protocol (PCV, PGV, PXV, SmartRunner)</summary>
            Vsx,
            /// <summary>the R2000 protocol</summary>
            R2000,
            /// <summary>plain XML</summary>
            XML,
            /// <summary>LAN protocol</summary>
            Lan,
            /// <summary>PFCam2000 camera protocol</summary>
            PFCam2000,
            /// <summary>protocol port of the sensor</summary>
            PfProtocolPort,
        }

        /// <summary>
        /// Protocol the sensor speaks now
        /// </summary>
        public ProtocolType CurrentProtocolType { get; set; } = ProtocolType.Vsx;

        /// <summary>
        /// Connection settings as given at start: [0] baud rate, [3] IP address, [4] TCP port or
        /// COM port ([1], [2] unused)
        /// </summary>
        public string[] ConnectionSettings { get; } = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    }
}
