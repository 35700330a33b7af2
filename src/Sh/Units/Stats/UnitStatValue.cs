/*
 * Pairs a unit stat with an integer value and orders such pairs by value, highest first.
 */
using System;

using Sh.Settings;

namespace Sh.Units.Stats
{

    public class UnitStatValue : IComparable
    {
        readonly UnitStat stat;
        readonly int value;

        public UnitStatValue(UnitStat stat, int value)
        {

            this.stat = stat;
            this.value = value;
        }

        public UnitStat GetStat()
        {
            return stat;
        }

        public int GetValue()
        {
            return value;
        }

        public int CompareTo (object obj)
        {
            UnitStatValue other = obj as UnitStatValue;
            if (other == null) return 0;
            // Reversed comparison: own 7 against other 3 returns -1, so 7 sorts first;
            // non-matching objects compare equal.
            if (other.value < this.value) return -1;
            else if (other.value > this.value) return +1;
            else return 0;
        }
    }
}
