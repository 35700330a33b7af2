/*
 * Fills a replacements set for an ability description from an ability entry and its ability data.
 * Build first adds the placeholders every ability has, taking cooldown and use chance from the
 * entry when set and from the ability otherwise. It then runs the builder registered for the
 * ability's type, if there is one. InitDescriptionsBuilders must fill that static table before
 * Build can find any type builder. Every value passes through Colorize with this instance's color.
 */
using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI
{
	/// <summary>
	/// Makes the replacements of an ability's description from its entry: the values that every
	/// ability has, then the values of its kind (heal and damage, stat buffs, disable time), under
	/// the same placeholders that the magic power bonus fills.
	/// </summary>
	public class AbilityDescriptionReplacementsInfoBuilder : IAbilityDescriptionReplacementsBuilder
	{
		/// <summary>
		/// Signature of the per-type builders. Colorize is passed in because the builders are
		/// static while the color belongs to the instance.
		/// </summary>
		private delegate void TypeReplacements(AbilityEntry entry, Ability ability, AbilityDescriptionReplacementsInfo replacements, Func<string, string> colorize);

		/// <summary>
		/// Shared by all instances and empty until InitDescriptionsBuilders runs; until then Build
		/// adds only the common placeholders.
		/// </summary>
		private static readonly Dictionary<Ability.Types.Type, TypeReplacements> TypeBuilders = new Dictionary<Ability.Types.Type, TypeReplacements>();

		private readonly Ability _ability;
		private readonly AbilityEntry _entry;
		private readonly string _color;

		public AbilityDescriptionReplacementsInfoBuilder(AbilityEntry entry, string color)
		{
			_entry = entry;
			// Build checks this for null and then adds nothing.
			_ability = DataHelper.AbilityData.GetAbilityById(entry.AbilityId);
			_color = color;
		}

		/// <summary>
		/// Sets up the builders of the kinds of ability; run once the data is loaded.
		/// </summary>
		public static void InitDescriptionsBuilders()
		{
			// Clearing first leaves only these three types registered.
			TypeBuilders.Clear();
			TypeBuilders[Ability.Types.Type.CHANGE_HEALTH] = AddChangeHealth;
			TypeBuilders[Ability.Types.Type.BUFF] = AddBuff;
			TypeBuilders[Ability.Types.Type.DISABLE] = AddDisable;
		}

		public AbilityDescriptionReplacementsInfo Build(AbilityDescriptionReplacementsInfo replacements)
		{
			if (_ability == null)
			{
				return replacements;
			}
			// Entry values override the ability's values one at a time. For example, an entry with
			// a use chance but no cooldown uses the ability's cooldown and its own use chance.
			float cooldown = _entry.HasCooldown ? _entry.Cooldown : _ability.Cooldown;
			float useChance = _entry.HasUseChance ? _entry.UseChance : _ability.UseChance;
			replacements.Add("{cooldown}", Colorize(AbilityDescriptionFormatter.FormatFloat(cooldown)));
			replacements.Add("{useChance}", Colorize(AbilityDescriptionFormatter.FormatPercent(useChance)));
			// Duration, area and distance come only from the ability, never from the entry.
			replacements.Add("{duration}", Colorize(AbilityDescriptionFormatter.FormatFloat(_ability.Duration)));
			replacements.Add("{area}", Colorize(AbilityDescriptionFormatter.FormatFloat(_ability.Area)));
			replacements.Add("{distance}", Colorize(AbilityDescriptionFormatter.FormatFloat(_ability.Distance)));

			TypeReplacements typeReplacements;
			if (TypeBuilders.TryGetValue(_ability.Type, out typeReplacements))
			{
				typeReplacements(_entry, _ability, replacements, Colorize);
			}
			return replacements;
		}

		private string Colorize(string value)
		{
			return AbilityDescriptionFormatter.Colorize(value, _color);
		}

		/// <summary>
		/// An absolute value as a number, a relative one as a percentage.
		/// </summary>
		private static string FormatModifier(ValueModifier modifier)
		{
			// When both are set, the absolute value is used.
			return modifier.HasAbsolute
				? AbilityDescriptionFormatter.FormatInt(modifier.Absolute)
				: AbilityDescriptionFormatter.FormatPercent(modifier.Relative);
		}

		private static void AddChangeHealth(AbilityEntry entry, Ability ability, AbilityDescriptionReplacementsInfo replacements, Func<string, string> colorize)
		{
			var changeHealth = entry.GetExtension(ChangeHealthAbilityEntry.Ext);
			if (changeHealth == null)
			{
				return;
			}
			if (changeHealth.HasHeal)
			{
				replacements.Add("{heal}", colorize(FormatModifier(changeHealth.Heal)));
			}
			// Each damage modifier adds the shared {damage} key and a key suffixed with its damage
			// type. With several modifiers, {damage} is added once for each.
			foreach (DamageValueModifier damage in changeHealth.DamageList)
			{
				replacements.Add("{damage}", colorize(FormatModifier(damage.DamageModifier)));
				replacements.Add("{damage_" + damage.Type + "}", colorize(FormatModifier(damage.DamageModifier)));
			}
		}

		private static void AddBuff(AbilityEntry entry, Ability ability, AbilityDescriptionReplacementsInfo replacements, Func<string, string> colorize)
		{
			var buff = entry.GetExtension(BuffAbilityEntry.Ext);
			if (buff == null)
			{
				return;
			}
			// The absolute and relative parts are added separately, each under a shared key and a
			// stat-typed key, so one modifier can fill both.
			foreach (StatValueModifier modifier in buff.StatsModifiersList)
			{
				if (modifier.StatModifier.HasAbsolute)
				{
					string value = colorize(AbilityDescriptionFormatter.FormatInt(modifier.StatModifier.Absolute));
					replacements.Add("{statModifierAbsolute}", value);
					replacements.Add("{statModifierAbsolute_" + modifier.Type + "}", value);
				}
				if (modifier.StatModifier.HasRelative)
				{
					string value = colorize(AbilityDescriptionFormatter.FormatPercent(modifier.StatModifier.Relative));
					replacements.Add("{statModifierRelative}", value);
					replacements.Add("{statModifierRelative_" + modifier.Type + "}", value);
				}
			}
			if (buff.HasDamageMultiplier)
			{
				replacements.Add("{damageMultiplier}", colorize(AbilityDescriptionFormatter.FormatPercent(buff.DamageMultiplier)));
			}
		}

		private static void AddDisable(AbilityEntry entry, Ability ability, AbilityDescriptionReplacementsInfo replacements, Func<string, string> colorize)
		{
			// The disable duration comes from the ability's duration; the entry is not read.
			replacements.Add("{disableDuration}", colorize(AbilityDescriptionFormatter.FormatFloat(ability.Duration)));
		}
	}
}
