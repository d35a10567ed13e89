using LORVINOR.Foundation.Controls.Xml;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Textbox bound by its Tag to an element that only the page's code writes: the user cannot
    /// type into it, the page sets Value and sends it with UpdateValue.
    /// </summary>
    public class ControlWeakTextBox : ControlTextboxWizard
    {
        /// <summary>
        /// Creates the textbox with a read-only value field.
        /// </summary>
        public ControlWeakTextBox()
        {
            ValueBox.ReadOnly = true;
        }
    }
}
