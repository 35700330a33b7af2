using System.Collections.Generic;

namespace Sh.UnityUI
{
	/// <summary>
	/// What an ability's description is made of: its text (the ability's description LID, or a
	/// custom LID with its arguments) and the values that replace its "{name}" placeholders.
	/// </summary>
	public class AbilityDescriptionReplacementsInfo
	{
		private readonly Dictionary<string, string> _replacements = new Dictionary<string, string>();

		public AbilityDescriptionReplacementsInfo(string descriptionLid)
		{
			DescriptionLid = descriptionLid;
		}

		public string DescriptionLid { get; private set; }

		public object[] DescriptionArgs { get; private set; }

		public IDictionary<string, string> Replacements
		{
			get { return _replacements; }
		}

		/// <summary>
		/// A later value for the same placeholder replaces the earlier one.
		/// </summary>
		public void Add(string placeholder, string value)
		{
			_replacements[placeholder] = value;
		}

		/// <summary>
		/// The description takes the custom LID's text, formatted with the arguments.
		/// </summary>
		public void ApplyCustomLid(string lid, params object[] args)
		{
			DescriptionLid = lid;
			DescriptionArgs = args;
		}

		public string Build()
		{
			string text = DescriptionArgs != null && DescriptionArgs.Length > 0
				? Localization.Get(DescriptionLid, DescriptionArgs)
				: Localization.Get(DescriptionLid);
			foreach (var replacement in _replacements)
			{
				text = text.Replace(replacement.Key, replacement.Value);
			}
			return text;
		}
	}
}
