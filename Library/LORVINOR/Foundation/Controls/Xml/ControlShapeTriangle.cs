/*
 * Represents an isosceles triangle inscribed in the box given by Location and Size. Its apex is at
 * the top centre and its base runs along the bottom edge. GeneratePath builds that closed polygon,
 * and the presenter created in the constructor holds the element model behind Model. Type reports
 * the generic polygon parameter type. The IViewControl members forward to the base control's
 * members of the same name.
 */
using System;
using System.Drawing;

using LORVINOR.Controls.Base.Common;

using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

using LORVINOR.Foundation.Controls.Common;

namespace LORVINOR.Foundation.Controls.Xml
{
    [Serializable]
    public class ControlShapeTriangle : ControlShapeCommon, IViewControl
    {

        /// <summary>
        /// Holds the element model and is assigned only in the constructor.
        /// </summary>
        PresenterShapeTriangle _presenter;
        string _valueString = String.Empty;

        public ControlShapeTriangle(ElementShapeTriangle model)
        {
            _presenter = new PresenterShapeTriangle(this, model);
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.Polygon.ToString();
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            PointF p1, p2, p3;
            // The apex sits at the top centre. For Location (0, 0) and Size 10 by 8, the three
            // points are (5, 0), (0, 8) and (10, 8).
            p1 = new PointF(Location.X + Size.Width / 2, Location.Y);
            p2 = new PointF(Location.X, Location.Y + Size.Height);
            p3 = new PointF(Location.X + Size.Width, Location.Y + Size.Height);
            // AddPolygon closes the figure, so the edge from p3 back to the apex is included
            // without repeating p1.
            gp.AddPolygon(new PointF[] { p1, p2, p3 });
            return gp;
        }
        public override IElement Model
        {
            get
            {
                return _presenter.Model;
            }
            set
            {
                // A value that is not an ElementShapeTriangle reaches the presenter as null.
                _presenter.Model = value as ElementShapeTriangle;
            }
        }
        #region IViewControl members
        public string Value
        {
            get
            {
                // Returns the stored string as is. It is not derived from Location or Size.
                return _valueString;
            }
            set
            {
            }
        }
        /// <summary>
        /// The explicit interface members delegate to the base control, so both views of the
        /// control share one state.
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
        #endregion
    }
}
