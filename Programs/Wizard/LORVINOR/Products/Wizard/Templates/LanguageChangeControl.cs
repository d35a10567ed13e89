using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LORVINOR.Foundation.Localization;

namespace LORVINOR.Products.Wizard.Templates
{
    /// <summary>
    /// Language switch in the wizard's title band: a list of the languages with texts; choosing
    /// one sets the UI culture and tells everyone through Language.changeLanguage.
    /// </summary>
    public class LanguageChangeControl : UserControl
    {
        private ComboBox comboBoxLanguage;

        /// <summary>
        /// Creates the switch with the languages that have texts.
        /// </summary>
        public LanguageChangeControl()
        {
            comboBoxLanguage = new ComboBox();
            comboBoxLanguage.Dock = DockStyle.Fill;
            comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (Language.Languages language in Enum.GetValues(typeof(Language.Languages)))
            {
                string name = Language.getLanguageName(language);
                if (name != string.Empty)
                    comboBoxLanguage.Items.Add(name);
            }
            comboBoxLanguage.SelectedItem = Language.getLanguageName(Language.SelectedLanguage);
            comboBoxLanguage.SelectionChangeCommitted += new EventHandler(comboBoxLanguage_SelectionChangeCommitted);
            Controls.Add(comboBoxLanguage);
        }

        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string language = (string)comboBoxLanguage.SelectedItem;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            Language.changeLanguage(language);
        }
    }
}
