using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Group box with a caption bar. A collapsable box folds to its caption when the caption is
    /// clicked, at once or step by step (SmoothCollapse); with AutoHide it folds by itself
    /// TimeToAutoHide ms after the mouse has left it.
    /// </summary>
    public class CollapsableGroupBox : Panel
    {
        private readonly DefaultTextTranslation _translation = new DefaultTextTranslation();
        private readonly Timer _collapseTimer = new Timer();
        private readonly Timer _autoHideTimer = new Timer();
        private bool _collapsed;
        private int _expandedHeight;
        private int _captionHeight = 15;
        private bool _captionHighlighted;

        /// <summary>
        /// Raised when the box has been folded or unfolded
        /// </summary>
        public event EventHandler CollapsedStateChanged;

        public CollapsableGroupBox()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            BorderColor = Color.White;
            CaptionTextColor = Color.White;
            HighlightCaptionTextColor = Color.DodgerBlue;
            CaptionTextAlignment = ContentAlignment.MiddleLeft;
            SmoothCollapseSpeed = 5;
            _collapseTimer.Interval = 10;
            _collapseTimer.Tick += new EventHandler(collapseTimer_Tick);
            _autoHideTimer.Tick += new EventHandler(autoHideTimer_Tick);
            _translation.Attach(this, delegate { Text = Text; });
        }

        /// <summary>
        /// Translation key of the caption; null shows Text as given
        /// </summary>
        [DefaultValue(null)]
        public string DefaultText
        {
            get { return _translation.Key; }
            set { _translation.SetKey(value); }
        }

        /// <summary>
        /// The caption: the translation of DefaultText while it is set
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = _translation.Show(value);
                Invalidate();
            }
        }

        /// <summary>
        /// Height of the caption bar
        /// </summary>
        [DefaultValue(15)]
        public int CaptionHeight
        {
            get { return _captionHeight; }
            set
            {
                _captionHeight = value;
                PerformLayout();
                Invalidate();
            }
        }

        public ContentAlignment CaptionTextAlignment { get; set; }
        public Color CaptionTextColor { get; set; }

        /// <summary>
        /// Caption colour while the mouse is over the caption of a collapsable box
        /// </summary>
        public Color HighlightCaptionTextColor { get; set; }
        public Color BorderColor { get; set; }
        public bool BorderVisible { get; set; }

        /// <summary>
        /// Whether a click on the caption folds and unfolds the box
        /// </summary>
        public bool isCollapsable { get; set; }

        /// <summary>
        /// Whether the box folds step by step, SmoothCollapseSpeed pixels per step
        /// </summary>
        public bool SmoothCollapse { get; set; }
        public int SmoothCollapseSpeed { get; set; }

        /// <summary>
        /// Whether the box folds by itself TimeToAutoHide ms after the mouse has left it
        /// </summary>
        public bool AutoHide { get; set; }
        public int TimeToAutoHide { get; set; }

        /// <summary>
        /// Whether the box is folded to its caption
        /// </summary>
        [DefaultValue(false)]
        public bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                if (value == _collapsed)
                    return;
                _collapsed = value;
                if (value)
                    _expandedHeight = Height;
                if (SmoothCollapse && IsHandleCreated)
                {
                    _collapseTimer.Start();
                }
                else
                {
                    Height = value ? _captionHeight : _expandedHeight;
                }
                if (CollapsedStateChanged != null)
                    CollapsedStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The children lie below the caption
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                rect.Y += _captionHeight;
                rect.Height = Math.Max(0, rect.Height - _captionHeight);
                return rect;
            }
        }

        private void collapseTimer_Tick(object sender, EventArgs e)
        {
            int target = _collapsed ? _captionHeight : _expandedHeight;
            int step = Math.Max(1, SmoothCollapseSpeed);
            if (Math.Abs(Height - target) <= step)
            {
                Height = target;
                _collapseTimer.Stop();
            }
            else
            {
                Height += Height > target ? -step : step;
            }
        }

        private void autoHideTimer_Tick(object sender, EventArgs e)
        {
            _autoHideTimer.Stop();
            if (!ClientRectangle.Contains(PointToClient(Cursor.Position)))
                Collapsed = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetCaptionHighlight(false);
            if (AutoHide && !_collapsed)
            {
                _autoHideTimer.Interval = Math.Max(1, TimeToAutoHide);
                _autoHideTimer.Start();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetCaptionHighlight(isCollapsable && e.Y < _captionHeight);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (isCollapsable && e.Y < _captionHeight)
                Collapsed = !_collapsed;
        }

        private void SetCaptionHighlight(bool highlighted)
        {
            if (highlighted != _captionHighlighted)
            {
                _captionHighlighted = highlighted;
                Invalidate(new Rectangle(0, 0, Width, _captionHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(0, 0, Width, _captionHeight);
            using (SolidBrush brush = new SolidBrush(DefaultColors.pfDarkGray))
            {
                e.Graphics.FillRectangle(brush, caption);
            }
            string text = isCollapsable ? (_collapsed ? "+ " : "- ") + Text : Text;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(4, 0, Width - 8, _captionHeight),
                _captionHighlighted ? HighlightCaptionTextColor : CaptionTextColor, TextFormat(CaptionTextAlignment));
            if (BorderVisible)
            {
                using (Pen pen = new Pen(BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        private static TextFormatFlags TextFormat(ContentAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flags |= TextFormatFlags.HorizontalCenter;
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Right;
            return flags;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _collapseTimer.Dispose();
                _autoHideTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
