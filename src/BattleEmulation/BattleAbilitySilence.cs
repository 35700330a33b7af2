/*
 * Silences the target object. If it already has effects of this type, the new one is not applied.
 * Instead, each existing effect's end moves to now + SilenceDuration when that is later, so
 * silences extend rather than stack. Otherwise the effect applies and fires triggers, and Stop
 * ends it at the current time.
 */
using System;

namespace BattleEmulation
{
	public class BattleAbilitySilence : BattleUnitAbility
	{	
		public override bool Process()
		{
			var ability = _battleEffectAbility.AbilityData.Ability;
			var abilityEntry = _battleEffectAbility.AbilityData.AbilityEntry;

			var abilities = _battleObject.GetEffectAbilitiesByType(ability.Type);

			if (abilities.Count > 0)
			{
				var silence = abilityEntry.GetExtension<Sh.Settings.SilenceAbilityEntry>(Sh.Settings.SilenceAbilityEntry.Ext);
				var newEndTime = _battleCalculator.BattleTime + silence.SilenceDuration;
				foreach (var otherAbility in abilities)
				{
					var otherEndTime = otherAbility.EndTime;
					// Example: at time 4 with SilenceDuration 3, an effect ending at 6 moves to 7,
					// while one ending at 8 is kept.
					if (newEndTime > otherEndTime)
					{
						otherAbility.ChangeEndTime(_battleCalculator.BattleTime + silence.SilenceDuration);
					}
				}
				// False signals that this effect itself was not applied.
				return false;
			}

			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}
		
		public override void Stop()
		{
			if (_battleEffectAbility.Stopped)
				return;
			_battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
			base.Stop();
		}

	}
}
