using System;

namespace LORVINOR.Foundation.Localization
{
	/// <summary>
	/// LanguageChangedEventArgs class
	/// </summary>
	public class LanguageChangedEventArgs : EventArgs
	{
		/// <summary>
		/// LanguageId
		/// </summary>
		private string languageId = "";

		/// <summary>
		/// Public constructor
		/// </summary>
		public LanguageChangedEventArgs()
		{
			this.languageId = String.Empty;
			
		}

		/// <summary>
		/// Public constructor
		/// </summary>
		/// <param name="languageId">the language id</param>
		public LanguageChangedEventArgs(string languageId)
		{
			// The id is stored as given, so a null passed here is returned as null by LanguageId.
			this.languageId = languageId;
		}

		/// <summary>
		/// Returns the language id
		/// </summary>
		public string LanguageId
		{
			get
			{
				// Never null when built with the parameterless constructor, which yields an empty
				// string.
				return this.languageId;
			}
		}
	}
}
