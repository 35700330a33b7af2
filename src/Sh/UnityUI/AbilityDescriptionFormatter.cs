using System;
using System.Globalization;

namespace Sh.UnityUI
{
	/// <summary>
	/// How numbers look in ability and modifier descriptions.
	/// </summary>
	public static class AbilityDescriptionFormatter
	{
		public static string FormatInt(double value)
		{
			return StringUtils.FormatInt((long)Math.Round(value));
		}

		/// <summary>
		/// At most two decimals, trailing zeros dropped: 1.50 gives "1.5".
		/// </summary>
		public static string FormatFloat(double value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A fraction as a percentage: 0.25 gives "25%".
		/// </summary>
		public static string FormatPercent(double value)
		{
			return FormatFloat(value * 100) + "%";
		}

		/// <summary>
		/// Rich text in the colour ("#RRGGBB" or a colour name); no colour leaves the text as it is.
		/// </summary>
		public static string Colorize(string text, string color)
		{
			return string.IsNullOrEmpty(color) ? text : "<color=" + color + ">" + text + "</color>";
		}
	}
}
