using LORVINOR.Foundation.Protocol.Xml;

namespace LORVINOR.Foundation.Controls.Xml
{
    /// <summary>
    /// Spinbox of the wizard pages: built by the designer without an element and bound later by
    /// its Tag to the sensor's element (WPBaseXML.updateControls sets Model).
    /// </summary>
    public class ControlSpinboxWizard : ControlSpinbox
    {
        /// <summary>
        /// Creates the spinbox on an empty slider element, which stands in until the sensor's
        /// element is set as Model.
        /// </summary>
        public ControlSpinboxWizard()
            : base(new ElementSlider())
        {
        }
    }
}
