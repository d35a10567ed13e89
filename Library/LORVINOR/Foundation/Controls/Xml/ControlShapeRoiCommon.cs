/*
 * Draws a rectangular region of interest on a shape canvas and reports its extent as a
 * semicolon-separated string. ControlShapeRoi keeps its model in a presenter created in its
 * constructor and forwards the IViewControl members to the base shape control. It clips its path
 * to a fixed operating area and paints a size label, corner triangles and its name before the base
 * draws. ControlDiagramROI reuses that drawing but holds two world-coordinate corners. It clamps
 * each new corner first into an inner limit rectangle and then so the region encloses an outer
 * limit rectangle. Its value and size label are derived from those corners.
 */
namespace LORVINOR.Foundation.Controls.Xml
{
    using System;
    using System.Drawing;
    using Types;
    using Toolbox.Controls;
    using System.Globalization;

    [Serializable()]
    public class ControlShapeRoi : ControlShapeCommon, IViewControl
    {
        #region IViewControl PROPERTIES

        /// <summary>
        /// The explicit IViewControl members only forward to the base control's properties, so the
        /// interface and the class read and write the same state.
        /// </summary>
        bool IViewControl.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        string IViewControl.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        bool IViewControl.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        Color IViewControl.Color
        {
            set
            {
                base.Color = value;
            }
        }

        string IViewControl.Help
        {
            set
            {
                base.Help = value;
            }
        }

        string IViewControl.ValueType
        {
            set
            {
                base.ValueType = value;
            }
        }

        bool IViewControl.Hit
        {
            get
            {
                return base.Hit;
            }
            set
            {
                base.Hit = value;
            }
        }

        #endregion IViewControl PROPERTIES

        #region attributes

        /// <summary>
        /// Created once in the constructor; it holds the element model, and Model reads and writes
        /// through it.
        /// </summary>
        private PresenterShapeRoi _presenter;

        private SizeF _defaultSize;

        #endregion

        #region initialization

        public ControlShapeRoi(Protocol.Xml.ElementShapeRoi model)
        {
            _presenter = new PresenterShapeRoi(this, model);
            base.BackColor = Color.Transparent;
        }

        #endregion initialization

        #region inherit

        public override string Type
        {
            get
            {
                // Reports the Roi parameter type's name; ControlDiagramROI inherits this.
                return (LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.Roi).ToString();
            }
        }

        public override LORVINOR.Foundation.Protocol.Xml.IElement Model
        {
            get
            {
                return _presenter.Model;
            }
            set
            {
                // An element that is not an ElementShapeRoi reaches the presenter as null because
                // of the as cast.
                _presenter.Model = value as Protocol.Xml.ElementShapeRoi;
            }
        }
        #endregion

        #region Properties

        //  Proc: GeneratePath
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The bounds are clipped to the area starting at the origin. For example, location
            // (-10, 20) with size 50 x 30 intersects to (0, 20, 40, 30). Bounds that do not
            // overlap the area intersect to an empty rectangle.
            RectangleF operatingArea = new RectangleF(0, 0, 89989, 89989);
            RectangleF cRec = new RectangleF(this.Location.X, base.Location.Y, base.Size.Width, base.Size.Height);
            cRec.Intersect(operatingArea);
            if ((Math.Abs(cRec.Left) < (89999)) && 
                (Math.Abs(cRec.Top) < (89999)) &&
                (Math.Abs(cRec.Right) < (89999)) &&
                (Math.Abs(cRec.Bottom) < (89999)))
                path.AddRectangle(cRec);
            else
                path.AddRectangle(new RectangleF(0, 0, 0, 0));

            return path;
        }

        protected virtual string BottomString()
        {
            // Width and height are rounded to whole numbers with the current culture; for example,
            // 120.4 by 80.6 gives "120 x 81".
            return base.Size.Width.ToString("F0") + " x " +
                   base.Size.Height.ToString("F0");
        }
        public override void Render(Graphics g, Boolean moving)
        {
            PointF ptString;
            float right, left, bottom, top;

            // A hidden control draws nothing, not even the base shape.
            if (base.Visible == false) return;

            // The size label starts 10 units right of the left edge and 20 units up from the
            // bottom edge.
            ptString = new PointF(base.Location.X + 10,
                                 (base.Location.Y + base.Size.Height - 20));

            // The edges of the region, each clamped to a finite range.
            right = Math.Min(base.Location.X + base.Size.Width, 899999);
            // Left and top are kept within plus or minus 899989, while right and bottom are only
            // capped at 899999.
            left = Math.Min(Math.Max(base.Location.X, -899989), 899989);
            bottom = Math.Min(base.Location.Y + base.Size.Height, 899999);
            top = Math.Min(Math.Max(base.Location.Y, -899989), 899989);

            // The font size is divided by SubsampleFactor; for example, a factor of 2 draws the
            // label at 4 points.
            g.DrawString(BottomString(),
                         new Font("Arial", 8.0f / base.SubsampleFactor),
                         new SolidBrush(base.ForeColor), ptString);

            // Each triangle has 10-unit legs along the two edges that meet at its corner, and the
            // markers are drawn only while the control is enabled.
            if (base.Enabled)
            {
                g.FillPolygon(new SolidBrush(base.ForeColor),
                              new PointF[] { new PointF(left, top), 
                                             new PointF(left + 10, top),
                                             new PointF(left, top + 10) });
                g.FillPolygon(new SolidBrush(base.ForeColor), 
                              new PointF[]{new PointF(left, bottom), 
                                           new PointF(left, bottom - 10),
                                           new PointF(left + 10, bottom)});
                g.FillPolygon(new SolidBrush(base.ForeColor),
                              new PointF[]{new PointF(right, top), 
                                           new PointF(right - 10, top),
                                           new PointF(right, top + 10)});
                g.FillPolygon(new SolidBrush(base.ForeColor), 
                              new PointF[]{new PointF(right, bottom), 
                                           new PointF(right - 10, bottom),
                                           new PointF(right, bottom - 10)});
            }
            // The name is drawn 5 units in from the top-left corner, using FontSize scaled the
            // same way as the size label.
            ptString = new PointF(base.Location.X + 5,
                                 (base.Location.Y + 5));

            g.DrawString(base.Name,
                         new Font("Arial", FontSize / base.SubsampleFactor),
                         new SolidBrush(base.ForeColor), ptString);

            // The base render runs after the labels and markers, so anything it paints lies on top
            // of them.
            base.Render(g, moving);
        }

        #endregion

        #region IViewControl Implementation

        /// <summary>
        /// Holds the last string built by the Value getter.
        /// </summary>
        private string _valueString = string.Empty;
        public virtual string Value
        {
            get
            {
                // Location and size are joined with ';' in invariant culture; for example, X 10, Y
                // 20 and size 30.5 x 40 give "10;20;30.5;40". Assignments to Value are ignored.
                _valueString = base.Location.X.ToString(CultureInfo.InvariantCulture)
                               + ";" + base.Location.Y.ToString(CultureInfo.InvariantCulture)
                               + ";" + base.Size.Width.ToString(CultureInfo.InvariantCulture)
                               + ";" + base.Size.Height.ToString(CultureInfo.InvariantCulture);
                return _valueString;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always empty, and assignments are ignored.
        /// </summary>
        public string ControlText
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public System.Drawing.SizeF DefaultSize
        {
            get
            {
                return this._defaultSize;
            }
            set
            {
                this._defaultSize = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Corners are kept in world units, where the lower corner has the smaller Y. Slot 0 holds the
    /// left-upper corner, slot 2 the right-lower one, and slots 1 and 3 the two remaining corners.
    /// </summary>
    public class ControlDiagramROI : ControlShapeRoi
    {
        private const int _indexLeftUpperPt = 0;
        private const int _indexRightLowerPt = 2;
        /// <summary>
        /// Used as the alpha channel out of 255, so the fill is almost fully transparent.
        /// </summary>
        private const byte _transparentFillColor = 8;
        private PointF[] _worldCoordPts;

        /// <summary>
        /// Inner limit: an empty rectangle disables it; otherwise each corner is pulled into it.
        /// </summary>
        private RectangleF _constrainInRec;
        /// <summary>
        /// Outer limit: an empty rectangle disables it; otherwise the corners are pushed outward so
        /// the region covers it.
        /// </summary>
        private RectangleF _constrainOutRec;

        #region Cstr

        public ControlDiagramROI(Protocol.Xml.ElementDiagramRoi model)
            : base(model)
        {
            // Keeps the model's RGB but replaces its alpha with the constant above; the same
            // colour also becomes the background.
            this.FillColor = System.Drawing.Color.FromArgb(_transparentFillColor, 
                                                           model.FillColor.R,
                                                           model.FillColor.G,
                                                           model.FillColor.B);
            this.BackColor = this.FillColor;
            this._constrainInRec = model.ConstrainInRectangle;
            this._constrainOutRec = model.ConstrainOutRectangle;
                  
            this._worldCoordPts = new PointF[4];
            this.SetWorldCoordinate(_indexLeftUpperPt,new PointF(model.ShapeLocation.X, model.ShapeLocation.Y));
            // The right-lower corner lies Width to the right of and Height below the location; for
            // example, location (10, 50) with size 30 x 20 gives (40, 30).
            var location = new PointF(model.ShapeLocation.X + model.Size.Width, model.ShapeLocation.Y - model.Size.Height);
            this.SetWorldCoordinate(_indexRightLowerPt, location);
            // Slots 1 and 3 combine the coordinates of the two clamped corners.
            this._worldCoordPts[1].X = this.RightLowerCorner.X;
            this._worldCoordPts[1].Y = this.LeftUpperCorner.Y;
            this._worldCoordPts[3].X = this.LeftUpperCorner.X;
            this._worldCoordPts[3].Y = this.RightLowerCorner.Y;

            // If clamping moved either corner away from what the model specified, the corrected
            // shape is sent through SendShapeData.
            if ((this._worldCoordPts[_indexLeftUpperPt] != model.ShapeLocation)
                 || 
                (this._worldCoordPts[_indexRightLowerPt] != location))
                base.SendShapeData();
        }

        #region Properties

        /// <summary>
        /// A new element (the factory's update) moves the stored corners and limits to it.
        /// </summary>
        public override LORVINOR.Foundation.Protocol.Xml.IElement Model
        {
            get { return base.Model; }
            set
            {
                base.Model = value;
                Protocol.Xml.ElementDiagramRoi model = value as Protocol.Xml.ElementDiagramRoi;
                if (model != null)
                {
                    // The limits are replaced before the corners are set, so the new corners are
                    // clamped against the new limits. Unlike the constructor, this setter sends no
                    // shape data when clamping changes a corner.
                    this._constrainInRec = model.ConstrainInRectangle;
                    this._constrainOutRec = model.ConstrainOutRectangle;
                    this.SetWorldCoordinate(_indexLeftUpperPt, model.ShapeLocation);
                    this.SetWorldCoordinate(_indexRightLowerPt, new PointF(model.ShapeLocation.X + model.Size.Width, model.ShapeLocation.Y - model.Size.Height));
                }
            }
        }

        public override PointF[] WorldCoordinates
        {
            get
            {
                // A new array is built from the two stored corners on every read, so slots 1 and 3
                // of the result always match those corners.
                PointF[] points = new PointF[4];
                points[0] = this.LeftUpperCorner;
                points[1].X = this.RightLowerCorner.X;
                points[1].Y = this.LeftUpperCorner.Y;
                points[2] = this.RightLowerCorner;
                points[3].X = this.LeftUpperCorner.X;
                points[3].Y = this.RightLowerCorner.Y;
                return points;
            }
        }

        public override void SetWorldCoordinate(int idx, PointF coordinate)
        {
            // Indices outside 0 to 3 are ignored. Indices 1 and 3 are clamped into the inner limit
            // without the one-unit nudges, and the outer step leaves them unchanged.
            if ((idx >= 0) && (idx < _worldCoordPts.Length))
            {
                // The inner-clamped point is stored first because the outer check reads the corner
                // back from the array, not from its argument. Swapping or merging these two lines
                // changes which value is tested.
                _worldCoordPts[idx] = this.getValidValueINConstrain(coordinate,idx);
                _worldCoordPts[idx] = this.getValidValueOUTConstrain(_worldCoordPts[idx],idx);
            }
        }

        private PointF getValidValueOUTConstrain(PointF coordinate, int idx)
        {
            // For outer limit (10, 10, 20, 20), the left-upper corner is held to X at most 10 and
            // Y at least 30, and the right-lower corner to X at least 30 and Y at most 10. A
            // left-upper corner at (15, 25) becomes (10, 30).
            if (this._constrainOutRec.IsEmpty) return coordinate;
            float x = coordinate.X;
            float y = coordinate.Y;

            if (idx == _indexLeftUpperPt)
            {
                // These tests use the stored corner, which SetWorldCoordinate has just set to the
                // inner-clamped point.
                if (this.LeftUpperCorner.X > this._constrainOutRec.X)
                    x = this._constrainOutRec.X;
                if (this.LeftUpperCorner.Y < this._constrainOutRec.Y + this._constrainOutRec.Height)
                    y = this._constrainOutRec.Y + this._constrainOutRec.Height;
            }
            else if (idx == _indexRightLowerPt)
            {
                if (this.RightLowerCorner.X < this._constrainOutRec.Right)
                    x = this._constrainOutRec.Right;
                if (this.RightLowerCorner.Y > this._constrainOutRec.Y)
                    y = this._constrainOutRec.Y;
            }
            return new PointF(x, y);
        }

        private PointF getValidValueINConstrain(PointF coordinate, int idx)
        {
            // RectangleF.Contains includes the left and top edges but excludes the right and
            // bottom ones, so a point lying exactly on X + Width or Y + Height still goes through
            // the clamping below.
            if ((this._constrainInRec.IsEmpty == true) ||
                this._constrainInRec.Contains(coordinate) == true)
                  return coordinate;

            float x = coordinate.X;
            float y = coordinate.Y;

            // Y + Height is the limit's upper edge in world coordinates. y is clamped into the
            // range from Y to Y + Height, and x into the range from Left to Right.
            float bottom = this._constrainInRec.Y + this._constrainInRec.Height;
            if (bottom < y)
            {
                y = bottom;
                // The one-unit nudges keep a clamped corner one unit inside the limit edge it was
                // moved to: the right-lower corner stays 1 below the top edge and 1 right of the
                // left edge, and the left-upper corner stays 1 above the bottom edge and 1 left of
                // the right edge. For example, limit (0, 0, 100, 50) and right-lower corner (-5,
                // 60) give (1, 49).
                if (idx == _indexRightLowerPt) --y;
            }
            else if (y < this._constrainInRec.Y)
            {
                y = this._constrainInRec.Y;
                if (idx == _indexLeftUpperPt) ++y;
            }

            if (x < this._constrainInRec.Left)
            {
                x = this._constrainInRec.Left;
                if (idx == _indexRightLowerPt) ++x;
            }
            else if (this._constrainInRec.Right < x)
            {
                x = this._constrainInRec.Right;
                if (idx == _indexLeftUpperPt) --x;
            }

            return new PointF(x, y);
        }

        public override string Value
        {
            get
            {
                var val = "";
                // The value lists min X; max X; min Y; max Y regardless of which corner holds
                // which coordinate. For example, corners (10, 40) and (30, 20) give "10;30;20;40".
                // Assignments are ignored.
                if (this.LeftUpperCorner.X < this.RightLowerCorner.X)
                    val = val + this.LeftUpperCorner.X.ToString(CultureInfo.InvariantCulture) + ";" + this.RightLowerCorner.X.ToString(CultureInfo.InvariantCulture) + ";";
                else
                    val = val + this.RightLowerCorner.X.ToString(CultureInfo.InvariantCulture) + ";" + this.LeftUpperCorner.X.ToString(CultureInfo.InvariantCulture) + ";";

                if (this.RightLowerCorner.Y < this.LeftUpperCorner.Y)
                    val = val +  this.RightLowerCorner.Y.ToString(CultureInfo.InvariantCulture) + ";" + this.LeftUpperCorner.Y.ToString(CultureInfo.InvariantCulture);
                else
                    val = val +                        this.LeftUpperCorner.Y.ToString(CultureInfo.InvariantCulture) + ";" + this.RightLowerCorner.Y.ToString(CultureInfo.InvariantCulture);
                return val;
            }
            set
            {
            }
        }

        public PointF LeftUpperCorner
        {
            get { return this._worldCoordPts[_indexLeftUpperPt];}
        }

        public PointF RightLowerCorner
        {
            get { return this._worldCoordPts[_indexRightLowerPt]; }
        }

        protected override string BottomString()
        {
            // Absolute differences keep the sizes positive even when the corners are swapped; for
            // example, (10, 40) and (30, 20) give "20 x 20 mm²".
            double w = Math.Abs(this.RightLowerCorner.X - this.LeftUpperCorner.X);
            double h = Math.Abs(this.LeftUpperCorner.Y - this.RightLowerCorner.Y);
            return w.ToString("F0", CultureInfo.InvariantCulture) + " x " + h.ToString("F0", CultureInfo.InvariantCulture) +" mm²";
        }

        #endregion
        #endregion

    }
}
