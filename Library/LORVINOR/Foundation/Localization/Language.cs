using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using LORVINOR.Foundation.Localization;



namespace LORVINOR.Foundation.Localization
{

    /// <summary>
    /// Language class that can be used to translate strings 
    /// and change the current language of the framework
    /// or the complete application
    /// </summary>
  
	public class Language
	{
		/// <summary>
		/// Defines the possible languages
		/// </summary>
		public enum Languages
		{
			GERMAN, ENGLISH, SPANISH, JAPANESE, KOREAN, CHINESE
		}
        
		
        
		/// <summary>
		/// Constructor
		/// </summary>
		public Language()
		{
            
		}
		
		/// <summary>
		/// Update the thread just if 
		/// the languages are different
		/// </summary>
		public static void updateThreadLanguage()
		{
			// Changing the UI culture only on a mismatch avoids creating a new CultureInfo on
			// every call; the id is compared by culture name, e.g. "en" against "en".
			if (CurrentThreadLanguage != _currentLanguageId)
				CurrentThreadLanguage = _currentLanguageId;
		}
		
        #region Language Support
        /// <summary>
		/// Returns the respective language name
		/// </summary>
		/// <param name="language">the language</param>
		/// <returns>the culture name, or an empty string if not available</returns>
		public static string getLanguageName( Language.Languages language )
		{
			// Only neutral cultures with a satellite resource set are candidates, so a language
			// without shipped strings yields an empty string rather than a name.
			foreach( CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures) )
			{
				if (culture.Name != String.Empty)
				{
					// Passing false for tryParents keeps a culture from matching through the
					// invariant fallback resources.
					if ( Language.pfResourceManager.GetResourceSet(culture, true, false ) != null )
					{
						switch (language)
						{
							case Language.Languages.CHINESE:
                                // Chinese is matched by the neutral name "zh-CHS", which must
                                // agree with the name used when the culture is set below.
                                if (culture.Name == "zh-CHS")
                                    return culture.Name;
                                break;
							case Language.Languages.ENGLISH:
								if ( culture.Name == "en")
									return culture.Name;
								break;
							case Language.Languages.GERMAN:
								if (culture.Name == "de")
									return culture.Name;
								break;
							case Language.Languages.JAPANESE:
								if (culture.Name == "ja")
									return culture.Name;
								break;
							case Language.Languages.KOREAN:
								if (culture.Name == "ko")
									return culture.Name;
								break;
							case Language.Languages.SPANISH:
								if (culture.Name == "es")
									return culture.Name;
								break;
						}
					}
				}
			}
			// Reached when the requested language has no resource set; callers must handle the
			// empty result.
			return String.Empty;
		}
        /// <summary>
        /// Returns the respective language display name
        /// </summary>
        /// <param name="language">the language</param>
        /// <returns>the display name, or an empty string if not available</returns>
        public static string getDisplayName(Language.Languages language)
        {
            // Same filtering as getLanguageName, but returns the localized display name of the
            // matching culture.
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (culture.Name != String.Empty)
                {
                    if (Language.pfResourceManager.GetResourceSet(culture, true, false) != null)
                    {
                        switch (language)
                        {
                            case Language.Languages.ENGLISH:
                                if (culture.Name == "en")
                                    return culture.DisplayName;
                                break;
                            case Language.Languages.GERMAN:
                                if (culture.Name == "de")
                                    return culture.DisplayName;
                                break;
                            case Language.Languages.CHINESE:
                                if (culture.Name == "zh-CHS")
                                    return culture.DisplayName;
                                break;
                            case Language.Languages.JAPANESE:
                                if (culture.Name == "ja")
                                    return culture.DisplayName;
                                break;
                            case Language.Languages.KOREAN:
                                if (culture.Name == "ko")
                                    return culture.DisplayName;
                                break;
                            case Language.Languages.SPANISH:
                                if (culture.Name == "es")
                                    return culture.DisplayName;
                                break;
                        }
                    }
                }
            }
            // Empty when the language has no resource set in this assembly.
            return String.Empty;
        }

        
        
		/// <summary>
		/// Gets or sets the UI language of the current thread
		/// </summary>
		public static string CurrentThreadLanguage
		{
			get
			{
			 return System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
			}
			set
			{
                try
                {
                    // "System" maps the installed system UI culture onto a supported language: English for
                    // en-US or en-EN, Chinese for any zh culture, German otherwise.
                    if (value == "System")
                    {
                        if (System.Globalization.CultureInfo.InstalledUICulture.Name == "en-US" || System.Globalization.CultureInfo.InstalledUICulture.Name == "en-EN")
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                        else if (System.Globalization.CultureInfo.InstalledUICulture.Name.StartsWith("zh"))
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHS");
                        else
                            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                    }

                    else
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(value);
                }
                catch
                {
                    // Reached when the name is not a valid culture, e.g. "xx-YY"; the same mapping
                    // as for "System" is applied so the thread always ends with a valid culture.
                    if (System.Globalization.CultureInfo.CurrentUICulture.Name == "en-US" || System.Globalization.CultureInfo.CurrentUICulture.Name == "en-EN")
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    else if (System.Globalization.CultureInfo.CurrentUICulture.Name.StartsWith("zh"))
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHS");
                    else
                        System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                }
				// The stored id is the resulting culture name, not the requested value, so
				// "System" on an en-US machine stores "en".
				_currentLanguageId = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
			}
		}
		
        
        
        #endregion

		
		
		/// <summary>
		/// Languageresource manager to retrieve the localized strings
		/// </summary>
		public static readonly ResourceManager pfResourceManager = new ResourceManager("LORVINOR.Foundation.Localization.languageStrings", Assembly.GetExecutingAssembly());


		/// <summary>
		/// LanguageChanged events handler
		/// </summary>
		public static event LanguageChangedEventHandler languageChangedEvent;

		/// <summary>
		/// Translate a given string
		/// </summary>
		/// <param name="text">the string to translate to the active application language</param>
		/// <returns>the translation, or the given string if none exists</returns>
		public static string getTranslation(string text)
		{
            if (text != null)
            {
                // Lookup uses the current thread's UI culture and falls back through parent
                // cultures to the neutral resources.
                string retVal = pfResourceManager.GetString(text);
                // An empty translation counts as missing, so the key text itself is shown instead.
                if (retVal != null && retVal != string.Empty)
                {
                    return retVal;
                }
            }
			// Returns null when text is null.
			return text;
		}

		/// <summary>
		/// Translate a given string with no default string return
		/// </summary>
		/// <param name="text">the string to translate to the active application language</param>
		/// <returns>the translation, or an empty string if none exists</returns>
		public static string getSpecialTranslation(string text)
		{
            if (text != null)
            {
                string retVal = pfResourceManager.GetString(text);
                // Unlike getTranslation, an empty translation is returned as is.
                if (retVal != null)
                {
                    return retVal;
                }
            }
			// Empty for a null key or a key with no entry in any culture.
			return String.Empty;
		}

		/// <summary>
		/// Changes the internal language
		/// </summary>
		/// <param name="languageId">the languageId</param>
		public static void changeLanguage(string languageId)
		{
			// set the current language id
			_currentLanguageId = languageId;
			
			// notify all listeners
			if (languageChangedEvent != null)
			{
				// Only the stored id changes here; the thread culture is updated later by
				// updateThreadLanguage.
				LanguageChangedEventArgs args = new LanguageChangedEventArgs(languageId);
				languageChangedEvent(args);
			}
		}
		
        
        /// <summary>
        /// Returns the selected language
        /// </summary>
        public static Languages SelectedLanguage
		{
			get
			{
				// Only Chinese and German are detected; every other culture, including ja, ko and
				// es, reports ENGLISH.
				if ( System.Globalization.CultureInfo.CurrentUICulture.Name.StartsWith("zh") )
					return Languages.CHINESE;
				else if ( System.Globalization.CultureInfo.CurrentUICulture.Name.StartsWith("de") )
					return Languages.GERMAN;
				else 
					return Languages.ENGLISH;
			}
		}

		#region Private Members
		/// <summary>
		/// Language id 
		/// </summary>
        // initial language is english
		private static string _currentLanguageId = "en";
		#endregion

	}
}
