/*
 * Fixed RGB colours for the user interface; pfLightGray is the background of FormShowControlCode
 * and FormMessage.
 */
using System.Drawing;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// The colours of the user interface
    /// </summary>
    public static class DefaultColors
    {
        public static readonly Color pfDarkGray = Color.FromArgb(96, 96, 96);
        public static readonly Color pfMiddleGray = Color.FromArgb(160, 160, 160);
        public static readonly Color pfLightGray = Color.FromArgb(208, 215, 223);
        public static readonly Color pfLightGreen = Color.FromArgb(122, 200, 60);
        public static readonly Color pfDarkGreen = Color.FromArgb(40, 120, 40);
    }
}
