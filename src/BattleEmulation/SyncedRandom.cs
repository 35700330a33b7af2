/*
 * Deterministic pseudo-random generator whose linear congruential state is held in a double, so
 * two instances built from the same seed produce identical sequences.
 */
using System;

namespace BattleEmulation
{
    public class SyncedRandom
    {
        public SyncedRandom(int seed)
        {
            _seed = Math.Abs(seed);
        }

        public int Range(int min, int max)
        {
            // Floor makes max exclusive: seed 0 steps to 49297 / 233280 ≈ 0.211, so Range(0, 10)
            // returns 2.
            var value = min + (int)Math.Floor(RangeNormalized() * (max - min));

            return value;
        }

        public double Range(double min, double max)
        {
            var value = min + RangeNormalized() * (max - min);

            return value;
        }

        public double RangeNormalized()
        {
            _seed = (_seed * 9301 + 49297) % 233280;
            var value = _seed / 233280;

            return value;
        }
        
        private double _seed;
    }
}
