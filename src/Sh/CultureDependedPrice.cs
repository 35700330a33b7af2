/*
 * Parses a localized price text into a float scaled by a multiplier, and keeps the text's digit
 * set, decimal separator and currency so it can print a price back in the same style. The
 * constructor cuts the span from the first to the last digit, and everything else becomes the
 * currency. It takes the local zero from the first digit, picks a decimal separator by its
 * position, maps the digits to 0–9 and parses with the invariant culture. ToString formats the
 * stored price with AsString, then shifts each ASCII digit onto the local digit set through
 * _zeroDigit.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Sh.Utils.Log;

namespace Sh
{
	public class CultureDependedPrice
	{
        /// <summary>
        /// Local zero character; output digits are built as this zero plus the digit value, so the
        /// local set must be contiguous.
        /// </summary>
        private readonly char _zeroDigit;
        private readonly char _decimalSeparator;
        private readonly string _currency;
        private readonly float _price;

        /// <summary>
        /// success is false when the pattern has no digits or the digits fail to parse; defaults
        /// stay '0', '.' and an empty currency.
        /// </summary>
        public CultureDependedPrice(string pattern, float multiplier, out bool success)
        {
            _zeroDigit = '0';
            _decimalSeparator = '.';
            _currency = string.Empty;
        
            var firstDigitIndex = GetFirstIndexOfDigit(pattern);
            if (firstDigitIndex == -1)
            {
                Logger.ErrorFormat("[CultureDependedPrice] No digits: {0}", pattern);
                success = false;
                return;
            }
            
            var lastDigitIndex = GetLastIndexOfDigit(pattern);
            var lenght = lastDigitIndex - firstDigitIndex + 1;
            if (lenght <= 0)
            {
                Logger.ErrorFormat("[CultureDependedPrice] No digits: {0}", pattern);
                success = false;
                return;
            }
            
            // The currency is everything outside the first-to-last digit span, e.g. "$1,299.99"
            // gives "$".
            _currency = pattern.Remove(firstDigitIndex, lastDigitIndex - firstDigitIndex + 1);
            var digitsAndSeparators = pattern.Substring(firstDigitIndex, lenght);
            
            if (digitsAndSeparators.Any(char.IsDigit))
            {
                var firstDigit = digitsAndSeparators.Where(char.IsDigit).First();
                var numericValue = (int) char.GetNumericValue(firstDigit);
                if (numericValue != 0)
                {
                    // Derives the zero of the local digit set from its first digit, e.g.
                    // Arabic-Indic '٣' minus 3 gives '٠'.
                    _zeroDigit = (char)(firstDigit - numericValue);
                }
            }

            // Distinct keeps the order of first appearance, so "1.299,50" gives '.', ',' and the
            // last one, ',', is tested as the decimal separator.
            var separators = digitsAndSeparators.Where(character => !char.IsDigit(character)).Distinct().ToList();
            // The last distinct non-digit counts as decimal only when it sits 2 or 3 characters
            // from the end, so "1,299" keeps '.' as default.
            var hasDecimalSeparator = separators.Count > 0 && IsDecimalSeparator(digitsAndSeparators, separators[separators.Count - 1]);
            if (hasDecimalSeparator)
            {
                _decimalSeparator = separators[separators.Count - 1];
            }
            else
            {
                Logger.WarningFormat("[CultureDependedPrice] No separators: {0}, use default ({1})", pattern, _decimalSeparator);
            }

            // Passing '\0' when no decimal separator was found makes every non-digit drop out as a
            // group separator, e.g. "1,299" becomes "1299".
            var priceString = ConvertNativeDigits(digitsAndSeparators, hasDecimalSeparator ? _decimalSeparator : '\0');
            float priceValue;
            // The invariant culture matches the '.' that ConvertNativeDigits writes for the
            // decimal separator.
            if (float.TryParse(priceString, NumberStyles.Float, CultureInfo.InvariantCulture, out priceValue))
            {
                _price = priceValue * multiplier;
                success = true;
            }
            else
            {
                Logger.ErrorFormat("[CultureDependedPrice] float.TryParse fail: {0} original string: {1}", priceString, pattern);
                success = false;
            }
        }

        public override string ToString()
        {
            return AsNativeString();
        }

        private string AsNativeString()
        {
            // Only digits are remapped, so the separator and the currency text come out as they
            // were parsed.
            var generalString = AsString(_price, _decimalSeparator, _currency);
            var nativeBuilder = new StringBuilder(generalString.Length);
            foreach (var character in generalString)
            {
                if (char.IsDigit(character))
                {
                    nativeBuilder.Append((char) (_zeroDigit + (int)char.GetNumericValue(character)));
                }
                else
                {
                    nativeBuilder.Append(character);
                }
            }
            return nativeBuilder.ToString();
        }
        
        /// <summary>
        /// The currency always follows a space, so an empty currency leaves a trailing space. For
        /// example, 12.3 with ',' gives intPart 12 and fractionalPart 30, which prints "12,30 ".
        /// </summary>
        private static string AsString(float price, char decimalSeparator, string currency)
        {
            // Fractions under 0.01 print as a whole number; fractions that round up to a full unit
            // print as the next whole number, e.g. 4.996 prints 5.
            if (price - (int)price < 0.01f)
            {
                return (int)price + string.Format(" {0}", currency);
            }

            var intPart = (int)price;
            // Rounds to cents, e.g. 12.345 gives 35 and prints "12.35 <currency>".
            var fractionalPart = (int) ((price - intPart) * 100f + 0.5f);
            if (fractionalPart >= 100)
            {
                return (intPart + 1) + string.Format(" {0}", currency);
            }
            var integerString = intPart.ToString();
            // Pads to two places, e.g. 5 cents prints "05" rather than "5".
            var fractionalString = fractionalPart < 10 ? "0" + fractionalPart : fractionalPart.ToString();

            return string.Format("{0}{1}{2} {3}", integerString, decimalSeparator, fractionalString, currency);
        }

        private static int GetFirstIndexOfDigit(string str)
        {
            // In .NET, \d matches any Unicode decimal digit, so local digit sets such as
            // Arabic-Indic are found too.
            var match = Regex.Match(str, @"\d");
            return match.Success ? match.Index : -1;
        }
        
        private static int GetLastIndexOfDigit(string str)
        {
            // RightToLeft makes the first match the last digit in the string.
            var match = Regex.Match(str, @"\d", RegexOptions.RightToLeft);
            return match.Success ? match.Index : -1;
        }
	    
	    /// <summary>
	    /// A separator counts as decimal when it is followed by one or two digits. Strings of 3
	    /// characters only check the second-to-last position, e.g. "1,5" is true, and shorter
	    /// strings are false. For "1,299" the ',' sits 4 from the end, so it is false.
	    /// </summary>
	    private static bool IsDecimalSeparator(string price, char separator)
	    {
		    var length = price.Length;
		    if (length > 3)
		    {
			    return price[length - 2] == separator || price[length - 3] == separator;
		    }
		    else if (length > 2)
		    {
			    return price[length - 2] == separator;
		    }
		    return false;
	    }

        /// <summary>
        /// Keeps digits and the decimal separator only, drops group separators, and maps local
        /// digits to 0–9, e.g. "1.299,50" with ',' gives "1299.50".
        /// </summary>
        private static string ConvertNativeDigits(string digitsAndSeparators, char decimalSeparator)
        {
            // The chosen decimal separator becomes '.', and every other non-digit is dropped.
            var convertedCharacters = digitsAndSeparators
                .Where(character => char.IsDigit(character) || character == decimalSeparator)
                .Select(character => char.IsDigit(character) ? character : '.');

            var convertedList = convertedCharacters.ToList();
            if (convertedList.Count == 0)
            {
                return string.Empty;
            }
            
            var decimalBuilder = new StringBuilder();
            foreach (var character in convertedList)
            {
                if (char.IsDigit(character))
                {
                    // GetNumericValue returns a whole-valued double, which appends as a single
                    // ASCII digit, e.g. '٣' appends "3".
                    decimalBuilder.Append(char.GetNumericValue(character));
                }
                else
                {
                    decimalBuilder.Append(character);
                }
            }

            return decimalBuilder.ToString();
        }
	}
}
