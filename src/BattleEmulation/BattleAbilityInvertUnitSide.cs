/*
 * Switches a unit to the other side for a while. If the unit already carries effects of this type,
 * no second inversion happens. A caster on the unit's default side aborts those effects. Any other
 * caster pushes their end times out to now + ControlDuration. Stop and Abort recover the side and
 * end the effect at the current battle time, and the effect ends on zone change.
 */
namespace BattleEmulation
{
	public class BattleAbilityInvertUnitSide : BattleUnitAbility
	{	
		public override bool Process()
		{
			var ability = _battleEffectAbility.AbilityData.Ability;
			var abilityEntry = _battleEffectAbility.AbilityData.AbilityEntry;

			var abilities = _battleObject.GetEffectAbilitiesByType(ability.Type);

			if (abilities.Count > 0)
			{
				// In both branches of this block the new effect is not applied and Process returns
				// false.
				if (_battleEffectAbility.Caster.Side == _unit.DefaultSide)
				{
					foreach (var otherAbility in abilities)
						otherAbility.BattleAbility.Abort();
					return false;
				}
				var extension = abilityEntry.GetExtension<Sh.Settings.InvertUnitSideAbilityEntry>
					(Sh.Settings.InvertUnitSideAbilityEntry.Ext);
				var newEndTime = _battleCalculator.BattleTime + extension.ControlDuration;
				foreach (var otherAbility in abilities)
				{
					var otherEndTime = otherAbility.EndTime;
					// Only extends, never shortens: at BattleTime 10 with ControlDuration 5, an
					// effect ending at 12 moves to 15, while one ending at 20 is kept.
					if (newEndTime > otherEndTime)
					{
						otherAbility.ChangeEndTime(_battleCalculator.BattleTime + extension.ControlDuration);
					}
				}
				return false;
			}

			_unit.InverseSide();

			_battleEffectAbility.Apply();
			_battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
				_battleEffectAbility.Caster, _battleObject, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
			return true;
		}
		
		public override void Stop()
		{
			// The Stopped guard keeps a repeated Stop or Abort from recovering the side a second
			// time.
			if (_battleEffectAbility.Stopped) return;
			_unit.RecoverSide();
			_battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
			base.Stop();
		}
				
		public override void Abort()
		{
			if (_battleEffectAbility.Stopped) return;
			_unit.RecoverSide();
			_battleEffectAbility.ChangeEndTime(_battleCalculator.BattleTime);
			base.Abort();
		}

		public override bool ShouldStopOnZoneChange()
		{
			return true;
		}

	}
}
