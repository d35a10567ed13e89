using System;
using System.ComponentModel;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Foundation.UI.ToolboxControls
{
    /// <summary>
    /// Keeps the text of an Omni control the translation of its DefaultText key: while a key is
    /// set, every text the control is given is replaced by Language.getTranslation(key), and the
    /// text is set again on each Language.languageChangedEvent.
    /// </summary>
    internal sealed class DefaultTextTranslation
    {
        private Action _refresh;

        /// <summary>
        /// The translation key, or null to show the text as given
        /// </summary>
        public string Key { get; private set; }

        /// <summary>
        /// Follows the language changes until the owner is disposed
        /// </summary>
        /// <param name="owner">the control</param>
        /// <param name="refresh">sets the control's text again</param>
        public void Attach(Component owner, Action refresh)
        {
            _refresh = refresh;
            Language.languageChangedEvent += new LanguageChangedEventHandler(Language_languageChangedEvent);
            owner.Disposed += delegate { Language.languageChangedEvent -= new LanguageChangedEventHandler(Language_languageChangedEvent); };
        }

        /// <summary>
        /// Sets the key and shows its translation
        /// </summary>
        public void SetKey(string key)
        {
            Key = key;
            if (_refresh != null)
                _refresh();
        }

        /// <summary>
        /// Returns the text the control shows instead of the given one
        /// </summary>
        public string Show(string text)
        {
            return Key != null ? Language.getTranslation(Key) : text;
        }

        private void Language_languageChangedEvent(LanguageChangedEventArgs e)
        {
            if (Key != null)
                _refresh();
        }
    }
}
