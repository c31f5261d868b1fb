using TelnoZo.GSMCommander.Settings;

namespace TelnoZo.GSMCommander.Localization
{
	/// <summary>
	/// Localized text object
	/// </summary>
	public class LocalizedText
	{
		/// <summary>
		/// Translated text strings, indexed by language
		/// </summary>
		private string[] szString;

		/// <summary>
		/// Construct a localized text object instance
		/// </summary>
		/// <param name="szInput">Possible translated strings</param>
		public LocalizedText(string[] szInput)
		{
			// The array is kept as given and indexed by the ActiveLanguage setting, which is read
			// on every conversion. A language index past the end gives "<<translation error>>"
			// instead of throwing.
			szString = szInput;
		}

		/// <summary>
		/// Implicit operator, converts localized text to string in the current language
		/// </summary>
		/// <param name="lText">Localized text object</param>
		/// <returns>Translated string in the active language</returns>
		public static implicit operator string(LocalizedText lText)
		{
			// Check if the string is translated
			if (lText.szString.Length-1 >= Configuration.GetInt(GSMConfigurationItems.App.ActiveLanguage))
			{
				// Return the translated string
				return lText.szString[Configuration.GetInt(GSMConfigurationItems.App.ActiveLanguage)];
			}
			else
			{
				// Return a constant
				return "<<translation error>>";
			}
		}

		/// <summary>
		/// Translated string in the active language, so the text shows where an object is expected
		/// </summary>
		public override string ToString()
		{
			return this;
		}
	}
}
