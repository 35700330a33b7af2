/*
 * Applies stat modifiers to a stats map in a fixed order: absolute modifiers, then an optional
 * health correction, then relative modifiers, then a clamp to each stat's described range. Each
 * pass first sums all modifiers of its kind per stat into scaled integers, so several modifiers on
 * one stat combine before being applied. Relative modifiers take effect on the value that absolute
 * modifiers have already raised.
 */
using System;
using System.Collections.Generic;
using BattleEmulation;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Units
{
    public class StatModifiersApplicator
    {
        /// <summary>
        /// Relative modifiers are expressed in thousandths, so 0.15 becomes 150, meaning 15 percent
        /// of the current value.
        /// </summary>
        private const int RelativeScaler = 1000;
        private static readonly double AllowableDoubleToIntConvertionDelta = 0.0001;

        private readonly IList<UnitStatModifier> _modifiers;
        private readonly IDataHelperStat _statData;
        private readonly bool _modifyHealthWithFighter;

        private StatModifiersApplicator(IList<UnitStatModifier> modifiers, IDataHelperStat statData, bool modifyHealthWithFighter)
        {
            // Copies the list so later changes to the caller's list do not affect this applicator.
            _modifiers = new List<UnitStatModifier>(modifiers);
            _statData = statData;
            _modifyHealthWithFighter = modifyHealthWithFighter;
        }

        public static StatModifiersApplicator Create(IList<UnitStatModifier> allModifiers, IDataHelperStat statData, bool modifyHealthWithFighter)
        {
            return new StatModifiersApplicator(allModifiers, statData, modifyHealthWithFighter);
        }

        public void Apply(ref UnitStatsMap target)
        {
            var absolute = CreateIntermediateModifierMap(false);
            foreach (var modifier in absolute)
            {
                var current = target.Get(modifier.Key);
                var delta = current.GetModifierAbsoluteDelta(modifier.Value);
                target.Set(modifier.Key, current + delta);
            }

            // HEALTH is added as zero when absent, so the health correction and the relative pass
            // can read it.
            if (!target.Contains(UnitStat.HEALTH))
            {
                target.Set(UnitStat.HEALTH, ParameterValue.Zero);
            }

            // The health correction reads the whole map after absolute modifiers. It runs only
            // when enabled at creation and the map has FIGHTER.
            if (_modifyHealthWithFighter && target.Contains(UnitStat.FIGHTER))
            {
                target.Set(_statData.GetCorrectedHealth(target.ToUnitStatValueList()));
            }

            // Relative modifiers run after absolute ones: base 100 with +20 absolute and 0.1
            // relative gives 120, then 120 * 100 / 1000 = 12 more, so 132.
            var relative = CreateIntermediateModifierMap(true);
            foreach (var modifier in relative)
            {
                var current = target.Get(modifier.Key);
                var delta = current.GetModifierRelativeDelta(modifier.Value, RelativeScaler);
                target.Set(modifier.Key, current + delta);
            }

            // Clamping happens once at the end, so intermediate values may lie outside the
            // described ranges.
            target.ClampAllWithStatDescription();
        }

        /// <summary>
        /// Returns per-stat sums of scaled integers for only the absolute or only the relative
        /// modifiers; absolute values use the stat's own scaler and relative values use
        /// RelativeScaler.
        /// </summary>
        private Dictionary<UnitStat, int> CreateIntermediateModifierMap(bool relative)
        {
            var result = new Dictionary<UnitStat, int>();
            foreach (var modifier in _modifiers)
            {
                if (modifier.IsRelative != relative)
                {
                    continue;
                }

                var description = _statData.GetUnitStatDescription(modifier.Stat);

                int scale = relative ? RelativeScaler : ParameterValue.ScaleToScaler(description.Scale);

                // For example, an absolute 1.5 on a stat with scale 1 becomes 15.
                double scaledValue = modifier.Value * (double)scale;
                if (!MathUtils.IsWholeNumber(scaledValue))
                {
                    var resultInt = MathUtils.RoundToInt(scaledValue);
                    double delta = Math.Abs(scaledValue - resultInt);
                    if (delta > AllowableDoubleToIntConvertionDelta)
                        PortableLog.Error("Not whole unit stat modifier scaled value (1): " + modifier.Value + " * " + scale + " = " + modifier.Value * scale + " Stat: " + modifier.Stat + " relative : " + relative);
                }

                // Each modifier is rounded on its own before summing, and a large rounding miss is
                // only logged.
                int convertedScaledValue = MathUtils.RoundToInt(scaledValue);
                if (!result.ContainsKey(modifier.Stat))
                {
                    result[modifier.Stat] = 0;
                }

                result[modifier.Stat] += convertedScaledValue;
            }

            return result;
        }
    }
}
