/*
 * Caches battle units that are created for display, one per owner and unit id, so repeated
 * requests reuse the same object. Clear destroys every cached game object and empties the cache.
 */
using System.Collections.Generic;
using Sh.Battle;
using Sh.Battle.Visualizers;
using Sh.Crusade;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
    public class BattleUnitsPool
    {
        /// <summary>
        /// Keys have the form "owner_id", so the same unit id under two owners gets two separate
        /// entries.
        /// </summary>
        private readonly Dictionary<string, Sh.Battle.BattleUnit> _units;

        public BattleUnitsPool()
        {
            _units = new Dictionary<string, Sh.Battle.BattleUnit>();
        }

        /// <summary>
        /// On a cache miss the unit is created with an empty ability list and Side.SIDE_NONE, then
        /// stored. Later calls with the same owner and id return that instance and ignore the unit
        /// data passed in.
        /// </summary>
        public Sh.Battle.BattleUnit GetUnitOrCreateFor(Sh.ServerInteraction.BattleUnit unit, int unitId, string unitOwner)
        {
            if (!_units.TryGetValue($"{unitOwner}_{unitId}", out var value))
            {
                value = UnitCreateVisualizer.CreateUnit(unitId, unit, new List<BattleObject.Types.ObjectAbility>(), Side.SIDE_NONE, true, false, false, false);
                _units.Add($"{unitOwner}_{unitId}", value);
            }
            return value;
        }

        public Sh.Battle.BattleUnit GetUnitOrCreateFor(CrusadeUnitWrapper crusadeUnit)
        {
            return GetUnitOrCreateFor(crusadeUnit.Unit, crusadeUnit.Id, crusadeUnit.Owner);
        }

        public void Clear()
        {
            foreach (KeyValuePair<string, Sh.Battle.BattleUnit> unit in _units)
            {
                // Unity's overloaded null check skips units whose game objects were already
                // destroyed elsewhere.
                if (unit.Value != null)
                {
                    Object.Destroy(unit.Value.gameObject);
                }
            }
            _units.Clear();
        }
    }
}
