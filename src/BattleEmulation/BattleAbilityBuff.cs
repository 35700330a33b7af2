/*
 * Buff ability. Process first asks BattleAbilityBuffHelper to apply the buff. If that fails, it
 * returns false without applying the effect or firing ON_ABILITY_USE activations.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilityBuff : BattleAbility
	{
		public BattleAbilityBuff()
		{
		}

		public override bool Process()
		{
			if (!BattleAbilityBuffHelper.ApplyBuff(this._battleObject, this._battleEffectAbility))
			{
				return false;
			}
			this._battleEffectAbility.Apply();
			this._battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, this._battleEffectAbility.AbilityData, this._battleEffectAbility.Caster, this._battleObject, this._battleEffectAbility.ResultValue, this._battleEffectAbility.Targets, AbilityCastContext.Default);
			return true;
		}

		public override void Stop()
		{
			// Repeated Stop calls are ignored, so the end time change and the BattleTurns end
			// report each happen once.
			if (this._battleEffectAbility.Stopped)
			{
				return;
			}
			this._battleEffectAbility.ChangeEndTime(this._battleCalculator.BattleTime);
			base.Stop();
		}
	}
}
