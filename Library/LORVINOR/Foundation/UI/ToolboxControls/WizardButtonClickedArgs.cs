using System;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Handler of the WizardButtonClickedEvent of a page or of the wizard
    /// </summary>
    public delegate void WizardButtonClickedHandler(object sender, WizardButtonClickedArgs e);

    /// <summary>
    /// A button on a wizard page was clicked; the host acts on it by page index and by the
    /// button's Name, Tag or Text
    /// </summary>
    public class WizardButtonClickedArgs : EventArgs
    {
        /// <summary>
        /// The page's index and the button clicked on it
        /// </summary>
        public WizardButtonClickedArgs(int pageIndex, Button clickedButton)
        {
            PageIndex = pageIndex;
            ClickedButton = clickedButton;
        }

        /// <summary>index of the page</summary>
        public int PageIndex { get; private set; }

        /// <summary>the button clicked</summary>
        public Button ClickedButton { get; private set; }
    }
}
