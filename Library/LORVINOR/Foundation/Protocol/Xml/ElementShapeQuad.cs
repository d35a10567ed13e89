using System.Drawing;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Four-corner shape; its value is "X1;Y1;X2;Y2;X3;Y3;X4;Y4" ("X1,Y1;X2,Y2;..." reads the
    /// same), its location the first corner.
    /// </summary>
    public class ElementShapeQuad : ElementShapeBase
    {
        /// <summary>
        /// The corners, at least four; corners the value does not give are (0, 0).
        /// </summary>
        public PointF[] PointList
        {
            get { return PointsOf(ValueNumbers); }
        }

        /// <summary>
        /// The points the numbers give as pairs, at least four.
        /// </summary>
        protected static PointF[] PointsOf(float[] numbers)
        {
            PointF[] points = new PointF[System.Math.Max(4, (numbers.Length + 1) / 2)];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new PointF(NumberAt(numbers, 2 * i), NumberAt(numbers, 2 * i + 1));
            }
            return points;
        }
    }
}
