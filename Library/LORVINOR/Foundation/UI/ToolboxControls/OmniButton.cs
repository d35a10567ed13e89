using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using LORVINOR.Foundation.UI.ToolboxControls.enumType;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Button that shows the translation of its DefaultText, in one of the XPStyle looks
    /// </summary>
    public class OmniButton : XPStyleButton
    {
        private readonly DefaultTextTranslation _translation = new DefaultTextTranslation();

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
