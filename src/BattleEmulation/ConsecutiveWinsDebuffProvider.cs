/*
 * Turns a signed win streak into damage and heal multipliers for the attacker and defender. The
 * side holding the streak deals more damage and heals less, while the other side deals less
 * damage. If no modifiers are configured, or before the first update, every multiplier stays 1.0.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation {
    internal class ConsecutiveWinsDebuffProvider
    {
        private readonly IList<double> _debuffModifiers;
        private readonly Dictionary<Side, MultiplierPair> _currentMultipliers =
            new Dictionary<Side, MultiplierPair>
            {
                { Side.SIDE_ATTACKER, new MultiplierPair { DamageMultiplier = 1.0, HealMultiplier = 1.0 } },
                { Side.SIDE_DEFENDER, new MultiplierPair { DamageMultiplier = 1.0, HealMultiplier = 1.0 } }
            };

        private class MultiplierPair
        {
            public double DamageMultiplier { get; set; }
            public double HealMultiplier { get; set; }
        }

        public ConsecutiveWinsDebuffProvider(IList<double> debuffModifiers)
        {
            _debuffModifiers = debuffModifiers;
        }

        public void UpdateDebuffModifier(int winsCounter)
        {
            if (_debuffModifiers == null || _debuffModifiers.Count == 0)
                return;

            // A streak of n uses index |n|-1, capped at the last entry. Zero uses index 0, but
            // Sign(0) keeps damage at 1.0 and heal stays 1.0. For example, with modifiers [0.1,
            // 0.2] and a streak of -5: index 1, mod 0.2, attacker damage 0.8, defender damage 1.2,
            // defender heal 0.8.
            var multiplierIdx = winsCounter == 0
                ? 0
                : Math.Min(Math.Abs(winsCounter) - 1, _debuffModifiers.Count - 1);

            var mod = _debuffModifiers[multiplierIdx];

            _currentMultipliers[Side.SIDE_ATTACKER] = new MultiplierPair
            {
                DamageMultiplier = 1.0 + Math.Sign(winsCounter) * mod,
                HealMultiplier = winsCounter > 0 ? 1.0 - mod : 1.0
            };

            _currentMultipliers[Side.SIDE_DEFENDER] = new MultiplierPair
            {
                DamageMultiplier = 1.0 - Math.Sign(winsCounter) * mod,
                HealMultiplier = winsCounter < 0 ? 1.0 - mod : 1.0
            };
        }

        /// <summary>
        /// Only attacker and defender keys exist; any other side throws KeyNotFoundException.
        /// </summary>
        public double GetDebuffMultiplier(Side unitSide, bool heal)
        {
            return heal ?
                _currentMultipliers[unitSide].HealMultiplier
                : _currentMultipliers[unitSide].DamageMultiplier;
        }
    }
}
