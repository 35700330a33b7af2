/*
 * Filters the characters typed into an InputField on the same GameObject. Awake routes each added
 * character through ValidateChar, which returns it unchanged to keep it or '\0' to drop it. A
 * character is rejected when its Unicode category is OtherSymbol, Surrogate or OtherNotAssigned,
 * or when it matches a fixed list of values and inclusive ranges.
 */
namespace Sh.UI.Helpers
{
	using System.Globalization;

	using UnityEngine;
	using UnityEngine.UI;

	public class InputTextValidator : MonoBehaviour
	{
		protected void Awake()
		{
			// Needs an InputField on this object; without one, GetComponent returns null and the
			// subscription below throws.
			InputField inputField = this.GetComponent<InputField>();
			inputField.onValidateInput += (input, charIndex, addedChar) =>
			{
				return this.ValidateChar(addedChar);
			};
		}

		private char ValidateChar(char addedChar)
		{
			bool toAllow = true;
			UnicodeCategory unicodeCategory = char.GetUnicodeCategory(addedChar);
			#region #EMOJI
			// Characters beyond the Basic Multilingual Plane reach this check as UTF-16 surrogate
			// halves, and each half is rejected, so any character that needs a surrogate pair is
			// blocked.
			if (unicodeCategory == UnicodeCategory.OtherSymbol || unicodeCategory == UnicodeCategory.Surrogate || unicodeCategory == UnicodeCategory.OtherNotAssigned)
			{
				toAllow = false;
			}
			else if (addedChar == 169 || addedChar == 174 ||
					addedChar == 8252 || addedChar == 8265 || addedChar == 8482 ||
					addedChar == 8505 || InRange(addedChar, '↔', '↙') ||
					InRange(addedChar, '↩', '↪') ||
					InRange(addedChar, '⌚', '⌛') ||
					InRange(addedChar, '⏩', '⏳') ||
					InRange(addedChar, '⏸', '⏺') ||
					addedChar == 9000 ||
					addedChar == 9167 || InRange(addedChar, '▪', '▫') ||
					InRange(addedChar, '◻', '◾') ||
					addedChar == 9654 || addedChar == 9664 ||
					InRange(addedChar, '☀', '☄') ||
					InRange(addedChar, '☔', '☕') ||
					InRange(addedChar, '☢', '☣') ||
					InRange(addedChar, '☮', '☯') ||
					InRange(addedChar, '☸', '☺') ||
					InRange(addedChar, '♈', '♓') ||
					InRange(addedChar, '♥', '♦') ||
					InRange(addedChar, '⚒', '⚔') ||
					InRange(addedChar, '⚖', '⚗') ||
					InRange(addedChar, '⚛', '⚜') ||
					InRange(addedChar, '⚠', '⚡') ||
					InRange(addedChar, '⚪', '⚫') ||
					InRange(addedChar, '⚰', '⚱') ||
					InRange(addedChar, '⚽', '⚾') ||
					InRange(addedChar, '⛄', '⛅') ||
					InRange(addedChar, '⛎', '⛏') ||
					InRange(addedChar, '⛓', '⛔') ||
					InRange(addedChar, '⛓', '⛔') ||
					InRange(addedChar, '⛩', '⛪') ||
					InRange(addedChar, '⛰', '⛵') ||
					InRange(addedChar, '⛷', '⛺') ||
					addedChar == 9742 || addedChar == 9745 ||
					addedChar == 9752 || addedChar == 9757 ||
					addedChar == 9760 || addedChar == 9766 ||
					addedChar == 9770 || addedChar == 9824 ||
					addedChar == 9827 || addedChar == 9832 ||
					addedChar == 9851 || addedChar == 9855 ||
					addedChar == 9881 || addedChar == 9928 ||
					addedChar == 9937 || addedChar == 9981 ||
					InRange(addedChar, '✈', '✍') ||
					InRange(addedChar, '✳', '✴') ||
					InRange(addedChar, '❓', '❕') ||
					InRange(addedChar, '❣', '❤') ||
					InRange(addedChar, '➕', '➗') ||
					addedChar == 9986 || addedChar == 9989 ||
					addedChar == 9999 || addedChar == 10002 ||
					addedChar == 10004 || addedChar == 10006 ||
					addedChar == 10013 || addedChar == 10017 ||
					addedChar == 10024 || addedChar == 10052 ||
					addedChar == 10055 || addedChar == 10060 ||
					addedChar == 10062 || addedChar == 10071 ||
					addedChar == 10145 || addedChar == 10160 ||
					addedChar == 10175 || addedChar == 12336 ||
					addedChar == 12349 || addedChar == 12951 ||
					addedChar == 12953 || InRange(addedChar, '⤴', '⤵') ||
					InRange(addedChar, '⬅', '⬇') ||
					InRange(addedChar, '⬛', '⬜') ||
					addedChar == 11088 ||
					addedChar == 11093)
			{
				// This list is checked only for characters whose category passed the first test; a
				// listed value, or any value inside an InRange pair, is rejected.
				toAllow = false;
			}
			#endregion

			// InputField drops a character when the validator returns '\0'.
			return toAllow ? addedChar : '\0';
		}

		/// <summary>
		/// Both bounds are inclusive, and the comparison uses UTF-16 code unit values.
		/// </summary>
		private bool InRange(char check, char min, char max)
		{
			return check >= min && check <= max;
		}
	}
}
