// Stand-in for the SmartLocalization add-on: the game's texts, one file a language of key=value
// lines in Localization/ beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SmartLocalization
{
	public class LanguageManager
	{
		public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

		internal static LanguageManager instance;
		Dictionary<string, string> texts = new Dictionary<string, string>();

		public static LanguageManager Instance => instance ??= new LanguageManager();

		public event ChangeLanguageEventHandler OnChangeLanguage;

		static string FileOf(string code) => Path.Combine(AppContext.BaseDirectory, "Localization", code + ".txt");

		/// <summary>The system's language where the game has texts for it, else empty.</summary>
		public string GetSupportedSystemLanguageCode()
		{
			var culture = CultureInfo.CurrentCulture;
			return new[] { culture.Name, culture.TwoLetterISOLanguageName }.FirstOrDefault(c => File.Exists(FileOf(c))) ?? "";
		}

		public void ChangeLanguage(string languageCode)
		{
			texts = File.ReadAllLines(FileOf(languageCode)).Select(l => l.Split('=', 2)).Where(p => p.Length == 2)
				.ToDictionary(p => p[0].Trim(), p => p[1].Trim());
			OnChangeLanguage?.Invoke(this);
		}

		public string GetTextValue(string key) => texts.TryGetValue(key, out var text) ? text : null;
	}
}
