/*
 * Turns randomized ranges from settings into concrete values, either by taking a fixed bound or by
 * drawing with UnityEngine.Random. The strategy overloads return Min or Max directly and otherwise
 * delegate to the plain random overloads. An unrecognized strategy logs a warning and also falls
 * back to a random draw.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Sh.ServerInteraction.OfflineMode.Generators
{
    public static class OfflineRangeGenerator
    {
        /// <summary>
        /// Min and Max are each a range of their own, and each bound is drawn from its own range
        /// independently.
        /// </summary>
        public static IntRange IntRangeRandomToIntRange(IntRangeRandom randomRange)
        {
            return new IntRange(IntRangeToInt(randomRange.Min), IntRangeToInt(randomRange.Max));
        }

        /// <summary>
        /// Unity's int Random.Range excludes its upper bound, so Max + 1 makes Max reachable: Min 2
        /// and Max 5 yield 2, 3, 4 or 5.
        /// </summary>
        public static int IntRangeToInt(IntRange intRange)
        {
            return Random.Range(intRange.Min, intRange.Max + 1);
        }

        public static float FloatRandomToFloat(FloatRandom floatRandom)
        {
            float min = floatRandom.ValueRange.Min;
            float max = floatRandom.ValueRange.Max;
            float randomStep = floatRandom.RandomStep;
            float value = Random.Range(min, max);
            // A zero or negative step skips snapping, which also avoids dividing by zero.
            if (randomStep <= float.Epsilon)
            {
                return value;
            }
            // Snaps the draw down to a multiple of the step: with step 0.25, a draw of 0.62 gives
            // FloorToInt(2.48) = 2, so the result is 0.5.
            int multiplier = Mathf.FloorToInt(value / randomStep);
            return multiplier * randomStep;
        }
        /// <summary>
        /// Min and Max return the lower or upper IntRange as a whole, not a value drawn from it.
        /// </summary>
        public static IntRange IntRangeRandomToIntRange(IntRangeRandom randomRange, GeneratorStrategy strategy)
        {
            switch (strategy)
            {
                case GeneratorStrategy.Min:
                    return randomRange.Min;
                case GeneratorStrategy.Max:
                    return randomRange.Max;
                case GeneratorStrategy.Random:
                    return IntRangeRandomToIntRange(randomRange);
                default:
                    Sh.Utils.Log.Logger.WarningFormat("Unknown GeneratorStrategy {0}", strategy);
                    return IntRangeRandomToIntRange(randomRange);
            }
        }

        public static int IntRangeToInt(IntRange intRange, GeneratorStrategy strategy)
        {
            switch (strategy)
            {
                case GeneratorStrategy.Min:
                    return intRange.Min;
                case GeneratorStrategy.Max:
                    return intRange.Max;
                case GeneratorStrategy.Random:
                    return IntRangeToInt(intRange);
                default:
                    Sh.Utils.Log.Logger.WarningFormat("Unknown GeneratorStrategy {0}", strategy);
                    return IntRangeToInt(intRange);
            }
        }
        /// <summary>
        /// The Min and Max cases return the bounds as they are, without snapping to RandomStep.
        /// </summary>
        public static float FloatRandomToFloat(FloatRandom floatRandom, GeneratorStrategy strategy)
        {
            switch (strategy)
            {
                case GeneratorStrategy.Min:
                    return floatRandom.ValueRange.Min;
                case GeneratorStrategy.Max:
                    return floatRandom.ValueRange.Max;
                case GeneratorStrategy.Random:
                    return FloatRandomToFloat(floatRandom);
                default:
                    Sh.Utils.Log.Logger.WarningFormat("Unknown GeneratorStrategy {0}", strategy);
                    return FloatRandomToFloat(floatRandom);
            }
        }
    }
}
