/*
 * Draws one or more polylines from the public PointList. A null entry ends the current run of
 * segments and starts a new figure, so one control can hold several separate polylines.
 * GeneratePath walks the list once, keeping the previous two entries. It uses them to join
 * consecutive points and to give a run of a single point a short vertical stub. Model needs an
 * instance built from an ElementShapePolyLine, since the parameterless constructor creates no
 * presenter. The IViewControl members forward to the base control's members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using LORVINOR.Controls.Base.Common;

using LORVINOR.Foundation.Protocol.Xml;
using LORVINOR.Foundation.Protocol.Xml.Vsx;

using LORVINOR.Foundation.Controls.Common;

namespace LORVINOR.Foundation.Controls.Xml
{
    [Serializable]
    public class ControlShapePolyLine : ControlShapeCommon, IViewControl
    {        
        PresenterShapePolyLine _presenter;
        /// <summary>
        /// Callers add vertices here directly. Null entries act as separators between figures.
        /// </summary>
        public List<PointF?> PointList = new List<PointF?>();
        string _valueString = String.Empty;

        public ControlShapePolyLine(ElementShapePolyLine model)
        {
            _presenter = new PresenterShapePolyLine(this, model);
            this.BackColor = Color.Transparent;
        }


        /// <summary>
        /// Leaves _presenter null, so reading or setting Model on such an instance dereferences
        /// null.
        /// </summary>
        public ControlShapePolyLine()
        {            
            this.BackColor = Color.Transparent;
        }
        public override string Type
        {
            get
            {
                return ParameterTypes.PolyLine.ToString();
            }
        }
        protected override System.Drawing.Drawing2D.GraphicsPath GeneratePath()
        {
            // preP is the entry before the current one, and prepreP is the entry before that. Both
            // start null, so the first point draws nothing. For [A, B, null, C, null], the loop
            // adds line AB, starts a new figure, then adds a stub at C and starts another figure.
            PointF? preP = null, prepreP = null;
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            for (int i = 0; i < PointList.Count; i++)
            {
                PointF? curP = PointList[i];
                if (curP != null)
                {
                    // Joins the previous point to this one. The first point after the start or
                    // after a null has no predecessor and adds nothing.
                    if (preP != null)
                    {
                        gp.AddLine(preP.Value.X, preP.Value.Y, curP.Value.X, curP.Value.Y);
                    }
                }
                else  //curP is null, preP must NOT BE null, or else sequential nulls may occur!
                {
                    if (preP != null)
                    {
                        // A run of exactly one point gets a stub. For vertex (5, 5), it runs from
                        // (5, 4.5) to (5, 5.5). A single point at the very end of the list, with
                        // no null after it, gets no stub.
                        if ((prepreP == null)) //just 1 vertex in the polygon so far -- pretend the line extends a little beyond the single vertex
                        {
                            gp.AddLine(preP.Value.X, preP.Value.Y - 0.5f, preP.Value.X, preP.Value.Y + 0.5f);
                        }
                        // This is reached only when the preceding entry was a point, so
                        // consecutive nulls do not start extra empty figures.
                        gp.StartFigure(); //start new series of lines
                    }
                }
                // After a null, preP becomes null, so the next point begins a fresh run.
                prepreP = preP;
                preP = curP;
            }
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
                _presenter.Model = value as ElementShapePolyLine;
            }
        }
        #region IViewControl members
        public string Value
        {
            get
            {
                // Returns the stored string as is, without deriving it from PointList.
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
