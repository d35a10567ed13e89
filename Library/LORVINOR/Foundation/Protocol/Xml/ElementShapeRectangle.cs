using System.Drawing;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Rectangle; its value is "X;Y;Width;Height".
    /// </summary>
    public class ElementShapeRectangle : ElementShapeBase
    {
        /// <summary>size of the rectangle</summary>
        public Size Size
        {
            get { float[] n = ValueNumbers; return Size.Round(new SizeF(NumberAt(n, 2), NumberAt(n, 3))); }
        }

        /// <summary>default size of the rectangle</summary>
        public Size DefaultSize
        {
            get { float[] n = DefaultNumbers; return Size.Round(new SizeF(NumberAt(n, 2), NumberAt(n, 3))); }
        }
    }
}
