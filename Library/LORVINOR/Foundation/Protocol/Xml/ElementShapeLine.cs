using System.Drawing;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Line; its value is "X1;Y1;X2;Y2", its location the start point.
    /// </summary>
    public class ElementShapeLine : ElementShapeBase
    {
        /// <summary>start point</summary>
        public Point StartPoint
        {
            get { return Point.Round(LocationOf(ValueNumbers)); }
        }

        /// <summary>end point</summary>
        public Point EndPoint
        {
            get { float[] n = ValueNumbers; return Point.Round(new PointF(NumberAt(n, 2), NumberAt(n, 3))); }
        }
    }
}
