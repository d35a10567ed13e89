using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;
using System.Collections.Generic;
using System.Drawing;
 
namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Always close loop IE up the index
    /// </summary>
    public class ControlDiagramQuad : ControlShapeQuad
    {
        PointF[] _worldCoordPts;
        public ControlDiagramQuad(ElementDiagramQuad model) : base(model)
        {
            base.FillColor = Color.Transparent;
            BackColor = Color.Transparent;
            _worldCoordPts = model.WorldCoordinates;
        }

        public override PointF[] WorldCoordinates { get => _worldCoordPts; }

        /// <summary>
        /// A new element (the factory's update) replaces the world coordinates.
        /// </summary>
        public override IElement Model
        {
            get { return base.Model; }
            set
            {
                base.Model = value;
                if (value is ElementDiagramQuad)
                    _worldCoordPts = ((ElementDiagramQuad)value).WorldCoordinates;
            }
        }

        private PointF getValidValueOUTConstrain(PointF coordinate, int idx)
        {
            return coordinate;
        }
        private PointF getValidValueINConstrain(PointF coordinate, int idx)
        {
            return coordinate;
        }

        public override void Render(Graphics g, bool moving)
        {
            // The path is refreshed before drawing so the outline follows any corner moved since
            // the last render.
            base.RefreshPath();
            PointF location = Location;
            // The name is drawn 35 to the right of and 5 below corner 0.
            PointF pf = new PointF(location.X + 35, Location.Y + 5);

            
            // Print text near here
            g.DrawString(Name, new System.Drawing.Font("Arial", FontSize / SubsampleFactor), new SolidBrush(ForeColor), pf);
            
            base.Render(g, moving);
        }

        
        public override string Value
        {
            get
            {
                string coordinates = "";
                // Unlike the base class, this uses the world coordinates of the model, not the
                // screen corners, and every value is separated by ';', e.g. "1;2;3;4".
                foreach (PointF pt in _worldCoordPts)
                {
                    coordinates += pt.X.ToString() + ";" + pt.Y.ToString() + ";";
                }
                // An empty coordinate array gives an empty string. Otherwise the trailing ';' is
                // cut.
                if (coordinates.Length > 0)
                {
                    coordinates = coordinates.Remove(coordinates.Length-1);
                }
                return coordinates;
            }
            set
            {

            }
        }
    }
}
