using System.Collections.Generic;
using UnityEngine;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode;
using Sh.Crusade;
using Sh.Units;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    /// <summary>
    /// Пул уже сгенерированных юнитов.
    /// Локальная генерация - дорогое удовльствие, поэтому позволим там закешировать инфу
    /// </summary>
    public class UnitsPool
    {
        readonly Dictionary<string, Unit> _units;

        public UnitsPool()
        {
            _units = new Dictionary<string, Unit>();
        }

        public Unit GetUnitOrCreateFor(UnitEntry unitEntry, int playerId, bool healable = true)
        {
            // НЕ можем использовать таблицу UnitManager, т.к. тут этих юнитов может быть запрошено несколько - варвары, НИП и т.п.
            // А в таблице UnitManager у разных юнитов, естественно, разный id

            Unit unit;
            // Key combines owner and entry id, so the same entry requested for two players yields
            // two separate cached units; e.g. player 7, entry 12 gives "7_12".
            string unitKey = string.Format("{0}_{1}", playerId, unitEntry.Id);
            if(_units.TryGetValue(unitKey, out unit))
            {
                return unit;
            }

            // Healable only affects the first creation; a later call with a different flag returns
            // the already cached unit unchanged.
            unit = OfflineUnitGenerator.CreateFakeUnit(unitEntry, healable);
            _units.Add(unitKey, unit);

            return unit;
        }

        public Unit GetUnitOrCreateFor(CrusadeUnitWrapper crusadeUnit)
        {
            // НЕ можем использовать таблицу UnitManager, т.к. тут этих юнитов может быть запрошено несколько - варвары, НИП и т.п.
            // А в таблице UnitManager у разных юнитов, естественно, разный id

            Unit unit;
            // Keyed by crusade owner and crusade unit id, in the same "owner_id" format as the
            // other overload, so both overloads share one key space.
            string unitKey = string.Format("{0}_{1}", crusadeUnit.Owner, crusadeUnit.Id);
            if(_units.TryGetValue(unitKey, out unit))
            {
                return unit;
            }

            UnitEntry entry = new UnitEntry(
                crusadeUnit.Unit.SourceId,
                crusadeUnit.Unit.Sex,
                true,
                crusadeUnit.Unit.Name,
                0,
                crusadeUnit.Unit.BaseStatsList,
                null,
                null,
                null,
                crusadeUnit.Unit.BattleStatsList,
                crusadeUnit.Unit.SlotsList,
                crusadeUnit.Unit.DefaultItemsList,
                null,
                null,
                null,
                null
            );
            // Crusade units are always created non-healable, whatever flag earlier calls used.
            unit = OfflineUnitGenerator.CreateFakeUnit(entry, false);
            _units.Add(unitKey, unit);

            return unit;
        }

        /// <summary>
        /// Destroys the game objects of every cached unit, so units handed out earlier must not be
        /// used after this call.
        /// </summary>
        public void Clear()
        {
            foreach(KeyValuePair<string, Unit> pair in _units)
            {
                Object.Destroy(pair.Value.gameObject);
            }

            _units.Clear();
        }
    }
}
