/*
 * Default per-ability rules used by the helper factory: duration is zero, cooldown and use chance
 * come from the entry when it sets them and from the ability otherwise, and a unit qualifies while
 * alive and not dying.
 */
using Sh.Settings;

namespace BattleEmulation
{
	public class BaseAbilityHelper : IBattleAbilityHelper
	{
		protected readonly Ability _ability;
		protected readonly AbilityEntry _abilityEntry;

		public BaseAbilityHelper(Ability ability, AbilityEntry entry)
		{
			_ability = ability;
			_abilityEntry = entry;
		}

		public virtual double GetDuration()
		{
			return 0;
		}

		public virtual double GetCooldown()
		{
			return _abilityEntry.HasCooldown ? _abilityEntry.Cooldown : _ability.Cooldown;
		}

		public virtual double GetUseChance()
		{
			return _abilityEntry.HasUseChance ? _abilityEntry.UseChance : _ability.UseChance;
		}

		public virtual bool CanProcessAbility(BattleUnit unit)
		{
			return unit.IsAlive() && !unit.IsDying();
		}
	}
}
