/*
 * Wraps another stats provider and applies hero modifiers on top of its modified maxima,
 * recomputing lazily after SetDirty. For stats that have a current value, the current value is
 * derived from the wrapped provider's ratio of current to maximum, applied to the new maximum.
 * Base values pass straight through, and stats without a current value report the modified
 * maximum.
 */
using Sh.Settings;

namespace Sh.Units.Stats
{
    /// <summary>
    /// Scales up <see cref="IUnitStatsProvider"/> instead of shifting the points up.
    /// </summary>
    public class ScaledUnitStats : IUnitStatsProvider
    {
        private readonly IUnitStatsProvider _stats;
        private readonly IDataHelperStat _statData;
        private readonly IUnitStatsModifierProvider _modifierProvider;

        private UnitStatsMap _max;
        private UnitStatsMap _maxWithModifiers;
        private bool _isDirty;

        public ScaledUnitStats(IUnitStatsProvider stats, IDataHelperStat statData, IUnitStatsModifierProvider modifierProvider)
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
            if (!_statData.GetUnitStatDescription(stat).HasCurrent)
            {
                return GetBaseWithModifiers(stat);
            }

            // For example, a wrapped current of 50 out of 100 gives 0.5; with a modified maximum
            // of 160 the result is 80, and the int cast truncates any fraction.
            double ratio = (double)_stats.GetCurrent(stat).ExactInt() / _stats.GetBaseWithModifiers(stat).ExactInt();
            return ParameterValue.Create(_statData, stat, (int)(GetBaseWithModifiers(stat).ExactInt() * ratio));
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
            // FIGHTER is reported as present even if the wrapped provider lacks it.
            return stat == UnitStat.FIGHTER || _stats.Contains(stat);
        }

        public UnitStatsHelper Helper()
        {
            return _stats.Helper();
        }

        private void RecalculateIfDirty()
        {
            if (!_isDirty)
                return;

            _isDirty = false;

            // Modifiers are applied to a copy of the wrapped provider's modified maxima, with the
            // health correction turned off.
            _max = _stats.GetBaseWithModifiersList();

            _maxWithModifiers = _max.Clone();

            var modifiersList = _modifierProvider.GetStatModifiersList();
            StatModifiersApplicator.Create(modifiersList, _statData, false).Apply(ref _maxWithModifiers);
        }
    }
}
