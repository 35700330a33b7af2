/*
 * Blindness ability. Process always applies the effect, fires ON_ABILITY_USE activations and
 * reports success. Stop ends the effect at the current battle time.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilityBlindness : BattleUnitAbility
	{
		public BattleAbilityBlindness()
		{
		}

		public override bool Process()
		{
			this._battleEffectAbility.Apply();
			this._battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, this._battleEffectAbility.AbilityData, this._battleEffectAbility.Caster, this._battleObject, this._battleEffectAbility.ResultValue, this._battleEffectAbility.Targets, AbilityCastContext.Default);
			return true;
		}

		public override void Stop()
		{
			// An already stopped effect returns here, so its end time is not moved and its end is
			// not reported twice.
			if (this._battleEffectAbility.Stopped)
			{
				return;
			}
			this._battleEffectAbility.ChangeEndTime(this._battleCalculator.BattleTime);
			base.Stop();
		}
	}
}
