namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Circle; its value is "X;Y;Radius".
    /// </summary>
    public class ElementShapeCircle : ElementShapeBase
    {
        /// <summary>radius of the circle</summary>
        public int Radius
        {
            get { return (int)System.Math.Round(NumberAt(ValueNumbers, 2)); }
        }
    }
}
