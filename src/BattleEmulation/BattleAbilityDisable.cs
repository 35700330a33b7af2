using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Keeps the unit from acting while it lasts: the unit is in the Disabled state, which
	/// IsDisabled reads.
	/// </summary>
	public class BattleAbilityDisable : BattleUnitAbility
	{
		public override bool Process()
		{
			_battleEffectAbility.Apply();
			// A teleporting unit lands as Disabled when its teleport is done.
			if (_unit != null && _unit.IsAlive() && !_unit.IsTeleport())
			{
				_unit.SetCurState(BattleObjectState.Disabled);
			}
			_battleCalculator.CheckActivateAbilities(ActivateType.ON_ABILITY_USE, _battleEffectAbility.AbilityData,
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
			Release();
		}

		public override void Abort()
		{
			if (_battleEffectAbility.Stopped)
				return;
			base.Abort();
			Release();
		}

		/// <summary>
		/// The unit acts again once no other disable effect holds it.
		/// </summary>
		private void Release()
		{
			if (_unit != null && _unit.IsDisabled() &&
				_unit.GetEffectAbilitiesByType(Ability.Types.Type.DISABLE).All(e => e.Stopped))
			{
				_unit.SetCurState(BattleObjectState.Idle);
			}
		}
	}
}
