using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.UnityUI
{
	/// <summary>
	/// The magic power that scales an ability's magic bonus.
	/// </summary>
	public static class EquipmentMagicPowerHelper
	{
		/// <summary>
		/// The unit's current magic stat; 0 when it has none.
		/// </summary>
		public static int Calculate(IUnitStatsProvider stats)
		{
			return stats != null && stats.Contains(UnitStat.MAGIC) ? stats.GetCurrent(UnitStat.MAGIC).RoundedInt() : 0;
		}

		/// <summary>
		/// The magic power of the unit that wears the item; 0 for an item no unit wears.
		/// </summary>
		public static int Calculate(EquipmentDataProvider equipment)
		{
			return Calculate(equipment != null && equipment.Unit != null ? equipment.Unit.GetStats() : null);
		}
	}
}
