using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Horizontal or vertical slider drawn with gradients: a rounded bar, the elapsed part from
    /// Minimum up to the thumb, and a rounded thumb. Horizontal sliders grow to the right,
    /// vertical ones upwards. Uses managed GDI+ only, so it also runs under Mono's WinForms.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Value")]
    public class ColorSlider : Control
    {
        private int _value;
        private int _minimum;
        private int _maximum = 100;
        private int _stepSize = 1;
        private int _thumbSize = 15;
        private int _mouseWheelBarPartitions = 10;
        private uint _smallChange = 1;
        private uint _largeChange = 5;
        private Size _thumbRoundRectSize = new Size(8, 8);
        private Size _borderRoundRectSize = new Size(8, 8);
        private Orientation _orientation = Orientation.Horizontal;
        private bool _changeLogarithmic;
        private bool _drawFocusRectangle = true;
        private bool _drawSemitransparentThumb = true;
        private bool _mouseEffects = true;

        private Color _thumbOuterColor = Color.White;
        private Color _thumbInnerColor = Color.Gainsboro;
        private Color _thumbPenColor = Color.Silver;
        private Color _barOuterColor = Color.SkyBlue;
        private Color _barInnerColor = Color.DarkSlateBlue;
        private Color _barPenColor = Color.Gainsboro;
        private Color _elapsedOuterColor = Color.DarkGreen;
        private Color _elapsedInnerColor = Color.Chartreuse;

        private bool _mouseInside;
        private bool _dragging;

        /// <summary>
        /// Occurs when the Value property changes, whether set in code or by the user.
        /// </summary>
        [Category("Action"), Description("Event fires when the Value property changes")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Occurs when the user moves the thumb with the mouse, the mouse wheel or the keyboard.
        /// </summary>
        [Category("Behavior"), Description("Event fires when the Slider position is changed")]
        public event ScrollEventHandler Scroll;

        /// <summary>Creates a horizontal slider with range 0..100 and value 0.</summary>
        public ColorSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            DoubleBuffered = true;
            TabStop = true;
            Size = new Size(200, 30);

            // Repaint for the mouse-over highlight, the focus rectangle and the disabled look.
            MouseEnter += delegate { _mouseInside = true; Invalidate(); };
            MouseLeave += delegate { _mouseInside = false; Invalidate(); };
            GotFocus += delegate { Invalidate(); };
            LostFocus += delegate { Invalidate(); };
            EnabledChanged += delegate { Invalidate(); };
        }

        #region Range and value

        /// <summary>
        /// Gets or sets the value, clamped to Minimum..Maximum. Raises ValueChanged when it changes.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(0), Description("Set Slider value")]
        public int Value
        {
            get { return _value; }
            set { ChangeValue(value, null); }
        }

        /// <summary>
        /// Gets or sets the lower end of the range. A Maximum below it is raised to it.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(0), Description("Set Slider minimal point")]
        public int Minimum
        {
            get { return _minimum; }
            set { SetRange(value, Math.Max(value, _maximum)); }
        }

        /// <summary>
        /// Gets or sets the upper end of the range. A Minimum above it is lowered to it.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(100), Description("Set Slider maximal point")]
        public int Maximum
        {
            get { return _maximum; }
            set { SetRange(Math.Min(value, _minimum), value); }
        }

        /// <summary>Gets or sets the amount the arrow keys move the value.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(uint), "1"), Description("Set trackbar's small change")]
        public uint SmallChange
        {
            get { return _smallChange; }
            set { _smallChange = value; }
        }

        /// <summary>Gets or sets the amount PageUp and PageDown move the value.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(uint), "5"), Description("Set trackbar's large change")]
        public uint LargeChange
        {
            get { return _largeChange; }
            set { _largeChange = value; }
        }

        /// <summary>
        /// Gets or sets the step the thumb snaps to while dragged; values above 1 snap the value
        /// to multiples of it. Values below 1 are stored as 1.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(1), Description("Set trackbar's step value when moved")]
        public int StepSize
        {
            get { return _stepSize; }
            set { _stepSize = Math.Max(1, value); }
        }

        /// <summary>
        /// Gets or sets in how many parts one wheel notch divides the bar. Values below 1 are
        /// stored as 1.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(10)]
        [Description("Set to how many parts is bar divided when using mouse wheel")]
        public int MouseWheelBarPartitions
        {
            get { return _mouseWheelBarPartitions; }
            set { _mouseWheelBarPartitions = Math.Max(1, value); }
        }

        /// <summary>
        /// Gets or sets whether the thumb position maps logarithmically onto the range between
        /// Minimum (raised to at least 1) and Maximum.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(false), Description("Set if slider should change logarithmic")]
        public bool ChangeLogarithmic
        {
            get { return _changeLogarithmic; }
            set { _changeLogarithmic = value; Invalidate(); }
        }

        #endregion

        #region Appearance

        /// <summary>Gets or sets the slider orientation.</summary>
        [Category("ColorSlider"), DefaultValue(Orientation.Horizontal), Description("Set Slider orientation")]
        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; Invalidate(); }
        }

        /// <summary>
        /// Gets or sets the thumb length along the bar in pixels. Values below 1 are stored as 1.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(15), Description("Set Slider thumb size")]
        public int ThumbSize
        {
            get { return _thumbSize; }
            set { _thumbSize = Math.Max(1, value); Invalidate(); }
        }

        /// <summary>Gets or sets the size of the ellipse rounding the thumb corners.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Size), "8, 8"), Description("Set Slider's thumb round rect size")]
        public Size ThumbRoundRectSize
        {
            get { return _thumbRoundRectSize; }
            set { _thumbRoundRectSize = NonNegative(value); Invalidate(); }
        }

        /// <summary>Gets or sets the size of the ellipse rounding the bar corners.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Size), "8, 8")]
        [Description("Set Slider's border round rect size")]
        public Size BorderRoundRectSize
        {
            get { return _borderRoundRectSize; }
            set { _borderRoundRectSize = NonNegative(value); Invalidate(); }
        }

        /// <summary>
        /// Gets or sets whether a focus rectangle is drawn while the slider has the focus.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(true), Description("Set whether to draw focus rectangle")]
        public bool DrawFocusRectangle
        {
            get { return _drawFocusRectangle; }
            set { _drawFocusRectangle = value; Invalidate(); }
        }

        /// <summary>
        /// Gets or sets whether the thumb is drawn semi-transparent, letting the bar show through.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(true), Description("Set whether to draw semitransparent thumb")]
        public bool DrawSemitransparentThumb
        {
            get { return _drawSemitransparentThumb; }
            set { _drawSemitransparentThumb = value; Invalidate(); }
        }

        /// <summary>
        /// Gets or sets whether the colours brighten while the mouse is over the slider.
        /// </summary>
        [Category("ColorSlider"), DefaultValue(true)]
        [Description("Set whether mouse entry and exit actions have impact on how control look")]
        public bool MouseEffects
        {
            get { return _mouseEffects; }
            set { _mouseEffects = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour at the long edges of the thumb.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "White")]
        public Color ThumbOuterColor
        {
            get { return _thumbOuterColor; }
            set { _thumbOuterColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour along the middle of the thumb.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "Gainsboro")]
        public Color ThumbInnerColor
        {
            get { return _thumbInnerColor; }
            set { _thumbInnerColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the thumb border colour.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "Silver")]
        public Color ThumbPenColor
        {
            get { return _thumbPenColor; }
            set { _thumbPenColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour at the long edges of the bar.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "SkyBlue")]
        public Color BarOuterColor
        {
            get { return _barOuterColor; }
            set { _barOuterColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour along the middle of the bar.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "DarkSlateBlue")]
        public Color BarInnerColor
        {
            get { return _barInnerColor; }
            set { _barInnerColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the bar border colour.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "Gainsboro")]
        public Color BarPenColor
        {
            get { return _barPenColor; }
            set { _barPenColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour at the long edges of the elapsed part.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "DarkGreen")]
        public Color ElapsedOuterColor
        {
            get { return _elapsedOuterColor; }
            set { _elapsedOuterColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour along the middle of the elapsed part.</summary>
        [Category("ColorSlider"), DefaultValue(typeof(Color), "Chartreuse")]
        public Color ElapsedInnerColor
        {
            get { return _elapsedInnerColor; }
            set { _elapsedInnerColor = value; Invalidate(); }
        }

        #endregion

        #region Value mapping

        private bool Horizontal
        {
            get { return _orientation == Orientation.Horizontal; }
        }

        /// <summary>
        /// Thumb position as a fraction 0..1 of the travel. In log mode this is
        /// log2(v/min)/log2(max/min), the same as r/Maximum in OmniColoredSliderDefaultTextbox.
        /// </summary>
        private double ValueToFraction(int value)
        {
            double f;
            if (_changeLogarithmic)
            {
                double lo = Math.Max(_minimum, 1);
                double hi = Math.Max(_maximum, 1);
                f = (hi <= lo || value <= lo) ? 0 : Math.Log(value / lo, 2) / Math.Log(hi / lo, 2);
            }
            else
            {
                f = _maximum <= _minimum ? 0 : ((double) value - _minimum) / ((double) _maximum - _minimum);
            }
            return Math.Max(0, Math.Min(1, f));
        }

        /// <summary>
        /// Inverse of ValueToFraction; snaps to multiples of StepSize when it is above 1.
        /// </summary>
        private int FractionToValue(double f)
        {
            f = Math.Max(0, Math.Min(1, f));
            double v;
            if (_changeLogarithmic)
            {
                double lo = Math.Max(_minimum, 1);
                double hi = Math.Max(_maximum, 1);
                v = hi <= lo ? lo : lo * Math.Pow(hi / lo, f);
            }
            else
            {
                v = _minimum + f * ((double) _maximum - _minimum);
            }
            if (_stepSize > 1)
            {
                v = Math.Round(v / _stepSize) * _stepSize;
            }
            return Clamp(Math.Round(v));
        }

        /// <summary>Stores a range with min &lt;= max and clamps Value into it.</summary>
        private void SetRange(int min, int max)
        {
            _minimum = min;
            _maximum = max;
            ChangeValue(_value, null);
            Invalidate();
        }

        private int Clamp(double v)
        {
            return (int) Math.Max(_minimum, Math.Min(_maximum, v));
        }

        /// <summary>
        /// Sets the clamped value. Scroll is raised only for user actions (type not null), before
        /// ValueChanged; nothing is raised when the value stays the same.
        /// </summary>
        private void ChangeValue(double newValue, ScrollEventType? type)
        {
            int old = _value;
            _value = Clamp(newValue);
            if (_value == old)
            {
                return;
            }
            Invalidate();
            if (type.HasValue && Scroll != null)
            {
                Scroll(this, new ScrollEventArgs(type.Value, old, _value));
            }
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Geometry and painting

        private int ThumbLength
        {
            get { return Math.Max(1, Math.Min(_thumbSize, Horizontal ? ClientSize.Width : ClientSize.Height)); }
        }

        private int Travel
        {
            get { return Math.Max(0, (Horizontal ? ClientSize.Width : ClientSize.Height) - ThumbLength); }
        }

        private Rectangle ThumbRect
        {
            get
            {
                int offset = (int) Math.Round(ValueToFraction(_value) * Travel);
                if (Horizontal)
                {
                    return new Rectangle(offset, 1, ThumbLength - 1, ClientSize.Height - 3);
                }
                return new Rectangle(1, Travel - offset, ClientSize.Width - 3, ThumbLength - 1);
            }
        }

        private Rectangle BarRect
        {
            get
            {
                Size s = ClientSize;
                if (Horizontal)
                {
                    int thick = Math.Max(3, s.Height - 2 * (s.Height / 3));
                    return new Rectangle(1, (s.Height - thick) / 2, s.Width - 3, thick);
                }
                int width = Math.Max(3, s.Width - 2 * (s.Width / 3));
                return new Rectangle((s.Width - width) / 2, 1, width, s.Height - 3);
            }
        }

        /// <summary>Paints bar, elapsed part, thumb and focus rectangle.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bar = BarRect;
            Rectangle thumb = ThumbRect;
            Rectangle elapsed = Horizontal
                ? Rectangle.FromLTRB(bar.Left, bar.Top, thumb.Left + thumb.Width / 2, bar.Bottom + 1)
                : Rectangle.FromLTRB(bar.Left, thumb.Top + thumb.Height / 2, bar.Right + 1, bar.Bottom + 1);

            using (GraphicsPath barPath = RoundRect(bar, _borderRoundRectSize))
            {
                FillBand(g, barPath, bar, Shade(_barOuterColor), Shade(_barInnerColor), null);
                FillBand(g, barPath, bar, Shade(_elapsedOuterColor), Shade(_elapsedInnerColor), elapsed);
                using (Pen pen = new Pen(Shade(_barPenColor)))
                {
                    g.DrawPath(pen, barPath);
                }
            }

            int alpha = _drawSemitransparentThumb ? 160 : 255;
            using (GraphicsPath thumbPath = RoundRect(thumb, _thumbRoundRectSize))
            {
                FillBand(g, thumbPath, thumb, Color.FromArgb(alpha, Shade(_thumbOuterColor)),
                    Color.FromArgb(alpha, Shade(_thumbInnerColor)), null);
                using (Pen pen = new Pen(Shade(_thumbPenColor)))
                {
                    g.DrawPath(pen, thumbPath);
                }
            }

            if (Focused && _drawFocusRectangle && ClientSize.Width > 2 && ClientSize.Height > 2)
            {
                Rectangle focus = ClientRectangle;
                focus.Width -= 1;
                focus.Height -= 1;
                ControlPaint.DrawFocusRectangle(g, focus);
            }
        }

        /// <summary>
        /// Fills path (bounded by r) with outer colour at both long edges and inner colour along
        /// the middle line, optionally clipped. Two plain two-colour brushes are used because
        /// they render the same on .NET and libgdiplus.
        /// </summary>
        private void FillBand(Graphics g, GraphicsPath path, Rectangle r, Color outer, Color inner, Rectangle? clip)
        {
            if (r.Width < 2 || r.Height < 2 || (clip.HasValue && (clip.Value.Width < 1 || clip.Value.Height < 1)))
            {
                return;
            }
            RectangleF first, second;
            LinearGradientMode mode;
            if (Horizontal)
            {
                float half = r.Height / 2f;
                first = new RectangleF(r.X, r.Y, r.Width + 1, half);
                second = new RectangleF(r.X, r.Y + half, r.Width + 1, r.Height + 1 - half);
                mode = LinearGradientMode.Vertical;
            }
            else
            {
                float half = r.Width / 2f;
                first = new RectangleF(r.X, r.Y, half, r.Height + 1);
                second = new RectangleF(r.X + half, r.Y, r.Width + 1 - half, r.Height + 1);
                mode = LinearGradientMode.Horizontal;
            }
            GraphicsState state = g.Save();
            g.SetClip(path, CombineMode.Intersect);
            if (clip.HasValue)
            {
                g.SetClip(clip.Value, CombineMode.Intersect);
            }
            using (LinearGradientBrush b1 = new LinearGradientBrush(first, outer, inner, mode))
            using (LinearGradientBrush b2 = new LinearGradientBrush(second, inner, outer, mode))
            {
                b1.WrapMode = WrapMode.TileFlipXY;
                b2.WrapMode = WrapMode.TileFlipXY;
                g.FillRectangle(b1, first);
                g.FillRectangle(b2, second);
            }
            g.Restore(state);
        }

        private static GraphicsPath RoundRect(Rectangle r, Size corner)
        {
            GraphicsPath path = new GraphicsPath();
            int w = Math.Min(corner.Width, r.Width);
            int h = Math.Min(corner.Height, r.Height);
            if (w < 1 || h < 1)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.Left, r.Top, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Greys colours out when disabled and brightens them (30 % towards white) while the mouse
        /// is over the slider or drags the thumb, if MouseEffects is on.
        /// </summary>
        private Color Shade(Color c)
        {
            if (!Enabled)
            {
                int l = (c.R * 30 + c.G * 59 + c.B * 11) / 100;
                return Color.FromArgb(c.A, l, l, l);
            }
            if (_mouseEffects && (_mouseInside || _dragging))
            {
                return Color.FromArgb(c.A, c.R + (255 - c.R) * 3 / 10, c.G + (255 - c.G) * 3 / 10,
                    c.B + (255 - c.B) * 3 / 10);
            }
            return c;
        }

        private static Size NonNegative(Size s)
        {
            return new Size(Math.Max(0, s.Width), Math.Max(0, s.Height));
        }

        #endregion

        #region Mouse and keyboard

        /// <summary>Raises MouseDown, then starts dragging with the left button.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Focus();
            Capture = true;
            _dragging = true;
            MoveThumbTo(e.Location);
        }

        /// <summary>Raises MouseMove, then follows the mouse while dragging.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging && (e.Button & MouseButtons.Left) != 0)
            {
                MoveThumbTo(e.Location);
            }
        }

        /// <summary>Raises MouseUp, then ends dragging with an EndScroll event.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragging && e.Button == MouseButtons.Left)
            {
                _dragging = false;
                Capture = false;
                if (Scroll != null)
                {
                    Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, _value, _value));
                }
                Invalidate();
            }
        }

        private void MoveThumbTo(Point p)
        {
            int travel = Travel;
            double f;
            if (travel == 0)
            {
                f = 0;
            }
            else if (Horizontal)
            {
                f = (p.X - (ThumbLength - 1) / 2.0) / travel;
            }
            else
            {
                f = 1 - (p.Y - (ThumbLength - 1) / 2.0) / travel;
            }
            ChangeValue(FractionToValue(f), ScrollEventType.ThumbTrack);
        }

        /// <summary>
        /// Raises MouseWheel first, then moves by (Maximum - Minimum) / MouseWheelBarPartitions
        /// per notch; in log mode by that share of the bar.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null)
            {
                handled.Handled = true;
            }
            if (e.Delta == 0)
            {
                return;
            }
            int notches = e.Delta / 120 != 0 ? e.Delta / 120 : Math.Sign(e.Delta);
            ScrollEventType type = notches > 0 ? ScrollEventType.LargeIncrement : ScrollEventType.LargeDecrement;
            if (_changeLogarithmic)
            {
                double f = ValueToFraction(_value) + (double) notches / _mouseWheelBarPartitions;
                ChangeValue(FractionToValue(f), type);
            }
            else
            {
                double step = Math.Max(1, ((long) _maximum - _minimum) / _mouseWheelBarPartitions);
                ChangeValue((double) _value + notches * step, type);
            }
        }

        /// <summary>Lets arrow, page and Home/End keys reach OnKeyUp instead of moving the focus.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Left || k == Keys.Right || k == Keys.Up || k == Keys.Down || k == Keys.PageUp
                || k == Keys.PageDown || k == Keys.Home || k == Keys.End || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Raises KeyUp first and then moves the value, so a KeyUp handler runs before the
        /// resulting ValueChanged (OmniColoredSliderDefaultTextbox relies on that order).
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Handled)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    ChangeValue((double) _value - _smallChange, ScrollEventType.SmallDecrement);
                    break;
                case Keys.Right:
                case Keys.Up:
                    ChangeValue((double) _value + _smallChange, ScrollEventType.SmallIncrement);
                    break;
                case Keys.PageDown:
                    ChangeValue((double) _value - _largeChange, ScrollEventType.LargeDecrement);
                    break;
                case Keys.PageUp:
                    ChangeValue((double) _value + _largeChange, ScrollEventType.LargeIncrement);
                    break;
                case Keys.Home:
                    ChangeValue(_minimum, ScrollEventType.First);
                    break;
                case Keys.End:
                    ChangeValue(_maximum, ScrollEventType.Last);
                    break;
            }
        }

        #endregion
    }
}
