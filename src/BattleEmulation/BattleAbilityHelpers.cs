/*
 * Carries per-cast modifiers for abilities and counts battle units against an activation
 * condition.
 */
using System.Linq;
using Sh.Settings;

namespace BattleEmulation {
    public class AbilityCastContext {
        /// <summary>
        /// Default cast context with a DamageMultiplier of 1.0 and a DisableReduction of 0.0.
        /// </summary>
        public static readonly AbilityCastContext Default = new AbilityCastContext(1.0, 0.0);

        public AbilityCastContext(double damageMultiplier, double disableReduction) {
            DamageMultiplier = damageMultiplier;
            DisableReduction = disableReduction;
        }

        public double DamageMultiplier { get; private set; }
        public double DisableReduction { get; private set; }
    }
    public static class UnitCountConditionHelper {
        public static bool IsSatisfied(BattleCalculator battleCalculator, BattleObject source, ActivateAbilityCondition condition, bool dead) {
            // Counts only units flagged Initial. When dead is true only dead units count;
            // otherwise both dead and dying units are excluded.
            var count = battleCalculator.GetActiveBattleUnitList().Count(u => {
                if (!u.Initial) {
                    return false;
                }
                if ((dead && !u.IsDead()) || (!dead && (u.IsDead() || u.IsDying()))) {
                    return false;
                }
                // ENEMY drops units that share the source's DefaultSide, and TEAMMATES drops units
                // on the other side. With no team set, both sides count.
                if (condition.HasTeam) {
                    if (condition.Team == TargetTypeTeam.ENEMY && source.DefaultSide == u.DefaultSide ||
                        condition.Team == TargetTypeTeam.TEAMMATES && source.DefaultSide != u.DefaultSide) {
                        return false;
                    }
                }
                return !condition.HasWeaponRole || u.Role == condition.WeaponRole;
            });

            // The resulting count is compared with condition.Count using condition.CountComparer.
            return BattleCalculator.IsComparisonValid(count, condition.Count, condition.CountComparer);
        }
    }
}
