namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// A configuration of the settings: its elements carry the sensor's values.
    /// </summary>
    public class SettingsConfiguration : ConfigurationBase
    {
    }
}
