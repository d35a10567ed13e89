using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// View of the sensor's parameter sets (multiprofile). The configurator only creates it and
    /// hands it to the TabControlFactory; what it shows is filled by its owner.
    /// </summary>
    public class MultiprofileViewControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiprofileViewControl"/> class.
        /// </summary>
        public MultiprofileViewControl()
        {
            this.Name = "MultiprofileViewControl";
        }
    }
}
