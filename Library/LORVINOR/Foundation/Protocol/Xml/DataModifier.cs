namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Why the sensor sent all its data.
    /// </summary>
    public enum DataModifier
    {
        /// <summary>a plain reload</summary>
        None,
        /// <summary>the settings were loaded from the sensor on the user's request</summary>
        UseSensorData,
        /// <summary>the settings were reset</summary>
        Reset,
    }
}
