using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Context menu of the Omni controls
    /// </summary>
    public class OmniContextMenuStrip : ContextMenuStrip
    {
    }
}
