/*
 * Base class for stat-modifier providers tied to one battle unit. Subclasses build the modifier
 * list and can use IsValidForUnit to keep only modifiers whose conditions match the unit's side
 * and role.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Units.Stats;

namespace BattleEmulation {
    public abstract class BaseBattleUnitStatModifiersProvider : IUnitStatsModifierProvider {
        private readonly IBattleUnit _unit;

        public abstract IList<UnitStatModifier> GetStatModifiersList();

        protected BaseBattleUnitStatModifiersProvider(IBattleUnit unit) {
            _unit = unit;
        }

        protected bool IsValidForUnit(IBattleModifier m) {
            return m.IsValidForConditions(_unit.Side, _unit.Role);
        }
    }
}
