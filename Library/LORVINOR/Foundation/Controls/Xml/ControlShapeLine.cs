/*
 * Represents a straight segment between two stored points. The constructor gives the element model
 * to a presenter, and Model passes through that presenter. GeneratePath adds a single open line
 * from StartPoint to EndPoint. Unlike shapes built from Location and Size, the path here depends
 * only on those two points. The IViewControl members forward to the base control's members of the
 * same name.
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
    public class ControlShapeLine : ControlShapeCommon, IViewControl
    {
        PresenterShapeLine _presenter;
        string _valueString = String.Empty;
        /// <summary>
        /// Both ends start at the origin, so before they are set the path is a zero-length line at
        /// (0, 0).
        /// </summary>
        Point _startPoint = new Point(0, 0);
        Point _endPoint = new Point(0, 0);

        public ControlShapeLine(ElementShapeLine model)
        {
            _presenter = new PresenterShapeLine(this, model);
            this.BackColor = Color.Transparent;
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.Line.ToString();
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
                // A value that is not an ElementShapeLine reaches the presenter as null.
                _presenter.Model = value as ElementShapeLine;
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // The line stays a single open figure and is not closed back to its start.
            gp.AddLine(StartPoint, EndPoint);
            return gp;
        }

        #region IViewControl members
        public string Value
        {
            get
            {
                // A comma separates the two coordinates of a point, and a semicolon separates the
                // two points. A start of (10, 20) and an end of (30, 40) give "10,20;30,40". The
                // string is recomputed on each read, and the setter discards its input.
                _valueString = StartPoint.X + ","+StartPoint.Y + ";" + EndPoint.X + "," + EndPoint.Y;
                return _valueString;
            }
            set
            {
            }
        }
        /// <summary>
        /// Setting it only stores the point. The new position appears in the path the next time
        /// GeneratePath runs.
        /// </summary>
        public Point StartPoint
        {
            get
            {
                return _startPoint;
            }
            set
            {
                _startPoint = value;
            }
        }
        public Point EndPoint
        {
            get
            {
                return _endPoint;
            }
            set
            {
                _endPoint = value;
            }
        }
        /// <summary>
        /// The explicit interface members delegate to the base control, so reads and writes through
        /// IViewControl and through the class see the same values.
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
