/*
 * Summon effect with no state of its own: Process applies it, fires ON_ABILITY_USE triggers with
 * its result value and targets, and returns true.
 */
namespace BattleEmulation
{
	public class BattleAbilitySummon : BattleAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}
	}
}
