using System.Collections.Generic;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// What the structure and the settings configurations share.
    /// </summary>
    public abstract class ConfigurationBase : IConfiguration
    {
        private readonly List<IElement> _elementList = new List<IElement>();

        /// <summary>id of the configuration</summary>
        public string Id { get; internal set; } = string.Empty;

        /// <summary>name shown to the user</summary>
        public string Name { get; internal set; } = string.Empty;

        /// <summary>false when the sensor does not let the configuration be changed</summary>
        public bool Enable { get; internal set; } = true;

        /// <summary>version of the configuration</summary>
        public string Version { get; internal set; } = Vsx.Settings.DefaultVersion;

        /// <summary>Location given to the elements that name none</summary>
        public string Location { get; internal set; }

        /// <summary>the elements, in the order of the XML</summary>
        public List<IElement> ElementList
        {
            get { return _elementList; }
        }
    }
}
