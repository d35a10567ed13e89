namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Sub tab page that hosts the elements whose Location is "configuration id/this id".
    /// </summary>
    public class ElementSubtab : ElementBase
    {
    }
}
