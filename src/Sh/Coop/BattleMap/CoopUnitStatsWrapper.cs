/*
 * Stands in for a stats provider, overriding only the current HEALTH value and passing every other
 * query to the wrapped provider. The overridden health is turned into a ParameterValue through the
 * stat data whenever SetHealth runs, including once from the constructor. Base and modified
 * values, HEALTH among them, still come from the wrapped provider, so the maximum health is
 * unaffected by SetHealth.
 */
using Sh.Settings;
using Sh.Units;
using Sh.Units.Stats;

namespace Sh.Coop.BattleMap
{
    public class CoopUnitStatsWrapper : IUnitStatsProvider
    {
        private readonly IUnitStatsProvider _stats;
        private ParameterValue _currentHealth;

        public CoopUnitStatsWrapper(IUnitStatsProvider stats, int health)
        {
            _stats = stats;
            SetHealth(health);
        }

        public void SetHealth(int health)
        {
            // Replaces the stored health; the wrapped provider's own current HEALTH is left
            // untouched.
            _currentHealth = ParameterValue.CreateFromFloat(DataHelper.StatData, UnitStat.HEALTH, health);
        }

        public ParameterValue GetCurrent(UnitStat stat)
        {
            // Only the current-value query is overridden; asking for HEALTH through GetBase or
            // GetBaseWithModifiers reaches the wrapped provider.
            if (stat == UnitStat.HEALTH)
            {
                return _currentHealth;
            }

            return _stats.GetCurrent(stat);
        }

        public ParameterValue GetBase(UnitStat stat)
        {
            return _stats.GetBase(stat);
        }

        public ParameterValue GetBaseWithModifiers(UnitStat stat)
        {
            return _stats.GetBaseWithModifiers(stat);
        }

        public UnitStatsMap GetBaseWithModifiersList()
        {
            return _stats.GetBaseWithModifiersList();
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
        /// Marks only the wrapped provider dirty; the overridden health keeps its value until
        /// SetHealth is called again.
        /// </summary>
        public void SetDirty()
        {
            _stats.SetDirty();
        }
    }
}
