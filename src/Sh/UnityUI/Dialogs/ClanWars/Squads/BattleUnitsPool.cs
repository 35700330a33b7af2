/*
 * Caches display units keyed by owner and unit id, so repeated requests reuse the same object.
 * Clear destroys every cached game object and empties the cache.
 */
using System.Collections.Generic;
using Sh.Battle;
using Sh.Battle.Visualizers;
using Sh.Crusade;
using Sh.ServerInteraction;
using BattleUnit = Sh.Battle.BattleUnit;
using ObjectAbility = Sh.ServerInteraction.BattleObject.Types.ObjectAbility;
using Side = Sh.ServerInteraction.BattleObject.Types.Side;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads {
    public class BattleUnitsPool {
        private readonly Dictionary<string, BattleUnit> _units;

        public BattleUnitsPool() {
            _units = new Dictionary<string, BattleUnit>();
        }

        public BattleUnit GetUnitOrCreateFor(ServerInteraction.BattleUnit unit, int unitId, string unitOwner) {
            BattleUnit battleUnit;
            // For owner "red" and id 7, the key is "red_7". The unit data is not part of the key,
            // so a later call with the same owner and id returns the first unit even if its data
            // differs.
            string key = string.Format("{0}_{1}", unitOwner, unitId);
            if (!_units.TryGetValue(key, out battleUnit)) {
                // New units are created idle, on no side, with an empty ability list.
                battleUnit = UnitCreateVisualizer.CreateUnit(
                              unitId,
                              unit,
                              new List<ObjectAbility>(),
                              Side.NO_SIDE,
                              isIdle:true
                );
                _units.Add(key, battleUnit);
            }

            return battleUnit;
        }

        public BattleUnit GetUnitOrCreateFor(CrusadeUnitWrapper crusadeUnit) {
            return GetUnitOrCreateFor(crusadeUnit.Unit, crusadeUnit.Id, crusadeUnit.Owner);
        }

        public void Clear() {
            foreach (var pair in _units) {
                // Objects created here are destroyed only by this loop, so Clear must be called to
                // free them.
                Object.Destroy(pair.Value.gameObject);
            }

            _units.Clear();
        }
    }
}
