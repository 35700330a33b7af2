/*
 * Base class for battle abilities acting on one battle object. Init must run first, storing the
 * target, the calculator and the effect. Subclasses implement Process, and Start, Stop and Abort
 * mark the ability's lifetime. Stop and Abort both stop the effect and report the ability's end to
 * the calculator's BattleTurns.
 */
using Sh.Settings;
using Sh.Utils;

namespace BattleEmulation
{
	public abstract class BattleAbility
	{
		protected BattleObject _battleObject;
		protected BattleCalculator _battleCalculator;
		protected BattleEffectAbility _battleEffectAbility;

		public virtual void Init(BattleObject battleObject, BattleCalculator battleCalculator, BattleEffectAbility battleEffectAbility)
		{
			_battleObject = battleObject;
			_battleCalculator = battleCalculator;
			_battleEffectAbility = battleEffectAbility;
		}

		public abstract bool Process();

		public virtual void Start()
		{
			// Only a BattleUnit can be dropped from attackers' targets; other battle objects are
			// left untouched.
			if (_battleEffectAbility.AbilityData.Ability.RemoveFromTargeting)
			{
				BattleUnit battleUnit = _battleObject as BattleUnit;
				if (battleUnit != null)
				{
					battleUnit.DropAttackersTargets();
				}
			}
		}

		public virtual void Stop()
		{
			_battleEffectAbility.Stop();
			_battleCalculator.BattleTurns.AbilityResultEnd(_battleEffectAbility.Caster.Id, _battleObject.Id, _battleEffectAbility.AbilityData);
		}

		public virtual void Abort()
		{
			_battleEffectAbility.Stop();
			_battleCalculator.BattleTurns.AbilityResultEnd(_battleEffectAbility.Caster.Id, _battleObject.Id, _battleEffectAbility.AbilityData);
		}

		public virtual bool ShouldStopOnZoneChange()
		{
			return false;
		}
	}
}
