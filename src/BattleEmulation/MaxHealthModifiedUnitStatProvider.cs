/*
 * Wraps another stat provider and overrides only the HEALTH value it reports with modifiers,
 * replacing it with a fixed maxHealth built at construction. All other queries, including the
 * current and base values, pass straight through to the wrapped provider.
 */
using Sh.Settings;
using Sh.Units;
using Sh.Units.Stats;
using IUnitStatsProvider = Sh.Units.Stats.IUnitStatsProvider;

namespace BattleEmulation
{
    class MaxHealthModifiedUnitStatProvider : IUnitStatsProvider
    {
        readonly IUnitStatsProvider _stats;

        readonly ParameterValue _healthStat;

        public MaxHealthModifiedUnitStatProvider(IUnitStatsProvider stats, int maxHealth, IDataHelperStat statsData)
        {
            _stats = stats;
            _healthStat = ParameterValue.Create(statsData, UnitStat.HEALTH, maxHealth);
        }

        public ParameterValue GetCurrent(UnitStat stat)
        {
            return _stats.GetCurrent(stat);
        }

        public ParameterValue GetBase(UnitStat stat)
        {
            return _stats.GetBase(stat);
        }

        public ParameterValue GetBaseWithModifiers(UnitStat stat)
        {
            if (stat == UnitStat.HEALTH) return _healthStat;

            return _stats.GetBaseWithModifiers(stat);
        }

        public UnitStatsMap GetBaseWithModifiersList()
        {
            // HEALTH is set on a clone rather than on the map the wrapped provider returns, so the
            // override is written into the copy only.
            var result = _stats.GetBaseWithModifiersList().Clone();
            result.Set(UnitStat.HEALTH, _healthStat);
            return result;
        }

        public bool Contains(UnitStat stat)
        {
            return _stats.Contains(stat);
        }

        public UnitStatsHelper Helper()
        {
            return _stats.Helper();
        }

        /// <summary>
        /// Not forwarded to the wrapped provider, and the HEALTH override stays fixed.
        /// </summary>
        public void SetDirty()
        {
        }
    }
}
