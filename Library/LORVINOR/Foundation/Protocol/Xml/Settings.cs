using System.Collections.Generic;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// The settings of the sensor: its configurations with their values.
    /// </summary>
    public class Settings
    {
        private readonly List<IConfiguration> _configurationList = new List<IConfiguration>();

        /// <summary>version of the settings</summary>
        public string Version { get; internal set; } = Vsx.Settings.DefaultVersion;

        /// <summary>the configurations, in the order of the XML</summary>
        public List<IConfiguration> ConfigurationList
        {
            get { return _configurationList; }
        }
    }
}
