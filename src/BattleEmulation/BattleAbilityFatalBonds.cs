using System;
using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Binds the unit to its attackers while it lasts: a share (the entry's Value) of the damage the
	/// unit loses is dealt back to the one who dealt it. The reflected damage ignores armour and is
	/// not reflected again.
	/// </summary>
	public class BattleAbilityFatalBonds : BattleUnitAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}

		public void ApplyDamage(BattleObject source, DamageType damageType, int damage)
		{
			var sourceUnit = source as BattleUnit;
			if (_battleEffectAbility.Stopped || sourceUnit == null || sourceUnit == _battleObject || !sourceUnit.IsAlive() || sourceUnit.IsDying())
				return;

			var entry = _battleEffectAbility.AbilityData.AbilityEntry.GetExtension<FatalBondsAbilityEntry>(FatalBondsAbilityEntry.Ext);
			var reflected = (int)Math.Round(damage * (double)entry.Value);
			if (reflected <= 0)
				return;

			sourceUnit.Damage(_battleObject, _battleEffectAbility.AbilityData,
				new DamageEntry(damageType, reflected, false, true, false, false));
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
