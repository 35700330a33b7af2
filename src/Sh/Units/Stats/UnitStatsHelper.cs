/*
 * Sorts unit stats into a fixed list of class stats and a list of battle parameters, and answers
 * questions about one unit's stats. Instance methods read base, modified-base and current values
 * from the injected provider. Static members classify a stat and clamp a value to the bounds in
 * that stat's description.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh.Units.Stats
{
	public class UnitStatsHelper
	{
		private static readonly IList<UnitStat> ClassesList = new List<UnitStat>()
		{
			UnitStat.ALCHEMIST,
			UnitStat.BLACKSMITH,
			UnitStat.CARPENTER,
			UnitStat.COOK,
			UnitStat.FIGHTER,
			UnitStat.SCRIBE,
			UnitStat.TREASURER
		};

		private static readonly IList<UnitStat> BattleParameters = new List<UnitStat>()
		{
			UnitStat.MAGIC,
			UnitStat.PHYSICAL_ARMOR,
			UnitStat.MAGICAL_ARMOR,
			UnitStat.CRITICAL_CHANCE,
			UnitStat.DODGE,
			UnitStat.HEALTH
		};

		private readonly IUnitStatsProvider _stats;

		public UnitStatsHelper(IUnitStatsProvider stats)
		{
			_stats = stats;
		}

		public static IList<UnitStat> GetClassesList()
		{
			return ClassesList;
		}

		public static IList<UnitStat> GetBattleParametersList()
		{
			return BattleParameters;
		}

		public int SumOfBaseValues(bool withModifiers)
		{
			int sum = 0;
			foreach (UnitStat stat in ClassesList)
			{
				// Each stat is converted by ExactInt before it is added, so the sum is a whole
				// number over the seven class stats.
				sum += withModifiers
					? _stats.GetBaseWithModifiers(stat).ExactInt()
					: _stats.GetBase(stat).ExactInt();
			}

			return sum;
		}

		public bool IsDamaged()
		{
			// Equal health counts as undamaged; only a current value strictly below the modified
			// base returns true.
			return _stats.GetCurrent(UnitStat.HEALTH) < _stats.GetBaseWithModifiers(UnitStat.HEALTH);
		}

		public IEnumerable<UnitStatValue> GetSortedClassesBaseValues()
		{
			// LINQ's ordering is stable, so stats with equal base values keep their order from the
			// class list.
			return GetClassesList().Select(stat => new UnitStatValue(stat, _stats.GetBase(stat).ExactInt()))
				.OrderByDescending(statValue => statValue.GetValue());
		}

		public static bool IsClassStat(Sh.Settings.UnitStatValue stat)
		{
			return ClassesList.Contains(stat.Type);
		}

		public static bool IsProductionStat(UnitStat stat)
		{
			// FIGHTER is a class stat but is excluded here, which leaves the other six classes as
			// production stats.
			return stat != UnitStat.FIGHTER && ClassesList.Contains(stat);
		}

		public static ParameterValue ClampWithStatDescription(IDataHelperStat statData, UnitStat type, ParameterValue value)
		{
			UnitStatDescription description = statData.GetUnitStatDescription(type);
			
			// The minimum always applies, but the maximum applies only when the description has
			// one; with bounds 0 and 10, a value of 12 becomes 10.
			ParameterValue res = ParameterValue.Max(value, ParameterValue.CreateFromFloat(statData, type, description.MinValue));
			if (description.HasMaxValue)
			{
				res = ParameterValue.Min(res, ParameterValue.CreateFromFloat(statData, type, description.MaxValue));
			}

			return res;
		}
	}
}
