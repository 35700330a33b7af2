/*
 * Builds modified stats from a fixed hero given at construction and subscribes to no events.
 * Without a hero it returns the unit's own stats. Otherwise isScaled chooses between
 * ScaledUnitStats, which keeps current values in proportion to maxima, and AppendedUnitStats.
 */
using System.Collections.Generic;
using Sh.Heroes;
using Sh.Settings;

namespace Sh.Units.Stats
{
    /// <summary>
    /// Modified unit stats container taking constant hero values from passed hero.
    /// </summary>
    public class StaticHeroModifiedUnitStatsContainer : BaseModifiedUnitStatsContainer
    {
        private readonly IHeroData _hero;
        private readonly bool _isScaled;
        public StaticHeroModifiedUnitStatsContainer(IHeroData hero, bool isScaled)
        {
            _hero = hero;
            _isScaled = isScaled;
        }

        protected override IUnitStatsProvider CreateModifiedStats()
        {
            var stats = _unit.GetStats();
            if (_hero == null)
            {
                return stats;
            }

            IUnitStatsModifierProvider modifierProvider = new HeroStatModifierProvider(_hero, _unit);
            if (_isScaled)
            {
                return new ScaledUnitStats(stats, DataHelper.StatData, modifierProvider);
            }

            return new AppendedUnitStats(stats, DataHelper.StatData, modifierProvider);
        }

        public override IList<VariableDamage> GetDamageModifiers()
        {
            // Returns an empty list rather than null, so callers can iterate without checking.
            if (_hero == null)
                return new List<VariableDamage>();

            return _hero.GetDamageModifiersForUnit(_unit);
        }
    }
}
