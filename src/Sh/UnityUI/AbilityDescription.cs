using System.Collections.Generic;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The text of an ability: its description with the placeholders filled from the ability
	/// entry; for an upgrade, each value that changes shows the next grade's value beside it.
	/// </summary>
	public class AbilityDescription : MonoBehaviour
	{
		/// <summary>
		/// Makes the description of an ability entry with its replacement builders.
		/// </summary>
		public class Builder
		{
			private readonly AbilityEntry _entry;
			private readonly List<IAbilityDescriptionReplacementsBuilder> _builders = new List<IAbilityDescriptionReplacementsBuilder>();

			public Builder(AbilityEntry entry, string color)
			{
				_entry = entry;
				_builders.Add(new AbilityDescriptionReplacementsInfoBuilder(entry, color));
			}

			public Builder Add(IAbilityDescriptionReplacementsBuilder builder)
			{
				_builders.Add(builder);
				return this;
			}

			public AbilityDescriptionReplacementsInfo BuildReplacements()
			{
				Ability ability = DataHelper.AbilityData.GetAbilityById(_entry.AbilityId);
				var replacements = new AbilityDescriptionReplacementsInfo(ability != null ? ability.Description : string.Empty);
				foreach (var builder in _builders)
				{
					replacements = builder.Build(replacements);
				}
				return replacements;
			}

			public string Build()
			{
				return BuildReplacements().Build();
			}
		}

		public const string DefaultValueColor = "#ffd800";
		public const string NextValueColor = "#78f100";

		[SerializeField] private Text _description;
		[SerializeField] private string _valueColor = DefaultValueColor;

		public static bool AbilityHasDescription(AbilityEntry entry)
		{
			if (entry == null)
			{
				return false;
			}
			Ability ability = DataHelper.AbilityData.GetAbilityById(entry.AbilityId);
			return ability != null && !string.IsNullOrEmpty(ability.Description);
		}

		public static bool AbilityHasDescription(Ability ability)
		{
			return ability != null && !string.IsNullOrEmpty(ability.Description);
		}

		public static Builder CreateDefaultBuilder(AbilityEntry entry, string color)
		{
			return new Builder(entry, color);
		}

		public void InitWithAbility(AbilityEntry entry)
		{
			SetText(CreateDefaultBuilder(entry, _valueColor).Build());
		}

		/// <summary>
		/// The description with the values of the ability's settings at its first grade.
		/// </summary>
		public void InitWithAbility(Ability ability)
		{
			InitWithAbility(OfflineDataGenerator.GenerateAbilityEntry(ability, 1, GeneratorStrategy.Min));
		}

		/// <summary>
		/// The description with the magic power's bonus in it.
		/// </summary>
		public void InitWithMagicPower(AbilityEntry entry, int magicPower)
		{
			SetText(CreateDefaultBuilder(entry, _valueColor)
				.Add(new AbilityDescriptionWithMagicPowerReplacementsInfoBuilder(entry, magicPower, _valueColor, false))
				.Build());
		}

		/// <summary>
		/// The description at the grade, with the values of the ability's settings.
		/// </summary>
		public void InitAndUseAbilityInsteadOfEntry(AbilityEntry entry, int grade)
		{
			Ability ability = DataHelper.AbilityData.GetAbilityById(entry.AbilityId);
			AbilityEntry gradeEntry = ability != null ? OfflineDataGenerator.GenerateAbilityEntry(ability, grade, GeneratorStrategy.Min) : entry;
			InitWithAbility(gradeEntry);
		}

		/// <summary>
		/// The description at the grade; a value that the next grade changes shows the next one
		/// after an arrow.
		/// </summary>
		public void InitForUpgrade(AbilityEntry entry, int grade)
		{
			Ability ability = DataHelper.AbilityData.GetAbilityById(entry.AbilityId);
			if (ability == null)
			{
				InitWithAbility(entry);
				return;
			}
			AbilityEntry nextEntry = OfflineDataGenerator.GenerateAbilityEntry(ability, grade + 1, GeneratorStrategy.Min);
			AbilityDescriptionReplacementsInfo current = CreateDefaultBuilder(entry, _valueColor).BuildReplacements();
			AbilityDescriptionReplacementsInfo next = CreateDefaultBuilder(nextEntry, NextValueColor).BuildReplacements();
			foreach (var replacement in next.Replacements)
			{
				string value;
				if (current.Replacements.TryGetValue(replacement.Key, out value) && value != replacement.Value)
				{
					current.Add(replacement.Key, value + " \u2192 " + replacement.Value);
				}
			}
			SetText(current.Build());
		}

		private void SetText(string text)
		{
			if (_description != null)
			{
				_description.text = text;
			}
		}
	}
}
