/*
 * Checks that translations follow the thread's language and fall back to the key. Language holds
 * static state, so each test restores what it changes, either the thread's UI culture or the
 * language. The first test checks lookups by key. The second checks language names and the
 * languageChangedEvent. The third checks that an OmniButton replaces its Text with the translation
 * of its DefaultText and follows a later language switch.
 */
using System.Globalization;
using System.Threading;
using LORVINOR.Foundation.Localization;
using LORVINOR.Foundation.UI.ToolboxControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORVINOR.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void Translation_follows_the_thread_language_and_falls_back_to_the_key()
        {
            // The UI culture is saved first and put back in finally, so the language set here does
            // not carry into later tests on this thread.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Language.CurrentThreadLanguage = "en";
                Assert.Equal("Cancel", Language.getTranslation("abbrechen"));
                Language.CurrentThreadLanguage = "de";
                Assert.Equal("Abbrechen", Language.getTranslation("abbrechen"));
                // An unknown key comes back unchanged from getTranslation, while
                // getSpecialTranslation gives an empty string for it and a null key gives null.
                Assert.Equal("kein_solcher_schluessel", Language.getTranslation("kein_solcher_schluessel"));
                Assert.Equal("", Language.getSpecialTranslation("kein_solcher_schluessel"));
                Assert.Null(Language.getTranslation(null));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void The_shipped_languages_are_offered_and_a_switch_is_announced()
        {
            Assert.Equal("de", Language.getLanguageName(Language.Languages.GERMAN));
            Assert.Equal("en", Language.getLanguageName(Language.Languages.ENGLISH));
            // KOREAN is expected to have no language name.
            Assert.Equal("", Language.getLanguageName(Language.Languages.KOREAN));

            string announced = null;
            LanguageChangedEventHandler handler = e => announced = e.LanguageId;
            Language.languageChangedEvent += handler;
            try
            {
                Language.changeLanguage("de");
            }
            finally
            {
                // The handler is removed before the switch back to "en", so announced still holds
                // "de" when it is checked after the finally block.
                Language.languageChangedEvent -= handler;
                Language.changeLanguage("en");
            }
            Assert.Equal("de", announced);
        }

        [Fact]
        public void An_omni_control_shows_the_translation_of_its_DefaultText_and_follows_a_language_change()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Language.CurrentThreadLanguage = "en";
                using (OmniButton button = new OmniButton())
                {
                    button.DefaultText = "abbrechen";
                    // the designer sets its own text after the key
                    button.Text = "Abbrechen";
                    // Although Text was set after DefaultText, the button is expected to show the
                    // English translation of the key rather than the text it was given.
                    Assert.Equal("Cancel", button.Text);

                    Language.CurrentThreadLanguage = "de";
                    Language.changeLanguage("de");
                    Assert.Equal("Abbrechen", button.Text);

                    // With DefaultText cleared, a text set afterwards must stay exactly as given.
                    button.DefaultText = null;
                    button.Text = "frei";
                    Assert.Equal("frei", button.Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                Language.changeLanguage("en");
            }
        }
    }
}
