using System.Drawing;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// Movable region of interest; its value is "X;Y;Width;Height", which is also what the
    /// control sends back when the user moves it.
    /// </summary>
    public class ElementShapeRoi : ElementShapeBase
    {
        /// <summary>
        /// The size the numbers give: the third and fourth number.
        /// </summary>
        protected virtual SizeF SizeOf(float[] numbers)
        {
            return new SizeF(NumberAt(numbers, 2), NumberAt(numbers, 3));
        }

        /// <summary>size of the region</summary>
        public SizeF Size
        {
            get { return SizeOf(ValueNumbers); }
        }

        /// <summary>default size of the region</summary>
        public SizeF DefaultSize
        {
            get { return SizeOf(DefaultNumbers); }
        }
    }
}
