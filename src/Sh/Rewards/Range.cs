/*
 * Integer amount range used for chest reward totals, with componentwise addition and subtraction;
 * (0,0) doubles as the empty marker that ChestContentInfoDialogLogic checks and removes.
 */
using System;

namespace Sh.Rewards
{
    public struct Range
    {
        public readonly int From;
        public readonly int To;
        
        public Range(int from, int to)
        {
            From = from;
            To = to;
        }
        
        public Range(Settings.IntRange intRange) : this(intRange.Min, intRange.Max)
        {
        }
        
        /// <summary>
        /// Single-value range, e.g. Range(5) is [5, 5].
        /// </summary>
        public Range(int duration) : this(duration, duration)
        {
        }
        
        public static Range operator +(Range c1, Range c2)
        {
            return new Range(c1.From + c2.From, c1.To + c2.To);
        }

        public static Range operator -(Range c1, Range c2)
        {
            return new Range(c1.From - c2.From, c1.To - c2.To);
        }

        public bool Empty()
        {
            // A genuine amount range of 0 to 0 also reads as empty.
            return From == 0 && To == 0;
        }
        
        public override string ToString()
        {
            return Empty() ? "[Empty]" : $"[{From}, {To}]";
        }
        
        public Range Modify(Func<int, int> modifier)
        {
            return new Range(modifier(From), modifier(To));
        }
        
        public bool IsSingleValue()
        {
            return From == To;
        }

        /// <summary>
        /// Shows one number when From equals To, else From-To, e.g. [2, 7] as 2-7.
        /// </summary>
        public string ToDisplayString()
        {
            return IsSingleValue() ? StringUtils.FormatInt(From) : StringUtils.FormatInt(From) + "-" + StringUtils.FormatInt(To);
        }
    }
}
