namespace LORVINOR.Products.VcConfig
{
    /// <summary>
    /// One entry of the XML data ring buffer (MainForm._communicationData): a message sent to or
    /// received from the sensor, with its time and direction. Declared in the form's namespace so
    /// that MainForm's DataSet is this one and not System.Data.DataSet.
    /// </summary>
    public class DataSet
    {
        /// <summary>the XML message; empty while the slot is unused</summary>
        public string Data { get; set; } = string.Empty;

        /// <summary>when it was sent or received</summary>
        public string TimeStamp { get; set; } = string.Empty;

        /// <summary>"to sensor" or "from sensor"</summary>
        public string Direction { get; set; } = string.Empty;
    }
}
