using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Controls.Xml;

namespace LORVINOR.Products.Wizard.Template
{
    /// <summary>
    /// Ruler from Min to Max with Divisions ticks, a green band for the valid range
    /// (StartValidRange to EndValidRange) and a marker at Value; the page's code sets the values.
    /// </summary>
    public class OmniRulerControl : ControlBase
    {
        private double _min = -90;
        private double _max = 90;
        private double _value;
        private double _startValidRange;
        private double _endValidRange = 100;
        private ushort _divisions = 5;
        private string _unit = string.Empty;
        private enumOrientation _oriantation = enumOrientation.orHorizontal;

        /// <summary>
        /// Creates the ruler.
        /// </summary>
        public OmniRulerControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Lowest value of the ruler</summary>
        public double Min { get { return _min; } set { _min = value; Invalidate(); } }

        /// <summary>Highest value of the ruler</summary>
        public double Max { get { return _max; } set { _max = value; Invalidate(); } }

        /// <summary>Value the marker shows</summary>
        public double Value { get { return _value; } set { _value = value; Invalidate(); } }

        /// <summary>Start of the valid range</summary>
        public double StartValidRange { get { return _startValidRange; } set { _startValidRange = value; Invalidate(); } }

        /// <summary>End of the valid range</summary>
        public double EndValidRange { get { return _endValidRange; } set { _endValidRange = value; Invalidate(); } }

        /// <summary>Number of sections between the ticks</summary>
        public ushort Divisions { get { return _divisions; } set { _divisions = value; Invalidate(); } }

        /// <summary>Unit written after the tick values</summary>
        public string Unit { get { return _unit; } set { _unit = value; Invalidate(); } }

        /// <summary>Horizontal or vertical ruler</summary>
        public enumOrientation Oriantation { get { return _oriantation; } set { _oriantation = value; Invalidate(); } }

        /// <summary>
        /// Draws the ruler: the valid band, the ticks with their values and the marker.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool horizontal = _oriantation == enumOrientation.orHorizontal;
            int length = (horizontal ? ClientSize.Width : ClientSize.Height) - 20;
            int breadth = horizontal ? ClientSize.Height : ClientSize.Width;
            if (length <= 0 || _max <= _min)
                return;
            Func<double, int> pos = v => 10 + (int)Math.Round((Math.Max(_min, Math.Min(_max, v)) - _min) / (_max - _min) * length);
            Func<int, int, int, int, Rectangle> rect = (a, b, w, h) => horizontal ? new Rectangle(a, b, w, h) : new Rectangle(b, a, h, w);
            int axis = breadth / 3;

            using (Brush valid = new SolidBrush(Color.LightGreen))
                e.Graphics.FillRectangle(valid, rect(pos(_startValidRange), axis - 4, pos(_endValidRange) - pos(_startValidRange), 8));
            e.Graphics.DrawRectangle(Pens.Gray, rect(10, axis - 4, length, 8));

            int divisions = Math.Max(1, (int)_divisions);
            using (Brush text = new SolidBrush(ForeColor))
            {
                for (int i = 0; i <= divisions; i++)
                {
                    double v = _min + (_max - _min) * i / divisions;
                    int p = pos(v);
                    Rectangle tick = rect(p, axis + 4, 1, 6);
                    e.Graphics.FillRectangle(Brushes.Gray, tick);
                    string label = v.ToString("0.#") + (i == divisions ? " " + _unit : string.Empty);
                    SizeF size = e.Graphics.MeasureString(label, Font);
                    PointF at = horizontal ? new PointF(p - size.Width / 2, axis + 10) : new PointF(axis + 12, p - size.Height / 2);
                    e.Graphics.DrawString(label, Font, text, at);
                }
            }

            Color marker = (_value >= _startValidRange && _value <= _endValidRange) ? Color.DarkGreen : Color.IndianRed;
            using (Brush brush = new SolidBrush(marker))
                e.Graphics.FillRectangle(brush, rect(pos(_value) - 2, axis - 8, 5, 16));
        }
    }
}
