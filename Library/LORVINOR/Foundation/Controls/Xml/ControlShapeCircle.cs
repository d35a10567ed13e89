/*
 * Represents a circle on a drawing surface. The constructor hands the element model to a
 * presenter, and Model reads and replaces it through that presenter. GeneratePath turns the
 * current Location and Radius into an ellipse path for the base class, with Location treated as
 * the centre rather than the top-left corner. The explicit IViewControl members pass straight
 * through to the base members of the same name, so the interface and the class share one state.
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
    public class ControlShapeCircle : ControlShapeCommon, IViewControl
    {
        /// <summary>
        /// Holds the element model and is assigned only in the constructor.
        /// </summary>
        PresenterShapeCircle _presenter;
        /// <summary>
        /// Starts at zero, which gives a zero-size ellipse until a radius is set.
        /// </summary>
        int _radius;
        string _valueString = String.Empty;

        public ControlShapeCircle(ElementShapeCircle model)
        {
            _presenter = new PresenterShapeCircle(this, model);
            this.BackColor = Color.Transparent;
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.Circle.ToString();
            }
        }
        public override Foundation.Protocol.Xml.IElement Model
        {
            get
            {
                return _presenter.Model;
            }
            set
            {
                // The as cast turns any model that is not an ElementShapeCircle into null before
                // it reaches the presenter.
                _presenter.Model = value as ElementShapeCircle;
            }
        }
        public int Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // The bounding box is centred on Location. For Location (50, 40) and Radius 10 it
            // starts at (40, 30) with width and height 20. Each coordinate is truncated to int
            // before the radius is subtracted.
            gp.AddEllipse(new Rectangle((int)Location.X - Radius, (int)Location.Y - Radius, Radius * 2, Radius * 2));
            return gp;
        }

        #region IViewControl members
        public string Value
        {
            get
            {
                // Rebuilt on every read as X;Y;Radius, for example "50;40;10". The setter ignores
                // its input, so nothing can be written back through this property.
                _valueString = Location.X + ";" + Location.Y + ";" + Radius;
                return _valueString;
            }
            set
            {
            }
        }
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
