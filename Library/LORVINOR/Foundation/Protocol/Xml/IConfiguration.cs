using System.Collections.Generic;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// A configuration of the sensor: a named group of elements.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>id of the configuration</summary>
        string Id { get; }

        /// <summary>name shown to the user</summary>
        string Name { get; }

        /// <summary>false when the sensor does not let the configuration be changed</summary>
        bool Enable { get; }

        /// <summary>the elements, in the order of the XML</summary>
        List<IElement> ElementList { get; }
    }
}
