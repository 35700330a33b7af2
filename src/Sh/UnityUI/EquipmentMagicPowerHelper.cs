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
	}
}
