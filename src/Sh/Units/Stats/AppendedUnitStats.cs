/*
 * Wraps another stats provider and applies an extra set of stat modifiers on top. The first read
 * after SetDirty rebuilds the modified maximums. For stats that have a current value, it also
 * stores how much the modifiers added. Current values are then the wrapped current plus that
 * amount, clamped by the stat description. Base values pass through unchanged.
 */
using Sh.Settings;

namespace Sh.Units.Stats
{
	public class AppendedUnitStats : IUnitStatsProvider
	{
		private readonly IUnitStatsProvider _stats;

		private readonly IDataHelperStat _statData;

		private readonly IUnitStatsModifierProvider _modifierProvider;
		
		private UnitStatsMap _max;
		private UnitStatsMap _maxWithModifiers; // = Base + Base Modifiers
		private UnitStatsMap _statsDelta;
		private bool _isDirty;

		public AppendedUnitStats(IUnitStatsProvider stats, IDataHelperStat statData, IUnitStatsModifierProvider modifierProvider)
		{
            _stats = stats;
			_statData = statData;
			_modifierProvider = modifierProvider;
			SetDirty();
		}

		public void SetDirty()
		{
			_isDirty = true;
		}

		public ParameterValue GetCurrent(UnitStat stat)
		{
			RecalculateIfDirty();

			// A stat without a current value reports its modified maximum.
			if (!_statData.GetUnitStatDescription(stat).HasCurrent)
			{
				return _maxWithModifiers.Get(stat);
			}

			// Example: wrapped current 40, wrapped maximum 50 and appended maximum 60 give a delta
			// of 10, so current is 50 before clamping.
			ParameterValue result = ParameterValue.Create(_statData, stat, _stats.GetCurrent(stat).ExactInt() + _statsDelta.Get(stat).ExactInt());
			return UnitStatsHelper.ClampWithStatDescription(_statData, stat, result);
		}

		public ParameterValue GetBase(UnitStat stat)
		{
			return _stats.GetBase(stat);
		}

		public ParameterValue GetBaseWithModifiers(UnitStat stat)
		{
			RecalculateIfDirty();
			return _maxWithModifiers.Get(stat);
		}

		public UnitStatsMap GetBaseWithModifiersList()
		{
			RecalculateIfDirty();
			return _maxWithModifiers.Clone();
		}

		public bool Contains(UnitStat stat)
		{
			RecalculateIfDirty();
			// FIGHTER counts as contained even when the modified map lacks it.
			return stat == UnitStat.FIGHTER || _maxWithModifiers.Contains(stat);
		}

		public UnitStatsHelper Helper()
		{
			return _stats.Helper();
		}

		private void RecalculateIfDirty()
		{
			if (!_isDirty)
			{
				return;
			}
			_isDirty = false;
			_max = _stats.GetBaseWithModifiersList();
			_maxWithModifiers = _max.Clone();
			_statsDelta = new UnitStatsMap(_statData);
			// The extra modifiers are applied to the clone, so _max keeps the wrapped provider's
			// values.
			StatModifiersApplicator.Create(_modifierProvider.GetStatModifiersList(), _statData, false).Apply(ref _maxWithModifiers);

			foreach (UnitStat stat in _maxWithModifiers.GetKeys())
			{
				if (!_statData.GetUnitStatDescription(stat).HasCurrent)
				{
					continue;
				}

				_statsDelta.Set(stat, ParameterValue.Create(_statData, stat, _maxWithModifiers.Get(stat).ExactInt() - _stats.GetBaseWithModifiers(stat).ExactInt()));
			}
		}
	}
}
