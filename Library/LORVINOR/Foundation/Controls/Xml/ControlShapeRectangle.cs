/*
 * Represents an axis-aligned rectangle whose top-left corner is Location and whose extent is Size.
 * GeneratePath builds that rectangle as a float path. The constructor passes the element model to
 * a presenter, and Model reads and replaces it through that presenter, turning values that are not
 * ElementShapeRectangle into null. A DefaultSize is stored alongside, and the IViewControl members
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
    [Serializable]
    public class ControlShapeRectangle : ControlShapeCommon, IViewControl
    {
        /// <summary>
        /// Holds the element model and is assigned only in the constructor.
        /// </summary>
        PresenterShapeRectangle _presenter;
        /// <summary>
        /// The backing field for DefaultSize starts as an empty size of 0 by 0.
        /// </summary>
        Size _defaultSize;
        string _valueString = String.Empty;
        
        public ControlShapeRectangle(ElementShapeRectangle model)
        {
            _presenter = new PresenterShapeRectangle(this, model);
            this.BackColor = Color.Transparent;
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.Rectangle.ToString();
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
                _presenter.Model = value as ElementShapeRectangle;
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // Location (10, 20) with Size 30 by 15 gives corners (10, 20) and (40, 35). RectangleF
            // keeps fractional coordinates instead of truncating them.
            gp.AddRectangle(new RectangleF(Location.X, Location.Y, Size.Width, Size.Height));
            return gp;
        }

        #region IViewControl members
        public string Value
        {
            get
            {
                // Recomputed on each read as X;Y;Width;Height, for example "10;20;30;15". The
                // setter discards its input.
                _valueString = Location.X + ";" + Location.Y + ";" + Size.Width + ";" + Size.Height;
                return _valueString;
            }
            set
            {
            }
        }
        /// <summary>
        /// Setting it changes neither Size nor the generated path.
        /// </summary>
        public Size DefaultSize
        {
            get
            {
                return _defaultSize;
            }
            set
            {
                _defaultSize = value;
            }
        }
        /// <summary>
        /// The explicit interface members delegate to the base control, so reads and writes through
        /// either view see the same values.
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
