/*
 * Draws a cross marker with a text label. GeneratePath builds a horizontal and a vertical stroke
 * through Location, each as long as the matching Size dimension. Render writes the name and text
 * near Location and then calls the base rendering. A presenter created in the constructor holds
 * the element model behind Model, which accepts only ElementShapeText. The IViewControl members
 * forward to the base control's members.
 */
using System;
using System.Drawing;

using LORVINOR.Controls.Base.Common;

using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

using LORVINOR.Foundation.Controls.Common;

namespace LORVINOR.Foundation.Controls.Xml
{
    public class ControlShapeMarkCross : ControlShapeCommon, IViewControl
    {

        PresenterShapeMarkCross _presenter;
        string _valueString = String.Empty;

        public ControlShapeMarkCross(ElementShapeText model)
        {
            _presenter = new PresenterShapeMarkCross(this, model);
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.VSXmarkImage.ToString();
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
                _presenter.Model = value as ElementShapeText;
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // This horizontal stroke is centred on Location. With Location (100, 50) and Size 20
            // by 10, it runs from (90, 50) to (110, 50).
            gp.AddLine(Location.X - Size.Width / 2, Location.Y, Location.X + Size.Width / 2, Location.Y);
            // Starting a second figure keeps the vertical stroke from being joined to the end of
            // the horizontal one.
            gp.StartFigure();
            // With the same example, the vertical stroke runs from (100, 45) to (100, 55).
            gp.AddLine(Location.X, Location.Y - Size.Height / 2, Location.X, Location.Y + Size.Height / 2);
            return gp;
        }
        /// <summary>
        /// There is no Visible check here, so the label and the base rendering run on every call.
        /// </summary>
        public override void Render(Graphics g, bool moving)
        {
            string s = string.Empty;
            // A non-empty Name is followed by three spaces and then Text. Otherwise only Text is
            // drawn.
            if (Name != string.Empty)
                s = Name + "   " + this.Text;
            else
                s = Text;
            // Both coordinates are truncated to int, and only Y is then divided by
            // SubsampleFactor.
            PointF p = new PointF((int)Location.X, (int)Location.Y / SubsampleFactor);
            g.DrawString(s, new Font("Arial", FontSize / SubsampleFactor), new SolidBrush(ForeColor), p);
            base.Render(g, moving);
        }

        #region IViewControl members
        public string Value
        {
            get
            {
                // The ", " separator is then replaced with ". ", so Location (12, 30) reads "12.
                // 30". The string is recomputed on each read, and the setter discards its input.
                _valueString = Location.X + ", " + Location.Y;
                _valueString = _valueString.Replace(", ", ". ");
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
