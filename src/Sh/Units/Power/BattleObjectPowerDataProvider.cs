/*
 * Fills the base provider's inputs from a BattleUnit: its default items, the equipment of every
 * slot in slot order, and stats built with stat and gemstone data.
 */
using System.Linq;
using Sh.ServerInteraction;
using Sh.Units.Stats;

namespace Sh.Units.Power
{
    public class BattleObjectPowerDataProvider : PowerDataProvider
    {
        public BattleObjectPowerDataProvider(BattleUnit unit, IBattleDataProvider dataProvider)
            : base(dataProvider)
        {
            _defaultItems = unit.DefaultItemsList;
            _equipments = unit.SlotsList.Select(item => item.Equipment).ToList();
            _stats = UnitStats.CreateFromBattleUnit(unit, dataProvider.StatData, dataProvider.GemstonesData);
        }
    }
}
