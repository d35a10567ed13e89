using System.ComponentModel;
using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Link label that shows the translation of its DefaultText
    /// </summary>
    public class OmniLinkLabel : LinkLabel
    {
        private readonly DefaultTextTranslation _translation = new DefaultTextTranslation();

        public OmniLinkLabel()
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
    }
}
