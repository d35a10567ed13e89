namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// A configuration of the structure: it describes host panels, tabs and elements.
    /// </summary>
    public class StructureConfiguration : ConfigurationBase
    {
    }
}
