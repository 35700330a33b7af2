/*
 * Shifts the cooldowns of the target object's abilities that are currently cooling down, chosen by
 * tag filters in the ability's settings extension. When the include list is empty, all abilities
 * are candidates. Any ability carrying an excluded tag is then dropped. Each remaining ability on
 * cooldown is shifted by the entry's CooldownShift, and the effect is applied and ON_ABILITY_USE
 * triggers fire once for each shifted ability.
 */
using System.Linq;

namespace BattleEmulation
{
	public class BattleAbilityInstantCooldownShift : BattleAbility
	{	
		public override bool Process()
		{
			var ability = _battleEffectAbility.AbilityData.Ability.GetExtension<Sh.Settings.InstantCooldownShiftAbility>
				(Sh.Settings.InstantCooldownShiftAbility.Ext);
			var abilityEntry = _battleEffectAbility.AbilityData.AbilityEntry.GetExtension<Sh.Settings.InstantCooldownShiftAbilityEntry>
				(Sh.Settings.InstantCooldownShiftAbilityEntry.Ext);
			var abilities = ability.Filters.IncludedTagsNullOrEmpty ? 
				_battleObject.AbilitiesData :
				_battleObject.AbilitiesData.Where(a => a.Ability.TagsList
				.Intersect(ability.Filters.IncludedTagsList)
				.Any());
			var filteredAbilities = abilities.Where(a => !a.Ability.TagsList
				.Intersect(ability.Filters.ExcludedTagsList)
				.Any());
			var shifted = false;
			foreach (var abilityData in filteredAbilities)
			{
				// The HasCooldownShift test is the same on every pass, so an entry without a shift
				// shifts nothing and Process returns false.
				if (!_battleObject.IsAbilityOnCooldown(abilityData.ObjectAbilityId) || 
					!abilityEntry.HasCooldownShift)
					continue;

				_battleObject.ShiftAbilityCooldownAbsolute(abilityData.ObjectAbilityId, 
					abilityEntry.CooldownShift);
				_battleEffectAbility.Apply();
				_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
				shifted = true;
			}
			
			// True only if at least one ability was actually shifted.
			return shifted;
		}

	}
}
