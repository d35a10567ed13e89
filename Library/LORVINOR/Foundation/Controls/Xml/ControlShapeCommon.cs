/*
 * Provides a drawable shape control that renders only while visible, rebuilds its path on refresh
 * and forwards IViewControl members to the base control. ControlShapeQuad keeps four corner
 * points, which SetScreenCoordinate fills in one index at a time. GeneratePath clamps each
 * coordinate and turns the points into a closed polygon. Value formats the points as text. The
 * element model is held by a PresenterShapeQuad built in the constructor from this control and the
 * element.
 */
using LORVINOR.Foundation.Protocol.Xml;
using System;
using LORVINOR.Foundation.UI.Displays.Shapes;
using LORVINOR.Foundation.UI.Displays;
using System.Drawing.Drawing2D;
using System.Drawing;
using LORVINOR.Types.UI.Displays.Shapes;
 
namespace LORVINOR.Foundation.Controls.Xml
{
    public abstract class ControlShapeCommon : ControlShapeBase, IViewControl
    {

        public abstract IElement Model { get; set; }
        /// <summary>
        /// Base rendering is skipped entirely while the control is hidden.
        /// </summary>
        public override void Render(Graphics g, bool moving)
        {
            if (Visible)
            {
                base.Render(g, moving);
            }
        }
        public override void Refresh()
        {
            base.Refresh();
            // The path is regenerated after the base refresh has run.
            base.RefreshPath();
        }
        public int FontSize { get => _fontSize; set => _fontSize = value; }
        /// <summary>
        /// Id is read through Model, so Model has to be set before Id is used.
        /// </summary>
        public override string Id { get => Model.Id; }
        private int _fontSize = 8;
        protected ControlShapeCommon()
        {               
        }
        /// <summary>
        /// These explicit IViewControl members only forward to the base members of the same name.
        /// </summary>
        bool IViewControl.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        string IViewControl.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        bool IViewControl.Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        System.Drawing.Color IViewControl.Color { set { base.Color = value; } }

        string IViewControl.Help { set { base.Help = value; } }

        string IViewControl.ValueType { set { base.ValueType = value; } }

        bool IViewControl.Hit
        {
            get { return base.Hit; }
            set { base.Hit = value; }
        }

        void IViewControl.UpdateValue()
        {
            base.UpdateValue();
        }
    }
    
    /// <summary>
    /// Always close loop IE up the index
    /// </summary>
    [Serializable()]
    public class ControlShapeQuad : ControlShapeCommon, IViewControl
    {
        private PresenterShapeQuad _presenter;
        private string _valueString = string.Empty;
        /// <summary>
        /// Four corners, indexed 0 to 3 and all starting at the origin; index 0 also sets Location.
        /// </summary>
        private PointF[] _pointList = new PointF[]
        {
            new PointF(0, 0), // Idx0
            new PointF(0, 0), // Idx1
            new PointF(0, 0), // Idx2
            new PointF(0, 0), // Idx3
        };
        public ControlShapeQuad(ElementShapeQuad model)
        {
            // Model reads and writes go through this presenter.
            _presenter = new PresenterShapeQuad(this, model);
            BackColor = Color.Transparent;
        }
        public override string Type { get => LORVINOR.Foundation.Protocol.Xml.Vsx.ParameterTypes.Quad.ToString(); }
        public override IElement Model {
            get { return _presenter.Model; }
            // The cast uses 'as', so a value that is not an ElementShapeQuad reaches the presenter
            // as null.
            set { _presenter.Model = value as ElementShapeQuad; }
        }
        protected override GraphicsPath GeneratePath()
        {
            GraphicsPath drawingPath = new System.Drawing.Drawing2D.GraphicsPath();
            // The clone lets clamping change only the drawn points, not the stored ones.
            PointF[] pts = (PointF[])PointList.Clone();
            
            for (int i = 0; i < pts.Length; i++)
            {
                // Each axis is clamped to plus or minus 89999 on its own; for example, (120000,
                // -5) becomes (89999, -5), and a Y of -95000 becomes -89999.
                if(Math.Abs(PointList[i].X) > 89999f){
                    pts[i] = new PointF(Math.Sign(pts[i].X) * 89999f, pts[i].Y);  
                }
                if(Math.Abs(PointList[i].Y) > 89999f){
                    pts[i] = new PointF(pts[i].X, Math.Sign(pts[i].Y) * 89999f);  
                }
                    
            }
            // AddPolygon closes the figure from the last point back to the first.
            drawingPath.AddPolygon(pts);
            return drawingPath; 
        }

        /// <summary>
        /// Each point becomes "X,Y" and the pairs are joined by ';'; for example, (1,2), (3,4),
        /// (0,0), (0,0) gives "1,2;3,4;0,0;0,0". The setter discards what is assigned.
        /// </summary>
        public virtual string Value { get{

            // ok now to return a value string
            string points = string.Empty;
            for (int i = 0; i < PointList.Length; i++)
            {
                points = points + PointList[i].X + ',' + PointList[i].Y;
                if (i < PointList.Length - 1)
                {
                    points += ';';
                }
            }
            return points;
        }  set{}}

        public PointF[] PointList { get => _pointList; set => _pointList = value; }

        /// <summary>
        /// With the default four-point array, idx must be 0 to 3 or the array access throws.
        /// </summary>
        public override void SetScreenCoordinate(int idx, PointF pt)
        {
            PointList[idx] = pt;
            if (idx == 0)
            {
                Location = pt;
            }
        }
        /// <summary>
        /// The same forwarding is repeated so that ControlShapeQuad's own IViewControl declaration
        /// maps to the base members.
        /// </summary>
        bool IViewControl.Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        string IViewControl.Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        bool IViewControl.Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        System.Drawing.Color IViewControl.Color { set { base.Color = value; } }

        string IViewControl.Help { set { base.Help = value; } }

        string IViewControl.ValueType { set { base.ValueType = value; } }

        bool IViewControl.Hit
        {
            get { return base.Hit; }
            set { base.Hit = value; }
        }
    }
}
