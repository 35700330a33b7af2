/*
 * Extends a co-op unit for display with dead and resurrectable flags and damage modifiers. As a
 * stat-modifier recipient, it can be passed to the hero data methods that return stat and damage
 * modifiers for a unit.
 */
using System.Collections.ObjectModel;
using Sh.Heroes;
using Sh.Settings;

namespace Sh.Coop.BattleMap
{
    public interface ICoopUnitInfoView : ICoopUnit, IUnitStatsModifierRecepient
    {
        bool IsDead { get; }

        bool IsResurrectable { get; }

        ReadOnlyCollection<VariableDamage> GetDamageModifiers();
    }
}
