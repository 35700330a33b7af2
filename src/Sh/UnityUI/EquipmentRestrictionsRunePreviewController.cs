using System.Collections.Generic;
using Sh.Restrictions;
using Sh.Settings;
using Sh.Units;

namespace Sh.UnityUI
{
	/// <summary>
	/// The stat bounds that a rune puts on the wearer, shown for the rune alone: no unit is
	/// checked against them. Two bounds show as a range whose upper end is one below the second,
	/// e.g. 10 and 20 give "10-19".
	/// </summary>
	public class EquipmentRestrictionsRunePreviewController : IEquipmentRestrictionsController
	{
		private readonly int _runeId;
		private List<RestrictionUnitStat> _restrictions = new List<RestrictionUnitStat>();

		public EquipmentRestrictionsRunePreviewController(int runeId)
		{
			_runeId = runeId;
		}

		public void Rebuild()
		{
			_restrictions = EquipmentRestrictionsHelper.GenerateRuneUnitStatRestrictions(_runeId).GetSortedByValueRestrictions();
		}

		public bool IsRootVisible()
		{
			return _restrictions.Count > 0;
		}

		public UnitStat GetStat()
		{
			return _restrictions[0].GetData().Stat;
		}

		public string GetFormattedStatValue()
		{
			if (_restrictions.Count == 1)
			{
				return StringUtils.FormatInt(_restrictions[0].GetData().RequiredValue);
			}

			return string.Format("{0}-{1}", StringUtils.FormatInt(_restrictions[0].GetData().RequiredValue),
				StringUtils.FormatInt(_restrictions[1].GetData().RequiredValue - 1));
		}

		public bool CheckRestrictionsNeeded()
		{
			return false;
		}

		public bool IsPassed()
		{
			return true;
		}

		public Unit GetUnit()
		{
			return null;
		}

		public bool CheckItemUseless()
		{
			return false;
		}

		public string GetUselessDescription()
		{
			return string.Empty;
		}
	}
}
