/*
 * Chooses where a unit's power inputs come from: a live Unit, optionally ignoring its equipment,
 * or a UnitEntry. CreateDataProvider uses the Unit whenever one was given and the entry otherwise.
 */
using Sh.ServerInteraction;

namespace Sh.Units.Power
{
	public class UnitsPowerCalculator : PowerCalculator
	{
		private readonly Unit _unit;
		private readonly UnitEntry _unitEntry;
		private readonly bool _withoutEquipments;

		public UnitsPowerCalculator(Unit unit, bool withoutEquipments, IBattleDataProvider battleDataProvider) : base(battleDataProvider)
		{
			_unit = unit;
			_withoutEquipments = withoutEquipments;
		}

		/// <summary>
		/// This constructor leaves the without-equipment flag false, so an entry always counts its
		/// allowed equipment.
		/// </summary>
		public UnitsPowerCalculator(UnitEntry unit, IBattleDataProvider battleDataProvider) : base(battleDataProvider)
		{
			_unitEntry = unit;
		}

		protected override PowerDataProvider CreateDataProvider()
		{
			if (_unit != null)
			{
				return new UnitsPowerDataProvider(_unit, _withoutEquipments, _battleDataProvider);
			}
			return new UnitsPowerDataProvider(_unitEntry, _battleDataProvider);
		}
	}
}
