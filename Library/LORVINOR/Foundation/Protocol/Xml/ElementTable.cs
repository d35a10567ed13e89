namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Table.
    /// </summary>
    public class ElementTable : ElementBase
    {
    }
}
