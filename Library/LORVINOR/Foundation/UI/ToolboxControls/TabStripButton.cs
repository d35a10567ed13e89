using System.Windows.Forms;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Button of a tab or sub-tab in the strip of an OmniTabControl
    /// </summary>
    public class TabStripButton : ToolStripButton
    {
        private readonly DefaultTextTranslation _translation = new DefaultTextTranslation();

        public TabStripButton(string defaultText)
        {
            _translation.Attach(this, delegate { Text = Text; });
            _translation.SetKey(defaultText);
        }

        /// <summary>
        /// Translation key of the caption: the name of the tab
        /// </summary>
        public string DefaultText
        {
            get { return _translation.Key; }
        }

        /// <summary>
        /// The translation of DefaultText
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = _translation.Show(value); }
        }
    }
}
