using System.Drawing;
using System.Windows.Forms;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Tab control used as a stack of panels: the tab headers are hidden and the page's code
    /// shows a panel by SelectedIndex.
    /// </summary>
    public class TabcontrolAsPanelOrganisator : TabControl
    {
        /// <summary>
        /// Creates the control with headers of no size.
        /// </summary>
        public TabcontrolAsPanelOrganisator()
        {
            Appearance = TabAppearance.FlatButtons;
            ItemSize = new Size(0, 1);
            SizeMode = TabSizeMode.Fixed;
        }
    }
}
