using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Round LED lamp centred in the client area. Lit it shows Color with a highlight; switched
    /// off it shows a darkened Color. Uses managed GDI+ only, so it also runs under Mono.
    /// </summary>
    [DefaultProperty("On")]
    public class LedBulb : Control
    {
        private Color _color = Color.LimeGreen;
        private bool _on = true;

        /// <summary>Creates a lit, lime green LED.</summary>
        public LedBulb()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            DoubleBuffered = true;
            TabStop = false;
            Size = new Size(25, 25);
        }

        /// <summary>Gets or sets the colour of the lit LED; the LED redraws when it changes.</summary>
        [Category("Appearance"), DefaultValue(typeof(Color), "LimeGreen"), Description("Colour of the lit LED")]
        public Color Color
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    Invalidate();
                }
            }
        }

        /// <summary>Gets or sets whether the LED is lit (true) or dark (false).</summary>
        [Category("Appearance"), DefaultValue(true), Description("Whether the LED is lit")]
        public bool On
        {
            get { return _on; }
            set
            {
                if (_on != value)
                {
                    _on = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Paints a circle of diameter min(width, height) - 2: a rim shaded from light (top left)
        /// to dark (bottom right), a body in the lamp colour and a soft highlight at the top left.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (d < 2)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF outer = new RectangleF((ClientSize.Width - d) / 2f, (ClientSize.Height - d) / 2f, d, d);
            Color body = _on ? _color : Scale(_color, 0.4f);

            // Rim: the full circle, light at the top left and dark at the bottom right.
            using (LinearGradientBrush brush = new LinearGradientBrush(Grow(outer), Scale(body, 0.85f),
                Scale(body, 0.35f), 45f))
            {
                g.FillEllipse(brush, outer);
            }

            // Body: inset by about an eighth of the diameter, shaded the other way round so it
            // looks domed.
            float inset = Math.Max(1f, d / 8f);
            RectangleF inner = RectangleF.Inflate(outer, -inset, -inset);
            if (inner.Width > 1)
            {
                Color light = Mix(body, Color.White, _on ? 0.35f : 0.1f);
                using (LinearGradientBrush brush = new LinearGradientBrush(Grow(inner), light, Scale(body, 0.8f), 45f))
                {
                    g.FillEllipse(brush, inner);
                }

                // Highlight: a translucent white spot towards the top left of the body.
                RectangleF spot = new RectangleF(inner.X + inner.Width * 0.18f, inner.Y + inner.Height * 0.12f,
                    inner.Width * 0.45f, inner.Height * 0.35f);
                if (spot.Width > 1 && spot.Height > 1)
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(Grow(spot),
                        Color.FromArgb(_on ? 190 : 70, Color.White), Color.FromArgb(0, Color.White), 90f))
                    {
                        g.FillEllipse(brush, spot);
                    }
                }
            }

            using (Pen pen = new Pen(Scale(body, 0.3f)))
            {
                g.DrawEllipse(pen, outer);
            }
        }

        /// <summary>Brush rectangle one pixel larger than the shape so no edge wraps around.</summary>
        private static RectangleF Grow(RectangleF r)
        {
            return RectangleF.Inflate(r, 1f, 1f);
        }

        private static Color Scale(Color c, float factor)
        {
            return Color.FromArgb(c.A, (int) (c.R * factor), (int) (c.G * factor), (int) (c.B * factor));
        }

        private static Color Mix(Color c, Color other, float amount)
        {
            return Color.FromArgb(c.A, (int) (c.R + (other.R - c.R) * amount), (int) (c.G + (other.G - c.G) * amount),
                (int) (c.B + (other.B - c.B) * amount));
        }
    }
}
