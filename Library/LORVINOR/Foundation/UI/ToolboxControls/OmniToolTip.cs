using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Tool tip whose texts are translation keys: SetToolTip shows the translation of the key.
    /// </summary>
    public class OmniToolTip : ToolTip
    {
        /// <summary>
        /// Shows the translation of the key as the control's tool tip.
        /// </summary>
        /// <param name="control">the control</param>
        /// <param name="key">translation key</param>
        public new void SetToolTip(Control control, string key)
        {
            base.SetToolTip(control, Language.getTranslation(key));
        }
    }
}
