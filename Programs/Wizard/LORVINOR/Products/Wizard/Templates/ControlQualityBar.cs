using LORVINOR.Foundation.Controls.Xml;
using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Products.Wizard.Templates
{
    /// <summary>
    /// Quality bar of the wizard pages: built by the designer without an element, bound later by
    /// its Tag to the sensor's bar element, or set by the page's code through Value.
    /// </summary>
    public class ControlQualityBar : ControlBar
    {
        /// <summary>
        /// Creates the bar on an empty bar element, which stands in until the sensor's element is
        /// set as Model.
        /// </summary>
        public ControlQualityBar()
            : base(new ElementBar())
        {
        }

        /// <summary>
        /// The control's name, not shown: the label beside the bar on the page names it.
        /// </summary>
        public override string Name
        {
            get { return ((System.Windows.Forms.Control)this).Name; }
            set { ((System.Windows.Forms.Control)this).Name = value; }
        }
    }
}
