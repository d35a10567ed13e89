/*
 * Draws a text label as a marker. It has no outline of its own, so GeneratePath returns an empty
 * path. Render does the visible work by writing the name and text near Location and then running
 * the base rendering. A presenter created in the constructor holds the element model behind Model,
 * which accepts only ElementShapeText. The IViewControl members forward to the base control's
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
    public class ControlShapeMark : ControlShapeCommon, IViewControl
    {

        PresenterShapeMark _presenter;
        string _valueString = String.Empty;

        public ControlShapeMark(ElementShapeText model)
        {
            _presenter = new PresenterShapeMark(this, model);
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.Mark.ToString();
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
            // The path is empty and has no figures. The label drawn in Render is not part of it.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            return gp;
        }
        public override void Render(Graphics g, bool moving)
        {
            // A hidden mark draws nothing, not even the base rendering.
            if (this.Visible)
            {
                string s = string.Empty;
                // A non-empty Name is joined to Text with one space, so Name "P1" and Text "ok"
                // give "P1 ok". With an empty Name, only Text is drawn.
                if (Name != string.Empty)
                    s = this.Name + " " + Text;
                else
                    s = Text;
                // Both coordinates are truncated to int, and only the Y value is then divided by
                // SubsampleFactor.
                PointF p = new PointF((int)Location.X, (int)Location.Y / SubsampleFactor);
                // A new Font and a new SolidBrush are created on each call. The font size is
                // divided by SubsampleFactor, and the brush uses ForeColor.
                g.DrawString(s, new Font("Lucida Console", FontSize / SubsampleFactor), new SolidBrush(ForeColor), p);
                // The base rendering runs after the text, so anything it paints lies over the
                // label.
                base.Render(g, moving);
            }
        }

        #region IViewControl members
        public string Value
        {
            get
            {
                // Recomputed on each read as X;Y from each coordinate's ToString, for example
                // "12;30". The setter discards its input.
                _valueString = Location.X.ToString() + ";" + Location.Y.ToString();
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
