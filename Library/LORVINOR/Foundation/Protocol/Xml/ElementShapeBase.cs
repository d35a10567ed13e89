using System.Drawing;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

namespace LORVINOR.Foundation.Protocol.Xml
{
    /// <summary>
    /// A shape drawn on the image. Its geometry is its value: numbers separated by ';' (invariant
    /// culture), starting with the X and Y of its location, e.g. "10;20;100;50" for a rectangle.
    /// Its Default holds the default geometry in the same form.
    /// </summary>
    public abstract class ElementShapeBase : ElementBase
    {
        /// <summary>the numbers of the value</summary>
        protected float[] ValueNumbers
        {
            get { return ParseNumbers(ValueString); }
        }

        /// <summary>the numbers of the default, or of the value when there is no default</summary>
        protected float[] DefaultNumbers
        {
            get { return ParseNumbers(DefaultString.Length > 0 ? DefaultString : ValueString); }
        }

        /// <summary>
        /// The location the numbers give: the first two numbers.
        /// </summary>
        protected virtual PointF LocationOf(float[] numbers)
        {
            return new PointF(NumberAt(numbers, 0), NumberAt(numbers, 1));
        }

        /// <summary>location of the shape</summary>
        public PointF ShapeLocation
        {
            get { return LocationOf(ValueNumbers); }
        }

        /// <summary>default location of the shape</summary>
        public PointF DefaultLocation
        {
            get { return LocationOf(DefaultNumbers); }
        }

        /// <summary>fill colour (FillColor attribute); transparent when not given</summary>
        public Color FillColor
        {
            get { return GetColor(Attributes.FillColor, Color.Transparent); }
        }
    }
}
