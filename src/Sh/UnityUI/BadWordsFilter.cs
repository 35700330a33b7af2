using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Sh.UnityUI
{
	/// <summary>
	/// Masks the words of the bad words list (localization/badWords.bytes, preloaded at start: one
	/// word a line) in what the player types: each letter of a match becomes '*'.
	/// </summary>
	public static class BadWordsFilter
	{
		public const string FileName = "localization/badWords.bytes";

		private static Regex _regex;
		private static bool _loaded;

		public static string ReplaceBadWords(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			Regex regex = GetRegex();
			return regex == null ? text : regex.Replace(text, match => new string('*', match.Length));
		}

		private static Regex GetRegex()
		{
			if (_loaded)
				return _regex;
			_loaded = true;
			string data = Main.Instance != null ? Main.Instance.ResourcesManager.GetLocal<string>(FileName) : null;
			if (string.IsNullOrEmpty(data))
				return null;
			var words = new List<string>();
			foreach (string line in data.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string word = line.Trim();
				if (word.Length > 0)
					words.Add(Regex.Escape(word));
			}
			if (words.Count > 0)
				_regex = new Regex(string.Join("|", words), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
			return _regex;
		}
	}
}
