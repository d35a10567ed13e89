namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Group box that hosts the elements whose Location is "configuration id/this id".
    /// </summary>
    public class ElementGroupbox : ElementBase
    {
    }
}
