namespace LORVINOR.Foundation.Protocol.Xml.Vsx
{
    /// <summary>
    /// Names of the XML elements of the protocol and of the job files.
    /// </summary>
    public enum Elements
    {
        /// <summary>root of a job file written by XmlParser.SaveSettings</summary>
        VSX,
        /// <summary>sensor identity, the first child of a job file's root</summary>
        SENSOR,
        /// <summary>the structure: configurations describing the host panels, tabs and elements</summary>
        STRUCTURE,
        /// <summary>the settings: configurations with the values of their elements</summary>
        SETTINGS,
        /// <summary>one configuration of the structure or the settings</summary>
        CONFIGURATION,
        /// <summary>one element of a configuration</summary>
        PARAMETER,
        /// <summary>one entry of a selection element</summary>
        ITEM,
        /// <summary>an image file's root</summary>
        Image,
        /// <summary>raw image data</summary>
        vdr,
    }
}
