/*
 * Supplies a unit with stat modifiers from the battle-wide modifier controller, keeping those that
 * IsValidForUnit accepts and unwrapping each one to its UnitStatBattleModifier value.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    public class GlobalUnitStatModifiersProvider : BaseBattleUnitStatModifiersProvider
    {
        readonly BattleModifierController _battleModifiers;

        public GlobalUnitStatModifiersProvider(IBattleUnit unit, BattleModifierController battleModifiers)
            : base(unit)
        {
            _battleModifiers = battleModifiers;
        }

        public override IList<UnitStatModifier> GetStatModifiersList()
        {
            // The list is rebuilt on each call, so a change in the controller shows up on the next
            // call.
            return _battleModifiers.GetUnitStatsModifiers().Where(IsValidForUnit).Select(m =>
                m.GetExtension<UnitStatBattleModifier>(UnitStatBattleModifier.Ext).Modifier).ToList();
        }
    }
}
