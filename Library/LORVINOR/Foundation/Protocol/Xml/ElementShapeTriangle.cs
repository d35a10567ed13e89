namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Triangle; its value is "X1;Y1;X2;Y2;X3;Y3", its location the first corner.
    /// </summary>
    public class ElementShapeTriangle : ElementShapeBase
    {
    }
}
