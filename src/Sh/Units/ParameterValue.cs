/*
 * Stores a stat value as a fixed-point integer: the real number times a scaler, where the scaler
 * is ten to the power of the stat's configured scale. Factory methods look up that scale through
 * the stat data helper. Comparison operators cross-multiply when scalers differ, and addition
 * rescales the right operand to the left one's scaler. Float, double and int conversions divide by
 * the scaler. Modifier deltas are built with the receiver's own scaler, so adding them back needs
 * no rescaling.
 */
using System;
using BattleEmulation;
using Sh.Settings;

namespace Sh.Units
{
    public sealed class ParameterValue
    {
        /// <summary>
        /// Tolerance in scaled units for rounding a float input: with scaler 100, 1.234 scales to
        /// 123.4 and rounds with a delta of 0.4, which is over the limit and gets logged; smaller
        /// float noise is not logged.
        /// </summary>
        private const double AllowableDoubleToIntConvertionDelta = 0.01;
        /// <summary>
        /// Zero has scale 0 and so scaler 1, which means adding it to a value with another scaler
        /// goes through the rescaling branch of operator +.
        /// </summary>
        public static readonly ParameterValue Zero = new ParameterValue(0, ScaleToScaler(0));

        /// <summary>
        /// The real value times scaler; for example 2.5 at scale 1 is stored as 25.
        /// </summary>
        private int value;
        private int scaler;

        /// <summary>
        /// Takes an already scaled integer and the scaler itself, not the scale exponent.
        /// </summary>
        private ParameterValue(int scaledValue, int scaler)
        {
            this.scaler = scaler;
            value = scaledValue;
        }

        /// <summary>
        /// value counts whole units of the stat and is multiplied by the scaler, so 3 at scale 2 is
        /// stored as 300.
        /// </summary>
        public static ParameterValue Create(IDataHelperStat statData, UnitStat stat, int value)
        {
            var description = statData.GetUnitStatDescription(stat);

            int scaler = ScaleToScaler(description.Scale);
            return new ParameterValue(value * scaler, scaler);
        }

        public int GetScaler() {
          return scaler;
        }

        /// <summary>
        /// The scaled double is rounded in every case; a miss beyond the tolerance is only logged
        /// and the rounded value is still returned.
        /// </summary>
        public static ParameterValue CreateFromFloat(IDataHelperStat statData, UnitStat stat, float value)
        {
            var description = statData.GetUnitStatDescription(stat);
            int scaler = ScaleToScaler(description.Scale);
            double scaled = (double)value * scaler;
            int resultInt = MathUtils.RoundToInt(scaled);

            if (!MathUtils.IsWholeNumber(scaled))
            {
                double delta = System.Math.Abs(scaled - resultInt);
                if (delta > AllowableDoubleToIntConvertionDelta)
                    PortableLog.Error("Create parameter: not whole number '" + description.Name + "' : " + value + " * " + scaler + " = " + (scaler * value));
            }
            return new ParameterValue(resultInt, scaler);
        }

        /// <summary>
        /// Here scale is the decimal exponent and is turned into a scaler, unlike the private
        /// constructor, which takes the scaler.
        /// </summary>
        public static ParameterValue CreateWithRawData(int scaledValue, int scale)
        {
            return new ParameterValue(scaledValue, ScaleToScaler(scale));
        }

        /// <summary>
        /// When scalers differ, both sides are cross-multiplied in long so two int products cannot
        /// overflow; 25 at scaler 10 against 250 at scaler 100 gives 2500 against 2500.
        /// </summary>
        public static bool operator >(ParameterValue a, ParameterValue b)
        {
            if (a.scaler == b.scaler)
            {
                return a.value > b.value;
            }

            WarnOnComparingDifferentScales(a, b);

            return (long)a.value * b.scaler > (long)b.value * a.scaler;
        }

        public static bool operator <(ParameterValue a, ParameterValue b)
        {
            if (a.scaler == b.scaler)
            {
                return a.value < b.value;
            }

            WarnOnComparingDifferentScales(a, b);

            return (long)a.value * b.scaler < (long)b.value * a.scaler;
        }

        /// <summary>
        /// The cross-multiplied test makes 2.5 stored at scale 1 equal to 2.50 stored at scale 2.
        /// </summary>
        public static bool operator ==(ParameterValue a, ParameterValue b)
        {
            if (a.scaler == b.scaler)
            {
                return a.value == b.value;
            }
            WarnOnComparingDifferentScales(a, b);

            return (long)a.value * b.scaler == (long)b.value * a.scaler;
        }

        private static void WarnOnComparingDifferentScales(ParameterValue a, ParameterValue b)
        {
        }

        public static bool operator !=(ParameterValue a, ParameterValue b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Built from &gt; and ==, so it follows their scaler handling.
        /// </summary>
        public static bool operator >=(ParameterValue a, ParameterValue b)
        {
            return a > b || a == b;
        }

        public static bool operator <=(ParameterValue a, ParameterValue b)
        {
            return a < b || a == b;
        }

        /// <summary>
        /// On a tie b is returned.
        /// </summary>
        internal static ParameterValue Min(ParameterValue a, ParameterValue b)
        {
            return a < b ? a : b;
        }

        /// <summary>
        /// On a tie b is returned.
        /// </summary>
        internal static ParameterValue Max(ParameterValue a, ParameterValue b)
        {
            return a > b ? a : b;
        }

        /// <summary>
        /// The result always keeps a's scaler. With different scalers, b is converted as value *
        /// a.scaler / b.scaler and rounded; for example b = 125 at scaler 100 added to a at scaler
        /// 10 adds round(12.5). The mismatch is logged but still computed.
        /// </summary>
        public static ParameterValue operator +(ParameterValue a, ParameterValue b)
        {
            if (a.scaler == b.scaler)
            {
                return new ParameterValue(a.value + b.value, a.scaler);
            }

            PortableLog.Error("operating with different parameters scale");
            return new ParameterValue(a.value + MathUtils.RoundToInt((double)b.value * a.scaler / b.scaler), a.scaler);

        }

        public static ParameterValue operator -(ParameterValue a)
        {
            return new ParameterValue(-a.value, a.scaler);
        }

        /// <summary>
        /// Negates b and reuses +, so the result has a's scaler.
        /// </summary>
        public static ParameterValue operator -(ParameterValue a, ParameterValue b)
        {
            return a + (-b);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        
        public override int GetHashCode()
        {
            return value.GetHashCode() ^ scaler.GetHashCode();
        }

        public float AsFloat()
        {
            return ((float)value) / scaler;
        }

        public int RoundedInt()
        {
            return MathUtils.RoundToInt(AsDouble());
        }

        public double AsDouble()
        {
            return ((double)value) / scaler;
        }

        /// <summary>
        /// Returns the integer quotient when the real value is whole, for example 300 at scaler 100
        /// gives 3; otherwise it logs and falls back to RoundedInt.
        /// </summary>
        public int ExactInt()
        {
            if (!IsExactInt())
            {
                PortableLog.Error("parameter cannot be represented as int: " + value + " / " + scaler + " = " + value / scaler);
                return RoundedInt();
            }
            return value / scaler;
        }

        private bool IsExactInt()
        {
            return MathUtils.IsWholeNumber(AsDouble());
        }

        /// <summary>
        /// modifierValue must already be in this value's scaled units; it is wrapped with the same
        /// scaler so operator + takes the fast path.
        /// </summary>
        public ParameterValue GetModifierAbsoluteDelta(int modifierValue)
        {
            return new ParameterValue(modifierValue, scaler);
        }

        /// <summary>
        /// modifierValue / modifierScaler is a fraction of the current value: value 500, modifier
        /// 100 and scaler 1000 give 500 * 100 / 1000 = 50, then rounded, with the receiver's scaler
        /// kept.
        /// </summary>
        public ParameterValue GetModifierRelativeDelta(int modifierValue, int modifierScaler)
        {
            double deltaValue = (double)value * modifierValue / modifierScaler;
            return new ParameterValue(MathUtils.RoundToInt(deltaValue), scaler);
        }

        /// <summary>
        /// Scale is a decimal exponent: 0 gives 1 and 2 gives 100.
        /// </summary>
        public static int ScaleToScaler(int scale)
        {
            return (int)System.Math.Pow(10, scale);
        }
        
    }
}
