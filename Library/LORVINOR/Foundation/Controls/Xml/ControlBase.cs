using System;
using System.Drawing;
using System.Windows.Forms;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Base of the controls that show one element of the sensor's XML description. A control made
    /// by the factory counts as present (Hit) until the factory clears the flag before an update.
    /// </summary>
    public class ControlBase : UserControl, IViewControl
    {
        /// <summary>
        /// Shows the element's help on the control and its parts.
        /// </summary>
        protected ToolTip _toolTip = new ToolTip();

        private IElement _model = null;

        /// <summary>
        /// Gets or sets the element the control shows; the controls with a presenter hand it on.
        /// </summary>
        public virtual IElement Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Gets or sets the name shown to the user; Control.Name is not virtual, so this one hides
        /// it.
        /// </summary>
        public new virtual string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// Sets the help text shown as tooltip; an empty text keeps an earlier one.
        /// </summary>
        public virtual string Help
        {
            set
            {
                if (value != string.Empty)
                {
                    _toolTip.SetToolTip(this, value);
                }
            }
        }

        /// <summary>
        /// Sets the colour of the element, shown as the text colour.
        /// </summary>
        public virtual Color Color
        {
            set { this.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets the suffix of the value, or the kind of a result value.
        /// </summary>
        public virtual string ValueType { get; set; }

        /// <summary>
        /// Set while the element of the control is still present; a new control is present.
        /// </summary>
        public bool Hit { get; set; } = true;

        /// <summary>
        /// Sends the control's value to the element, as the user's edit does.
        /// </summary>
        public virtual void UpdateValue()
        {
        }
    }
}
