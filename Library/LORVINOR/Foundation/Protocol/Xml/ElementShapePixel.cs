namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Single pixel; its value is "X;Y".
    /// </summary>
    public class ElementShapePixel : ElementShapeBase
    {
    }
}
