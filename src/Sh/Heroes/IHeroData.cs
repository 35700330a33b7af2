/*
 * Declares read access to the hero: name, constellations, slots and power, with events for name,
 * relic slot and power changes. For a unit that accepts stat modifiers, it returns stat and damage
 * modifiers, and it lists battle resource bonuses.
 */
using System;
using System.Collections.Generic;
using Sh.Heroes.SkillTree;
using Sh.Settings;

namespace Sh.Heroes
{
    public interface IHeroData
    {
        event Action NameChanged;

        event Action RelicSlotsChanged;

        event Action PowerChanged;

        string GetName();

        IHeroConstellations GetConstellations();

        IHeroSlots GetSlots();

        int GetPower();

        IList<UnitStatModifier> GetStatModifiersForUnit(IUnitStatsModifierRecepient unit);

        IList<VariableDamage> GetDamageModifiersForUnit(IUnitStatsModifierRecepient unit);

        IList<BattleResourceBonusEffect> GetHeroBattleResourceBonus();
    }
}
