using System;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Combo box whose drop-down can be widened to its longest item
    /// </summary>
    public class OmniComboBox : ComboBox
    {
        /// <summary>
        /// Widens the drop-down list so that the longest item fits
        /// </summary>
        public void ResizeBox()
        {
            int width = Width;
            foreach (object item in Items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(GetItemText(item), Font).Width + SystemInformation.VerticalScrollBarWidth);
            }
            DropDownWidth = width;
        }
    }
}
