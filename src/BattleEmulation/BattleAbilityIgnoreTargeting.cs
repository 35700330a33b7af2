using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Makes the unit untargetable while it lasts for the casters whose weapon role, and the
	/// abilities whose type, the ability lists; an empty list matches every role or type. The
	/// unit can still target itself.
	/// </summary>
	public class BattleAbilityIgnoreTargeting : BattleUnitAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}

		public bool CanBeTargetFor(BattleObject caster, Ability ability)
		{
			if (_battleEffectAbility.Stopped || caster == _battleObject)
				return true;

			var ignoreTargeting = _battleEffectAbility.AbilityData.Ability.GetExtension<IgnoreTargetingAbility>(IgnoreTargetingAbility.Ext);
			if (ignoreTargeting == null)
				return false;

			var casterUnit = caster as BattleUnit;
			bool roleMatches = ignoreTargeting.WeaponRolesNullOrEmpty
				|| (casterUnit != null && ignoreTargeting.WeaponRolesList.Contains(casterUnit.Role));
			bool typeMatches = ignoreTargeting.AbilityTypesNullOrEmpty
				|| (ability != null && ignoreTargeting.AbilityTypesList.Contains(ability.Type));
			return !(roleMatches && typeMatches);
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
