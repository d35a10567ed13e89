/*
 * Represents a single pixel. GeneratePath returns a one-by-one rectangle whose top-left corner is
 * Location, truncated to int. A presenter built in the constructor holds the element model, which
 * Model reads and replaces. Values that are not ElementShapePixel reach the presenter as null. The
 * IViewControl members forward to the base control's members of the same name.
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
    public class ControlShapePixel : ControlShapeCommon, IViewControl
    {
        /// <summary>
        /// Holds the element model and is assigned only in the constructor.
        /// </summary>
        PresenterShapePixel _presenter;
        string _valueString = String.Empty;

        public ControlShapePixel(ElementShapePixel model)
        {
            _presenter = new PresenterShapePixel(this, model);
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.Pixel.ToString();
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
                _presenter.Model = value as ElementShapePixel;
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // Casting to int drops any fraction. For example, a Location of (3.7, 8.2) gives a
            // rectangle at (3, 8) with width and height 1.
            gp.AddRectangle(new Rectangle((int)Location.X, (int)Location.Y, 1, 1));
            return gp;
        }

        #region IViewControl members
        public string Value
        {
            get
            {
                // Recomputed on each read as X,Y with a comma and no space, for example "3,8". The
                // setter discards its input.
                _valueString = Location.X + "," + Location.Y;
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
