using System.Drawing;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Region of interest in the diagram, in world coordinates, where Y grows upwards. Its value
    /// is "minX;maxX;minY;maxY", which is also what the control sends back; its location is the
    /// left upper corner (minX, maxY). ConstrainIn and ConstrainOut ("X;Y;Width;Height") give the
    /// rectangle the region must stay inside and the one it must cover; missing, they do not
    /// constrain.
    /// </summary>
    public class ElementDiagramRoi : ElementShapeRoi
    {
        /// <summary>
        /// The left upper corner (minX, maxY).
        /// </summary>
        protected override PointF LocationOf(float[] numbers)
        {
            return new PointF(NumberAt(numbers, 0), NumberAt(numbers, 3));
        }

        /// <summary>
        /// Width maxX - minX, height maxY - minY.
        /// </summary>
        protected override SizeF SizeOf(float[] numbers)
        {
            return new SizeF(NumberAt(numbers, 1) - NumberAt(numbers, 0), NumberAt(numbers, 3) - NumberAt(numbers, 2));
        }

        /// <summary>rectangle the region must stay inside (ConstrainIn attribute)</summary>
        public RectangleF ConstrainInRectangle
        {
            get { return RectangleOf(Attributes.ConstrainIn); }
        }

        /// <summary>rectangle the region must cover (ConstrainOut attribute)</summary>
        public RectangleF ConstrainOutRectangle
        {
            get { return RectangleOf(Attributes.ConstrainOut); }
        }

        private RectangleF RectangleOf(Attributes name)
        {
            float[] n = ParseNumbers(GetAttribute(name, null));
            return new RectangleF(NumberAt(n, 0), NumberAt(n, 1), NumberAt(n, 2), NumberAt(n, 3));
        }
    }
}
