namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Polyline; its value is "X1;Y1;X2;Y2;...", its location the first point.
    /// </summary>
    public class ElementShapePolyLine : ElementShapeBase
    {
    }
}
