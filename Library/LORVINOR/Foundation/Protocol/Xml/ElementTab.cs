namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Tab page that hosts sub tabs.
    /// </summary>
    public class ElementTab : ElementBase
    {
    }
}
