namespace LORVINOR.Foundation.UI.Displays.Shapes
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using LORVINOR.Foundation.UI.Displays;

    /// <summary>
    /// Event Handler For Shape Movement
    /// </summary>
    /// <param name="sender">Sending Object</param>
    /// <param name="e">Event Argument</param>
    public delegate void ShapeMovedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Base class for a control shape.
    /// </summary>
    [Serializable()]
    public abstract class ControlShapeBase : UserControl, IComparable
    {
        /// <summary>
        /// Handlers of the shape moved event
        /// </summary>
        private ShapeMovedEventHandler shapeMovedHandler; 

        /// <summary>
        /// Ensures thread-safety
        /// </summary>
        public event ShapeMovedEventHandler ShapeMoved
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            { 
                // Both accessors lock on the instance, so subscribing and unsubscribing from
                // different threads cannot lose a handler in the combined delegate.
                shapeMovedHandler += value; 
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            { 
                shapeMovedHandler -= value; 
            }
        }

        /// <summary>
        /// Implementation of IComparable for sorting.
        /// Sorts in ZOrder.
        /// </summary>
        /// <param name="shape">Shape to compare</param>
        /// <returns>-1,0,1</returns>
        public int CompareTo(object shape)
        {
            // The argument is cast without a check, so comparing against a non-shape throws
            // InvalidCastException and comparing against null throws NullReferenceException.
            return this.ZOrder.CompareTo(((ControlShapeBase)shape).ZOrder);
        }

        /// <summary>
        /// Help text
        /// </summary>
        private string _help = string.Empty;

        /// <summary>
        /// Dummy array that is returned for subclasses that do not
        /// implement this function.
        /// </summary>
        private PointF[] _worldCoordinatesDummy = new PointF[0];

        /// <summary>
        /// Buffer for screen coordinates as points.
        /// </summary>
        private PointF[] _screenCoordBuffer;
        
        /// <summary>
        /// Graphics path
        /// </summary>
        [NonSerialized]
        private GraphicsPath path;
        public abstract string Type { get; }
        public abstract string Id { get; }
        protected abstract GraphicsPath GeneratePath();

        /// <summary>
        /// Caching the graphics technique, same as in path.
        /// </summary>
        [NonSerialized]
        private Region region;

        /// <summary>
        /// The Z-Order of the shape. Used for sorting.
        /// Highest point is rendered lastly.
        /// </summary>
        private int zOrder;

        /// <summary>
        /// If true this shape is selected. Shows as dashed-line.
        /// </summary>
        private bool selected;

        /// <summary>
        /// Sets the subsample factor to use. 
        /// Image coordinates needs must be in this subsample factor
        /// </summary>
        protected float _subsampleFactor = 1.0f;

        /// <summary>
        /// Current size of the shape.
        /// </summary>
        protected SizeF size;

        /// <summary>
        /// Current location of the shapes top-left corner.
        /// </summary>
        protected PointF location = new PointF();

        /// <summary>
        ///  Stores default location. This is set when the shape is
        ///  created programatically
        /// </summary>
        protected PointF _defaultLocation = new PointF();

        /// <summary>
        /// Pen Thickness
        /// </summary>
        private float penThickness = 0.1f;

        /// <summary>
        /// Used for user to modify the shape behaviour during anticipated resizing of the shape
        /// </summary>
        private int focusBorderSpace = 8;

        /// <summary>
        /// The pen to use when outlining the shape.
        /// </summary>
        [NonSerialized]
        private Pen outlinePen;

        /// <summary>
        /// Shape fill color
        /// </summary>
        private Color _fillColor = Color.Transparent;

        /// <summary>
        /// Hit Spot
        /// </summary>
        public enum HitSpot
        {
            Top,
            Bottom,
            Left,
            Right,
            TopLeftCorner,
            BottomLeftCorner,
            TopRightCorner,
            BottomRightCorner,
            Inside,
            None
        }

        /// <summary>
        /// Gets the path for the shape.
        /// </summary>
        public GraphicsPath Path
        {
            get
            {
                if (path == null)
                {
                    // The path is built lazily and cleared by the Location, Size and
                    // DefaultLocation setters, so it is regenerated on the next read after a
                    // geometry change.
                    RefreshPath();
                }

                return path;
            }
        }

        /// <summary>
        /// Rafresh path. Usually when underlying shape information has changed.
        /// </summary>
        protected void RefreshPath()
        {
            // The Region property keeps its own cache built from the path, so it is cleared here
            // and rebuilt from the new geometry on its next read.
            path = GeneratePath();
            region = null;
        }

        /// <summary>
        /// Gets or sets help text
        /// </summary>
        public string Help
        {
            set { _help = value; }
            get { return _help; }
        }

        /// <summary>
        /// Gets the coordinates of this shape in world
        /// coordinates. These are the coordinates to which
        /// the screen coordinates correspond.
        /// </summary>
        public virtual PointF[] WorldCoordinates
        {
            get
            {
                // Subclasses without world coordinates get one shared empty array rather than
                // null, so callers can always iterate the result.
                return _worldCoordinatesDummy;
            }
        }

        /// <summary>
        /// Sets the coordinate at idx to the the world coordinate given
        /// </summary>
        /// <param name="idx">Index of the coordinate. 0 is default, 
        /// subclasses may implement this with more/less coordinates.</param>
        /// <param name="coordinate">The world coordinate to set</param>
        public virtual void SetWorldCoordinate(int idx, PointF coordinate)
        {
        }



        /// <summary>
        /// Gets the coordinates of this shape in screen coordinates.
        /// </summary>
        public virtual PointF[] ScreenCoordinates
        {
            get
            {
                // A fresh array is built on each read, with corners clockwise from top-left;
                // changing it does not move the shape.
                PointF[] ScreenCoordinates = new PointF[4];
                ScreenCoordinates[0] = Location;
                ScreenCoordinates[1].X = Location.X + Size.Width;
                ScreenCoordinates[1].Y = Location.Y;
                ScreenCoordinates[2].X = Location.X + Size.Width;
                ScreenCoordinates[2].Y = Location.Y + Size.Height;
                ScreenCoordinates[3].X = Location.X;
                ScreenCoordinates[3].Y = Location.Y + Size.Height;
                return ScreenCoordinates;
            }
        }

        /// <summary>
        /// Sets the specific idx of the screen coordinates.
        /// Triggers a recalcultion of size/width if necessary.
        /// </summary>
        /// <param name="idx">The index to set. 0 is top-left, 1 is top-right, 2 is bottom-right and 3 is bottom left.
        /// </param>
        /// <remarks>
        /// Calls this method with all 4 coordinates when initializing
        /// a shape.
        /// </remarks>
        public virtual void SetScreenCoordinate(int idx, PointF pt)
        {
            // Corners are kept between calls so that each call can set one corner and still
            // recompute from the others; until all four are set, the unset ones count as (0,0).
            if (_screenCoordBuffer == null)
            {
                _screenCoordBuffer = new PointF[4];
            }

            // An index past 3 is ignored for the store, but Location and Size are still recomputed
            // from the buffer.
            if (idx < _screenCoordBuffer.Length)
            {
                _screenCoordBuffer[idx] = pt;
            }
            
            Location = _screenCoordBuffer[0];
            // Width comes from corners 0 and 1 and height from corners 0 and 3; e.g. (10,20),
            // (50,20), _, (10,80) gives 40 by 60. Absolute values keep the size positive when
            // corners are given in mirrored order.
            Size = new SizeF(
                Math.Abs(_screenCoordBuffer[1].X - _screenCoordBuffer[0].X), 
                Math.Abs(_screenCoordBuffer[_screenCoordBuffer.Length-1].Y - _screenCoordBuffer[0].Y));            
        }

        /// <summary>
        /// Gets region
        /// </summary>
        public Region Region
        {
            get
            {
                if (region == null || path == null)
                {
                    region = new Region(Path);
                }

                return region;
            }
        }

        /// <summary>
        /// Returns the rectangle of the maximum region this shape can occupy during its lifetime:
        /// The shape itself and the potential border when it is focused. 
        /// Useful when returning screen coordinates.
        /// Note that this method is layer dependant because subsampling factor needs to be taken into account
        /// </summary>
        /// <returns>Rectangle</returns>
        public virtual Rectangle GetLargestPossibleRegion()
        {
            // The bounds are taken from the path rather than from Location and Size, so any stroke
            // geometry a subclass adds is included.
            Rectangle rect = Rectangle.Round(
                this.Path.GetBounds());

            // Inflate grows every side, so a 100x50 box with a border space of 16 becomes 132x82.
            rect.Inflate(new Size(this.focusBorderSpace, this.focusBorderSpace));

            return rect;
        }          

        
        public virtual bool HitTest(Point point)
        {
            // The non-short-circuit & always evaluates both sides, so the path is built even when
            // the shape is disabled.
            return Enabled & this.Path.IsVisible(point);
        }


        public virtual bool HitTestBorder(Point point)
        {
            // The pen is created only in Render, so a shape never rendered cannot be hit on its
            // outline.
            if (outlinePen == null)
            {
                return false;
            }
            return Enabled & Path.IsOutlineVisible(point, outlinePen); 
        }

        public bool HitTestFocusBorder(Point point, out HitSpot hitSpot)
        {
            // The result is None unless a test below sets it, and only a selected, enabled shape
            // can report a resize handle.
            hitSpot = HitSpot.None;

            if (!this.selected || !Enabled)
            {
                return false;
            }

            Rectangle rect = Rectangle.Round(
                Path.GetBounds());

            // The corner-handle side is a quarter of the smaller dimension, capped at 64 and at
            // least 4; a 200x100 box gives 25, and a 10x10 box gives 4.
            int size = Math.Min(
                rect.Width / 4, 
                Math.Min(rect.Height / 4, 64));

            size = Math.Max(size, 4);

            Rectangle drawingArea = rect;
            drawingArea.Inflate(
                new Size(this.focusBorderSpace, this.focusBorderSpace));

            // Points outside the inflated border return false at once; points inside the box are
            // marked Inside and still checked against edges and corner handles below.
            if (!drawingArea.Contains(point)
                || rect.Contains(point))
            {
                if (rect.Contains(point))
                {
                    hitSpot = HitSpot.Inside;                    
                }
                else
                {
                    return false;
                }
            }

            bool top = false, bottom = false, left = false, right = false;
            bool on_the_west = false, on_the_east = false;
           

            // The edge tolerance shrinks as the subsample factor grows; at factor 2 and border
            // space 16, the pointer must be within 8 units of an edge.
            if (Math.Abs(point.X - Location.X) 
                < focusBorderSpace / SubsampleFactor)
            {
                on_the_west = true;
            }
            if (Math.Abs(point.X - (Location.X + Size.Width)) 
                < focusBorderSpace / SubsampleFactor)
            {
                on_the_east = true;
            }
            if (Math.Abs(point.Y - Location.Y) 
                < focusBorderSpace / SubsampleFactor)
            {
                top = true;
            }
            if (Math.Abs(point.Y - (Location.Y + Size.Height)) 
                < focusBorderSpace / SubsampleFactor)
            {
                bottom = true;
            }

            // Corners are tested before single edges, so a point close to two edges resolves to
            // the corner between them.
            if (top && on_the_west != false)
            {
                hitSpot = HitSpot.TopLeftCorner;
            }
            else if (top && on_the_east != false)
            {
                hitSpot = HitSpot.TopRightCorner;
            }
            else if (bottom && on_the_west != false)
            {
                hitSpot = HitSpot.BottomLeftCorner;
            }
            else if (bottom && on_the_east != false)
            {
                hitSpot = HitSpot.BottomRightCorner;
            }
            else if (top)
            {
                hitSpot = HitSpot.Top;
            }
            else if (bottom)
            {
                hitSpot = HitSpot.Bottom;
            }
            else if (on_the_west != false)
            {
                hitSpot = HitSpot.Left;
            }
            else if (on_the_east != false)
            {
                hitSpot = HitSpot.Right;
            }

            Rectangle topLeftHandle = new Rectangle(
                new Point(
                    rect.Location.X, 
                    rect.Location.Y), 
                    new Size(
                        size, 
                        size));

            Rectangle topRightHandle = new Rectangle(
                new Point(
                    rect.Location.X + 
                    rect.Width - size, 
                    rect.Location.Y), 
                    new Size(
                        size, 
                        size));

            Rectangle bottomLeftHandle = new Rectangle(
                new Point(
                    rect.Location.X, 
                    rect.Location.Y + 
                    rect.Height - size), 
                new Size(
                    size, 
                    size));

            Rectangle bottomRightHandle = new Rectangle(
                new Point(
                    rect.Location.X + 
                    rect.Width - size, 
                    rect.Location.Y + 
                    rect.Height - size), 
                new Size(
                    size, 
                    size));

            // The corner-handle squares lie inside the box and override any edge result found
            // above, which lets a point well inside a large box still grab a corner.
            if (topLeftHandle.Contains(point))
            {
                hitSpot = HitSpot.TopLeftCorner;
            }
            else if (topRightHandle.Contains(point))
            {
                hitSpot = HitSpot.TopRightCorner;
            }
            else if (bottomLeftHandle.Contains(point))
            {
                hitSpot = HitSpot.BottomLeftCorner;
            }
            else if (bottomRightHandle.Contains(point))
            {
                hitSpot = HitSpot.BottomRightCorner;
            }

            // Inside alone is not a resize hit; the caller only gets true for an edge or a corner.
            if (hitSpot == HitSpot.None 
                || hitSpot == HitSpot.Inside)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ZOrder property
        /// </summary>
        public int ZOrder
        {
            set { zOrder = value; }
            get { return zOrder; }
        }

        /// <summary>
        /// Selected property
        /// </summary>
        public bool Selected
        {
            set { selected = value; }
            get { return selected; }
        }

        /// <summary>
        /// gets or sets size
        /// </summary>
        public SizeF Size
        {
            set
            {
                size = value;
                path = null;
                // Every size assignment resets the border space to 16 and overrides any value set
                // through FocusBorderSpace.
                this.focusBorderSpace = 16;
            }
            get { return size; }
        }

        /// <summary>
        ///  Gets or sets subsample Factor
        /// </summary>
        public float SubsampleFactor
        {
            set
            {
                float ratio = value / _subsampleFactor;
                _subsampleFactor = value;
                // Location and Size are scaled by the change from the previous factor, so setting
                // the same factor twice leaves them as they are. A factor of zero gives infinite
                // coordinates.
                Location = new PointF(
                    Location.X / ratio, 
                    Location.Y / ratio);
                Size = new SizeF(
                    Size.Width / ratio, 
                    Size.Height / ratio);
            }
            get
            {
                return _subsampleFactor;
            }
        }

        /// <summary>
        /// Gets or sets the location of the upper-left corner of the shape in screen coordinates
        /// </summary>
        public PointF Location
        {
            set
            {
                location = value;
                path = null;
            }
            get { return location; }
        }

        /// <summary>
        /// Gets or sets the default location
        /// </summary>
        public PointF DefaultLocation
        {
            set
            {
                _defaultLocation = value;
                path = null;
            }
            get { return _defaultLocation; }
        }

        /// <summary>
        /// Gets or sets pen thickness
        /// </summary>
        public float PenThickness
        {
            set { penThickness = value; }
            get { return penThickness; }
        }

        /// <summary>
        /// Gets or sets focus border space
        /// </summary>
        public int FocusBorderSpace
        {
            set { focusBorderSpace = value; }
            get { return focusBorderSpace; }
        }

        /// <summary>
        /// Gets or sets fill color
        /// </summary>
        public Color FillColor
        {
            set { _fillColor = value; }
            get { return _fillColor; }
        }

        /// <summary>
        /// Renders the shape on a given graphics object.
        /// </summary>
        /// <param name="g">Graphics object. This object should
        /// be a buffer.</param>
        public virtual void Render(Graphics g, bool moving)
        {
            if (outlinePen != null)
            {
                outlinePen.Dispose();
            }

            if (Selected)
            {
                // Selection decides the pen width on each render, so a PenThickness set from
                // outside lasts only until the next draw.
                PenThickness = 3f;
            }
            else
            {
                PenThickness = 0.1f;
            }

            // The pen is kept after drawing because HitTestBorder uses it, so outline hit tests
            // follow the width and style of the last render.
            outlinePen = new Pen(this.ForeColor, PenThickness);
            if (moving)
            {
                outlinePen.DashStyle = DashStyle.Dot;
            }
            else
            {
                outlinePen.DashStyle = DashStyle.Solid;
            }


            // A transparent fill skips the fill pass completely, so an unfilled shape is
            // hit-tested only through its path and outline.
            if (FillColor != Color.Transparent)
            {
                Brush fillBrush = new SolidBrush(FillColor);
                g.FillPath(fillBrush, Path);
                fillBrush.Dispose();
            }

            g.DrawPath(outlinePen, Path);
        }

        /// <summary>
        /// Sends shape data to all delegates, update this object as well
        /// </summary>
        public virtual void SendShapeData()
        {
            // Reading the field and invoking it is not done under the accessors' lock.
            if (shapeMovedHandler != null)
            {
                shapeMovedHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets whether the shape is hittable or not
        /// </summary>
        public bool Hit
        {
            set { _hit = value; }
            get { return _hit; }
        }

        /// <summary>
        /// Hittable value
        /// </summary>
        private bool _hit = true;

        #region Properties used by Round Lamp
        /// <summary>
        /// Sets the color.
        /// </summary>
        public Color Color
        {
            set
            {
                ForeColor = value;
            }
        }

        #endregion

        #region Properties used by Measurements
        /// <summary>
        /// Gets or sets the value type of this measurement
        /// </summary>
        public string ValueType { set; get; }

        /// <summary>
        /// Updates the value. Does nothing in the base class.
        /// </summary>
        public void UpdateValue() { }

        public bool UserVisible { set; get; }
        public bool UserEnabled { set; get; }
        #endregion
    }
}
