/*
 * Revives a unit in two steps. Process only sets the Revive state and reports the unit count
 * change. Stop does the actual revival: it heals the unit and clears its resurrector. It then
 * moves the unit to a free spot if its position doesn't fit the zone, sets it to Idle, and fires
 * ON_ABILITY_USE triggers.
 */
using System;
using Sh.Settings;

namespace BattleEmulation
{
	public class BattleAbilityRevive : BattleUnitAbility
	{
	
		public override bool Process()
		{
			_unit.SetCurState(BattleObjectState.Revive);
			_battleEffectAbility.Apply();
			_battleCalculator.UnitCountChanged(_unit);
			return true;
		}

		public override void Stop()
		{
			if (_battleEffectAbility.Stopped)
				return;
			
			var abilityEntry = _battleEffectAbility.AbilityData.AbilityEntry;
			var reviveExtension = abilityEntry.GetExtension<ReviveAbilityEntry>(ReviveAbilityEntry.Ext);
			// Example: Absolute 100, Relative 0.25, MaxHealth 800 gives 100 + 200 = 300, plus the
			// magic bonus only when the caster is a BattleUnit, then rounded to int.
			double healAmount = reviveExtension.ReviveHealth.Absolute;
			healAmount += _unit.MaxHealth * reviveExtension.ReviveHealth.Relative;
			var caster = _battleEffectAbility.Caster as BattleUnit;
			if (caster != null)
				healAmount += BattleHelper.GetCalculatedMagicBonus(_battleEffectAbility.AbilityData.Ability, 
					caster.GetCurStat(UnitStat.MAGIC));
			// ResultValue holds what Heal returns, and the triggers after base.Stop receive that
			// value.
			_battleEffectAbility.ResultValue = _unit.Heal(_battleEffectAbility.Caster, _battleEffectAbility.AbilityData, 
				(int)Math.Round(healAmount));
			_unit.Resurrector = null;
			
			Vector2d reapperPos = _unit.CurPos;
			// The unit stays put when its current position fits the zone; only otherwise is a free
			// position searched for around it.
			if (!_battleCalculator.CanStayInZone(_unit.Id, reapperPos, _unit.Radius, 1))
			{
				_battleCalculator.TryGetFreePosAround(_unit.Id, reapperPos, _unit.Radius,
					18, 0, out reapperPos);
				_unit.SetPos(reapperPos);
			}
			
			_battleCalculator.UpdateTargetsRequired();		
			_unit.SetCurState(BattleObjectState.Idle);
            base.Stop();
            _battleCalculator.CheckActivateAbilities(Sh.Settings.ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData, 
				_battleEffectAbility.Caster, _unit, _battleEffectAbility.ResultValue, _battleEffectAbility.Targets,
				AbilityCastContext.Default);
		}
	}
}
