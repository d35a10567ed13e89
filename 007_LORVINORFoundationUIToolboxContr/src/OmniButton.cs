using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using LORVINOR.Foundation.UI.ToolboxControls.enumType;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Button that shows the translation of its DefaultText, in one of the XPStyle looks
    /// </summary>
    public class OmniButton : Button
    {
        private readonly DefaultTextTranslation _translation = new DefaultTextTranslation();
        private XPStyle _btnStyle = XPStyle.Default;

        public OmniButton()
        {
            _translation.Attach(this, delegate { Text = Text; });
        }

        /// <summary>
        /// Translation key of the text; null shows Text as given
        /// </summary>
        [DefaultValue(null)]
        public string DefaultText
        {
            get { return _translation.Key; }
            set { _translation.SetKey(value); }
        }

        /// <summary>
        /// The translation of DefaultText while it is set
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = _translation.Show(value); }
        }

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

        /// <summary>
        /// Help text of the button
        /// </summary>
        [DefaultValue(null)]
        public string HelpText { get; set; }

        /// <summary>
        /// Marks the button that cancels its form
        /// </summary>
        [DefaultValue(false)]
        public bool IsCancelButton { get; set; }

        /// <summary>
        /// Value the button carries for its owner
        /// </summary>
        [DefaultValue(null)]
        public string Value { get; set; }
    }
}
