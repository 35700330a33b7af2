using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
	/// <summary>
	/// Buffs of different abilities always stack. A buff of the same ability as one already on the
	/// object does not: the stronger stays, so a stronger new buff stops the old one, and a weaker
	/// one is not applied.
	/// </summary>
	public static class BattleAbilityBuffHelper
	{
		public static bool ApplyBuff(BattleObject battleObject, BattleEffectAbility buffEffect)
		{
			int abilityId = buffEffect.AbilityData.AbilityEntry.AbilityId;
			double strength = GetStrength(buffEffect);

			var sameBuffs = battleObject.GetEffectAbilitiesByType(Ability.Types.Type.BUFF)
				.Where(e => e != buffEffect && !e.Stopped && e.AbilityData.AbilityEntry.AbilityId == abilityId)
				.ToList();

			if (sameBuffs.Any(e => GetStrength(e) > strength))
				return false;

			foreach (var sameBuff in sameBuffs)
			{
				if (sameBuff.BattleAbility != null)
					sameBuff.BattleAbility.Stop();
				else
					sameBuff.Stop();
			}

			return true;
		}

		/// <summary>
		/// The sum of the buff's stat and damage modifiers, relative values taken as they stand.
		/// </summary>
		private static double GetStrength(BattleEffectAbility buffEffect)
		{
			var entry = buffEffect.AbilityData.AbilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
			if (entry == null)
				return 0;

			double strength = 0;
			foreach (var statModifier in entry.StatsModifiersList)
				strength += statModifier.StatModifier.HasRelative ? statModifier.StatModifier.Relative : statModifier.StatModifier.Absolute;
			if (entry.HasDamageMultiplier)
				strength += entry.DamageMultiplier;
			if (entry.HasDamageModifier)
				strength += entry.DamageModifier.HasRelative ? entry.DamageModifier.Relative : entry.DamageModifier.Absolute;
			if (entry.HasChangeHealthMultiplier)
				strength += entry.ChangeHealthMultiplier;
			return strength;
		}
	}
}
