using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using LORVINOR.Foundation.UI.ToolboxControls.enumType;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Button in one of the XPStyle looks, with its outline and image offset; OmniButton adds the
    /// translated text (the configurator's InitializeComponent sets these through this type)
    /// </summary>
    public class XPStyleButton : Button
    {
        private XPStyle _btnStyle = XPStyle.Default;

        /// <summary>
        /// Outline of the button
        /// </summary>
        [DefaultValue(BtnShape.Standard)]
        public BtnShape BtnShape { get; set; }

        /// <summary>
        /// Look of the button: Default is the system button, the others are flat
        /// </summary>
        [DefaultValue(XPStyle.Default)]
        public XPStyle BtnStyle
        {
            get { return _btnStyle; }
            set
            {
                _btnStyle = value;
                FlatStyle = value == XPStyle.Default ? FlatStyle.Standard : FlatStyle.Flat;
                FlatAppearance.BorderSize = (value == XPStyle.None || value == XPStyle.CaptionClose) ? 0 : 1;
                if (value == XPStyle.FlatGreen)
                    BackColor = DefaultColors.pfLightGreen;
                else if (value == XPStyle.Silver)
                    BackColor = Color.Silver;
                else if (value == XPStyle.White || value == XPStyle.OmniStyle)
                    BackColor = Color.White;
            }
        }

        /// <summary>
        /// Offset of the image from its aligned place
        /// </summary>
        public Point AdjustImageLocation { get; set; }
    }
}
