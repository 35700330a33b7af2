/*
 * Maps every ability type to a constructor of its helper, so callers get type-specific duration,
 * cooldown and use-chance rules from one call. The static constructor runs once, walks all values
 * of the type enum and fills the table before CreateHelper can read it. Several named types, and
 * any enum value not named in the switch, fall back to BaseAbilityHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
	public static class BattleAbilityHelperFactory
	{
		/// <summary>
		/// Keyed by ability type; each value builds a fresh helper from an ability and its entry.
		/// It is written only in the static constructor and only read afterwards.
		/// </summary>
		private static readonly Dictionary<Ability.Types.Type, Func<Ability, AbilityEntry, IBattleAbilityHelper>>
			_creators =
				new Dictionary<Ability.Types.Type, Func<Ability, AbilityEntry, IBattleAbilityHelper>>();

		static BattleAbilityHelperFactory()
		{
			// Enumerating the enum itself, rather than relying on the listed cases, puts a key in
			// the table for every defined value; a newly added enum value lands in the default
			// branch.
			var abilityValues = Enum
				.GetValues(typeof(Ability.Types.Type)).Cast<Ability.Types.Type>().ToList();
			foreach (var abilityType in abilityValues)
			{
				switch (abilityType)
				{
					case Ability.Types.Type.EMPTY:
						_creators[abilityType] = (ability, entry) => new EmptyAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.REVIVE:
						_creators[abilityType] = (ability, entry) => new ReviveAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.DISABLE:
						_creators[abilityType] = (ability, entry) => new DisableAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.BUFF:
						_creators[abilityType] = (ability, entry) => new BuffAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.CHANGE_HEALTH:
						_creators[abilityType] = (ability, entry) => new ChangeHealthAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.SHIELD:
						_creators[abilityType] = (ability, entry) => new ShieldAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.TELEPORT:
						_creators[abilityType] = (ability, entry) => new TeleportAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.CHANGE_ATTACK_TARGET:
						_creators[abilityType] = (ability, entry) => new ChangeTargetAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.SILENCE:
						_creators[abilityType] = (ability, entry) => new SilenceAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.INVERT_UNIT_SIDE:
						_creators[abilityType] = (ability, entry) => new InvertUnitSideAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
						_creators[abilityType] = (ability, entry) => new SubabilityCustomAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.IGNORE_TARGETING:
						_creators[abilityType] = (ability, entry) => new IgnoreTargetingAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.BLINDNESS:
						_creators[abilityType] = (ability, entry) => new BlindnessAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.CHANGE_ARMOR:
						_creators[abilityType] = (ability, entry) => new ChangeArmorAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.DISARM:
						_creators[abilityType] = (ability, entry) => new DisarmAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.SUMMON:
						_creators[abilityType] = (ability, entry) => new SummonAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.REFUND_SPELL:
						_creators[abilityType] = (ability, entry) => new RefundSpellAbilityHelper(ability, entry);
						break;
					// DEFAULT_ATTACK, STOP_EFFECTS, CHAIN_PROJECTILE and INSTANT_COOLDOWN_SHIFT
					// get the plain base helper explicitly, giving them zero duration and the
					// entry-or-ability cooldown.
					case Ability.Types.Type.DEFAULT_ATTACK:
						_creators[abilityType] = (ability, entry) => new BaseAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.STOP_EFFECTS:
						_creators[abilityType] = (ability, entry) => new BaseAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.CHAIN_PROJECTILE:
						_creators[abilityType] = (ability, entry) => new BaseAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.SUBABILITY_WAVES:
						_creators[abilityType] = (ability, entry) => new SubabilityWavesAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.FATAL_BONDS:
						_creators[abilityType] = (ability, entry) => new FatalBondsAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.REVIVE_BAN:
						_creators[abilityType] = (ability, entry) => new ReviveBanAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.INSTANT_COOLDOWN_SHIFT:
						_creators[abilityType] = (ability, entry) => new BaseAbilityHelper(ability, entry);
						break;
					case Ability.Types.Type.CHANGE_ATTACK_DAMAGE:
						_creators[abilityType] = (ability, entry) => new ChangeAttackDamageHelper(ability, entry);
						break;
					// Catch-all for enum values with no case above, so no defined type is left
					// without a creator.
					default:
						_creators[abilityType] = (ability, entry) => new BaseAbilityHelper(ability, entry);
						break;
				}
			}
		}

		/// <summary>
		/// Looks up the creator by the ability's own Type and invokes it with the given entry; each
		/// call returns a new helper. A Type holding a number outside the enum's defined values has
		/// no key, so the dictionary indexer throws KeyNotFoundException.
		/// </summary>
		public static IBattleAbilityHelper CreateHelper(Ability ability, AbilityEntry entry)
		{
			return _creators[ability.Type](ability, entry);
		}
	}
}
