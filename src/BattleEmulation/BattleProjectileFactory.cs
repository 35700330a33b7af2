
/*
 * Builds projectiles and registers each one with the battle calculator through AddProjectile
 * before returning it. The caller always gets a projectile the calculator already tracks.
 */
namespace BattleEmulation
{
    public static class BattleProjectileFactory
    {
        public static DefaultAttackProjectile CreateDefaultAttackProjectile(BattleCalculator battleCalculator, BattleObject sourceObject, BattleUnit targetUnit, BattleAbilityData abilityData)
        {
            DefaultAttackProjectile result = new DefaultAttackProjectile(sourceObject, targetUnit, abilityData, battleCalculator);
            battleCalculator.AddProjectile(result);

            return result;
        }

        /// <summary>
        /// A chain projectile takes a separate emitter, so it can start from an object other than
        /// its source.
        /// </summary>
        public static ChainProjectile CreateChainProjectile(BattleCalculator battleCalculator, BattleObject sourceObject, BattleObject emitterObject, BattleUnit targetUnit, BattleAbilityData abilityData)
        {
            ChainProjectile result = new ChainProjectile(sourceObject, emitterObject, targetUnit, abilityData, battleCalculator);
            battleCalculator.AddProjectile(result);

            return result;
        }
    }
}
