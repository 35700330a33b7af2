/*
 * Emulates a default-attack projectile whose speed comes from the DefaultAttackAbility extension.
 * On a hit, the source object applies its attack ability either to the single target or, for an
 * area ability without MultiProjectile, to every living unit in the area around the target except
 * the target's enemies.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    public class DefaultAttackProjectile : SimpleBattleProjectileBase
    {
        /// <summary>
        /// The source object also serves as the emitter.
        /// </summary>
        public DefaultAttackProjectile(BattleObject sourceObject,
            BattleUnit targetUnit, BattleAbilityData abilityData, BattleCalculator battleCalculator)
        : base(sourceObject, sourceObject, targetUnit, abilityData, battleCalculator)
        {
            _projectileSpeed = abilityData.Ability.GetExtension<DefaultAttackAbility>(DefaultAttackAbility.Ext).ProjectileSpeed;
        }

        protected override void ProcessHit()
        {
            var sourceObject = SourceObject;

            // If the calculator no longer returns the unit, the hit applies nothing.
            var targetUnit = _battleCalculator.GetUnitById(TargetUnit.Id);

            if (targetUnit == null)
            {
                return;
            }

            var defaultAbility = AbilityData.Ability.GetExtension<DefaultAttackAbility>(DefaultAttackAbility.Ext);

            // When MultiProjectile is set, the area branch is skipped even for an area ability,
            // and only the hit target is affected.
            if (AbilityData.Ability.HasArea && !defaultAbility.MultiProjectile)
            {
                var units = _battleCalculator.GetUnitsInCircle(targetUnit.CurPos, AbilityData.Ability.Area);
                // Removing the units the target counts as enemies leaves only those on the
                // target's own side of the split, the target included.
                var enemies = targetUnit.EnemyUnits(false);

                foreach (var enemy in enemies)
                {
                    if (units.Contains(enemy))
                    {
                        units.Remove(enemy);
                    }
                }

                foreach (var unit in units)
                {
                    if (unit.IsAlive())
                    {
                        sourceObject.ApplyAttackAbility(unit, AbilityData, _cachedSourceEffects);
                    }
                }
            }
            else
            {
                sourceObject.ApplyAttackAbility(targetUnit, AbilityData, _cachedSourceEffects);
            }
        }
    }
}
