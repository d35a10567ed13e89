namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Read-only text; ValueString is the text shown.
    /// </summary>
    public class ElementLabel : ElementBase
    {
    }
}
