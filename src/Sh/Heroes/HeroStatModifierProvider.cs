/*
 * Supplies stat modifiers for one unit from a hero; each request asks the hero data for that
 * unit's modifiers again, so the provider keeps no list of its own.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Heroes
{
    public class HeroStatModifierProvider : IUnitStatsModifierProvider
    {
        private readonly IHeroData _hero;
        private readonly IUnitStatsModifierRecepient _unit;

        public HeroStatModifierProvider(IHeroData hero, IUnitStatsModifierRecepient unit)
        {
            _hero = hero;
            _unit = unit;
        }

        public IList<UnitStatModifier> GetStatModifiersList()
        {
            return _hero.GetStatModifiersForUnit(_unit);
        }
    }
}
