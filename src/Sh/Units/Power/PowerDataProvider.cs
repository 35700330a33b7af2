/*
 * Base for the inputs one power calculation sums. Subclasses fill the equipment list and stats.
 * Unit power is then looked up from the base FIGHTER stat, and equipment power is summed by
 * EquipmentsPowerHelper over the equipment list.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Units.Power
{
	public abstract class PowerDataProvider
	{
		protected IBattleDataProvider _dataProvider;
		protected IList<EquipmentEntry> _equipments;
		protected IList<EquipmentEntry> _defaultItems;
		protected UnitStats _stats;

		protected PowerDataProvider(IBattleDataProvider dataProvider)
		{
			_dataProvider = dataProvider;
		}

		public int GetUnitPower()
		{
			int fighterStat = _stats.GetBase(UnitStat.FIGHTER).ExactInt();
			return _dataProvider.StatData.GetUnitPower(fighterStat);
		}

		public int GetEquipmentsPower()
		{
			EquipmentsPowerHelper equipmentsPowerHelper = new EquipmentsPowerHelper(_equipments, _dataProvider);
			return equipmentsPowerHelper.GetPower();
		}
	}
}
