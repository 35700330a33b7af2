/*
 * Keeps a unit's stat values keyed by stat, and converts them to and from the flat UnitStatValue
 * lists used by settings data. Every value is built through the IDataHelperStat passed in. That
 * same object supplies the description minimum that Get falls back to for stats that were never
 * set. Clamping and cloning work on stored entries only, so reading a stat through its default
 * does not add it to the map.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Units.Stats
{
    public class UnitStatsMap
    {
        /// <summary>
        /// Holds only stats that were explicitly set. Missing stats are not stored, and their
        /// defaults are rebuilt on each read.
        /// </summary>
        readonly Dictionary<UnitStat, ParameterValue> _map;
        readonly IDataHelperStat _statData;

        public UnitStatsMap(IDataHelperStat statData)
        {
            // The custom comparer hashes each stat by its integer value and compares stats
            // directly.
            _map = new Dictionary<UnitStat, ParameterValue>(StatEqualityComparer.Instance);
            _statData = statData;
        }

        public int Count { get { return _map.Count; } }

        /// <summary>
        /// Builds the list through Get, so each entry is the stored value converted back to a
        /// float. Stats that were never set are not included.
        /// </summary>
        public IList<Sh.Settings.UnitStatValue> ToUnitStatValueList()
        {
            IList<Sh.Settings.UnitStatValue> statsList = new List<Sh.Settings.UnitStatValue>();

            foreach (var pair in _map)
                statsList.Add(GetUnitStatValue(pair.Key));

            return statsList;
        }

        public void Set(UnitStat type, ParameterValue value)
        {
            _map[type] = value;
        }

        /// <summary>
        /// Converts the raw float into a ParameterValue for that stat and replaces any earlier
        /// entry for the same stat.
        /// </summary>
        public void Set(Sh.Settings.UnitStatValue unitStatValue)
        {
            _map[unitStatValue.Type] = ParameterValue.CreateFromFloat(_statData, unitStatValue.Type, unitStatValue.Value);
        }

        /// <summary>
        /// For a missing stat, returns a new value built from the description's MinValue without
        /// storing it, so Count and GetKeys stay unchanged.
        /// </summary>
        public ParameterValue Get(UnitStat type)
        {
            return Contains(type) ? _map[type] : ParameterValue.CreateFromFloat(_statData, type, _statData.GetUnitStatDescription(type).MinValue);
        }

        Sh.Settings.UnitStatValue GetUnitStatValue(UnitStat type)
        {
            return new Sh.Settings.UnitStatValue(type, Get(type).AsFloat());
        }

        public static UnitStatsMap CreateFromData(IList<Sh.Settings.UnitStatValue> statsList, IDataHelperStat statData)
        {
            var map = new UnitStatsMap(statData);

            foreach (var unitStatValue in statsList)
                map.Set(unitStatValue.Type, ParameterValue.CreateFromFloat(statData, unitStatValue.Type, unitStatValue.Value));

            return map;
        }

        public IEnumerable<Sh.Settings.UnitStatValue> ConvertToStatValue()
        {
            var statsList = new List<Sh.Settings.UnitStatValue>();

            foreach (var pair in _map)
                statsList.Add(new Sh.Settings.UnitStatValue(pair.Key, pair.Value.AsFloat()));

            return statsList;
        }

        public bool Contains(UnitStat stat)
        {
            return _map.ContainsKey(stat);
        }

        public IList<UnitStat> GetKeys()
        {
            return new List<UnitStat>(_map.Keys);
        }

        /// <summary>
        /// The stat must already be in the map, because reading a missing key throws
        /// KeyNotFoundException instead of adding a clamped default.
        /// </summary>
        public void ClampWithStatDescription(UnitStat type)
        {
            _map[type] = UnitStatsHelper.ClampWithStatDescription(_statData, type, _map[type]);
        }

        public void ClampAllWithStatDescription()
        {
            // The keys are copied first so the loop can reassign entries without enumerating the
            // dictionary it is writing to.
            var keys = GetKeys();

            foreach (var key in keys)
                ClampWithStatDescription(key);
        }

        /// <summary>
        /// The copy gets its own dictionary with the same stat data, so setting a stat on one map
        /// does not add or replace it in the other.
        /// </summary>
        public UnitStatsMap Clone()
        {
            var newMap = new UnitStatsMap(_statData);

            foreach (var pair in _map)
                newMap.Set(pair.Key, pair.Value);

            return newMap;
        }

        class StatEqualityComparer : IEqualityComparer<UnitStat>
        {
            private static StatEqualityComparer _instance;

            StatEqualityComparer()
            {
            }

            public static StatEqualityComparer Instance
            {
                get { return _instance ?? (_instance = new StatEqualityComparer()); }
            }

            public bool Equals(UnitStat x, UnitStat y)
            {
                return x == y;
            }

            public int GetHashCode(UnitStat obj)
            {
                // Two stats with the same integer value get the same hash and compare equal.
                return (int) obj;
            }
        }
    }
}
