namespace LORVINOR.Foundation.Localization
{
	/// <summary>
	/// Handler of Language.languageChangedEvent
	/// </summary>
	/// <param name="e">the new language id</param>
	public delegate void LanguageChangedEventHandler(LanguageChangedEventArgs e);
}
