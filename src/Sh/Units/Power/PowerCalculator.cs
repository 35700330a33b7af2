using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.Settings;
using Sh.UnityUI;
using Sh.Units.Stats;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Units.Power
{
	/// <summary>
	/// Power is the unit's own power plus the power of its equipment; subclasses only choose where
	/// that data comes from.
	/// </summary>
	public abstract class PowerCalculator
	{
		protected readonly IBattleDataProvider _battleDataProvider;

		protected PowerCalculator(IBattleDataProvider battleDataProvider)
		{
			_battleDataProvider = battleDataProvider;
		}

		public virtual int Calculate()
		{
			// A fresh provider is built on every call, so stat or equipment changes since the last
			// call are picked up.
			PowerDataProvider dataProvider = CreateDataProvider();
			int unitPower = dataProvider.GetUnitPower();
			int equipmentsPower = dataProvider.GetEquipmentsPower();
			return unitPower + equipmentsPower;
		}

		protected abstract PowerDataProvider CreateDataProvider();

		/// <summary>
		/// The power of a battle object's unit, from the settings the battle reads.
		/// </summary>
		public static int FromBattleUnit(ServerInteraction.BattleObject battleObject)
		{
			return new BattleObjectPowerCalculator(battleObject.Unit, DataHelper.BattleDataProvider).Calculate();
		}

		/// <summary>
		/// The power of a unit as its entry describes it.
		/// </summary>
		public static int FromUnitEntry(ServerInteraction.UnitEntry unitEntry)
		{
			return new UnitsPowerCalculator(unitEntry, DataHelper.BattleDataProvider).Calculate();
		}
	}
}
