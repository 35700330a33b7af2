/*
 * Refunds the ability this effect depends on (DependedAbilityData). If the activate trigger is
 * flagged for a player, the calculator refunds the player ability by its id. Otherwise the
 * depended ability is activated again on the unit as a one-item list. With no activate trigger
 * nothing is refunded, yet the effect is still applied and ON_ABILITY_USE triggers fire.
 */
using System.Collections.Generic;

namespace BattleEmulation
{
	public class BattleAbilityRefundSpell : BattleUnitAbility
	{	
		public override bool Process()
		{
			BattleAbilityData abilityData = _battleEffectAbility.DependedAbilityData;
			if (_battleEffectAbility.AbilityData.Ability.HasActivateTrigger)
			{
				if (_battleEffectAbility.AbilityData.Ability.ActivateTrigger.HasPlayer && 
					_battleEffectAbility.AbilityData.Ability.ActivateTrigger.Player)
				{
					_battleCalculator.RefundPlayerAbility(abilityData.ObjectAbilityId);
				}
				else
				{
					var refundAbilityList = new List<BattleAbilityData>();
					refundAbilityList.Add(abilityData);
					// The list is captured by the lambda, so the unit activates exactly the
					// depended ability, with value 0 and an empty id list.
					_unit.ActivateAbilities(() => refundAbilityList, null, null,
						_battleEffectAbility.AbilityData, 0, new List<int>(), AbilityCastContext.Default);
				}
			}
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, 
				_battleEffectAbility.AbilityData, _battleEffectAbility.Caster, _battleObject, 
				_battleEffectAbility.ResultValue, _battleEffectAbility.Targets, AbilityCastContext.Default);
			return true;
		}

		public override void Stop()
		{
			if (_battleEffectAbility.Stopped) return;
			base.Stop();
		}

	}
}
