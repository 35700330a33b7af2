/*
 * Base for abilities acting on a unit: Init keeps the target as a BattleUnit, Process does nothing
 * and reports false, and Stop drops the unit's attack target when the ability asks, before the
 * base stop.
 */
namespace BattleEmulation
{
	public class BattleUnitAbility : BattleAbility
	{
		protected BattleUnit _unit;

		public override void Init(BattleObject battleObject, BattleCalculator battleCalculator,
			BattleEffectAbility battleEffectAbility)
		{
			base.Init(battleObject, battleCalculator, battleEffectAbility);
			_unit = _battleObject as BattleUnit;
		}

		public override bool Process()
		{
			return false;
		}

		public override void Stop()
		{
			if (_battleEffectAbility.Stopped)
			{
				return;
			}

			if (_unit != null && _battleEffectAbility.AbilityData.Ability.DropAttackTarget)
			{
				_unit.DropAttackTarget();
			}

			base.Stop();
		}
	}
}
