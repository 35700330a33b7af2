/*
 * Double-precision versions of common float math helpers, plus a float-to-double conversion
 * through decimal that CeilToInt builds on.
 */
using System;

namespace Sh
{
    public static class MathUtils
    {
        public const double Deg2Rad = 0.01745329; // used replacement with double
        public const double Infinity = double.PositiveInfinity; // used replacement with double
        public const double TimeTolerance = 0.01;

        public static double Clamp(double value, double min, double max)
        {
            // min is tested first, so when min > max a value below min returns min and any other
            // value returns max: Clamp(5, 10, 0) gives 10. The int overload behaves the same.
            if (value < min)
            {
                value = min;
            }
            else
            {
                if (value > max)
                {
                    value = max;
                }
            }

            return value;
        }

        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                value = min;
            }
            else
            {
                if (value > max)
                {
                    value = max;
                }
            }

            return value;
        }

        public static double Clamp01(double value)
        {
            if (value < 0d)
            {
                return 0d;
            }

            return (value > 1d) ? 1d : value;
        }

        public static bool IsWholeNumber(double value)
        {
            // For infinity or NaN, % 1 yields NaN, so they are not whole numbers.
            return value % 1d == 0;
        }

        /// <summary>
        ///   <para>Returns f rounded to the nearest integer.</para>
        /// </summary>
        /// <param name="value">The value you want to round.</param>
        public static int RoundToInt(double value)
        {
            // A positive .5 fraction is truncated, so 3.5 gives 3. For negatives, % yields -0.5,
            // so -2.5 goes to Math.Round, whose default banker's rounding gives -2.
            if (value % 1d == 0.5)
            {
                return (int)value;
            }

            return (int)Math.Round(value);
        }

        public static double SafeCastFloatToDouble(float value)
        {
            // The decimal step keeps about seven significant digits, so 1.1f becomes 1.1 rather
            // than 1.100000023841858. NaN or infinity throws OverflowException.
            return (double)(decimal)value;
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(MathUtils.SafeCastFloatToDouble(f));
        }
    }
}
