/*
 * Builds localized skill descriptions by formatting numbers into the localization text keyed by
 * the skill. GetLongDescription picks a formatter by skill type. The ability-entry formatters read
 * a protobuf extension from the entry, collect value strings in placeholder order and pass them to
 * Localization.Get. The GetValue overloads turn modifiers into absolute numbers or percentage
 * changes, and fall back to "?" with an error log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI {
  public static class SkillDescriptionHelper {
    public static string GetShortDescription(UnitSkill unitSkill) {
      return Localization.Get(unitSkill.Skill.ShortDescription);
    }

    public static string GetLongDescription(UnitSkill unitSkill) {
      switch (unitSkill.Skill.Type) {
        case Skill.Types.Type.BATTLE_SKILL:
          return GetLocalizedLongDescriptionBattleSkill(unitSkill);
        case Skill.Types.Type.LOCATION_SKILL:
          return GetLocalizedLongDescriptionLocationSkill(unitSkill);
        default:
          // A skill type other than battle or location throws.
          throw new ArgumentOutOfRangeException();
      }
    }

    private static string GetLocalizedLongDescriptionLocationSkill(UnitSkill unitSkill) {
      // A modifier of 0.15 becomes 15 and is formatted as "15". With the "####.#" format, a zero
      // value formats as an empty string.
      var describeValue = unitSkill.GetLocationGrade().Modifier*100;
      return Localization.Get(unitSkill.Skill.LongDescription, describeValue.ToString("####.#"));
    }

    private static string GetLocalizedLongDescriptionBattleSkill(UnitSkill unitSkill) {
      return null;
    }

    private delegate string GetLocalizedLongDescriptionDelegate(Skill skill, AbilityEntry abilityEntry);

    private static string GetValue(IList<DamageValueModifier> modifiers) {
      // Only the first modifier in the list is described.
      if (modifiers.Any()) {
        return GetValue(modifiers[0].DamageModifier);
      }
      Debug.LogError("Unknown DamageValueModifier value!");
      return "?";
    }

    private static string GetValue(IList<StatValueModifier> modifiers) {
      if (modifiers.Any()) {
        return GetValue(modifiers[0].StatModifier);
      }
      Debug.LogError("Unknown StatValueModifier value!");
      return "?";
    }

    private static string GetValue(ValueModifier modifier) {
      if (modifier.HasAbsolute) {
        return modifier.Absolute + "";
      }
      if (modifier.HasRelative) {
        // Relative is a multiplier, so only its distance from 1 is shown: 1.25 gives "25%" and 0.8
        // gives "20%". Whether it is an increase or a decrease is lost.
        return (Math.Abs(modifier.Relative - 1)*100).ToString("####.#") + "%";
      }
      Debug.LogError("Unknown ValueModifier value!");
      return "?";
    }

    private static string GetLongDescriptionDefault(Skill skill, AbilityEntry abilityEntry) {
      return Localization.Get(skill.LongDescription);
    }

    private static string GetLongDescriptionChangeStat(Skill skill, AbilityEntry abilityEntry) {
      var entry = abilityEntry.GetExtension<ChangeHealthAbilityEntry>(ChangeHealthAbilityEntry.Ext);
      var ability = DataHelper.GetAbilityByEntry(abilityEntry)
          .GetExtension<ChangeHealthAbility>(ChangeHealthAbility.Ext);
      // The values fill placeholders in the order heal, damage, duration. If a value is absent,
      // the later ones shift one placeholder earlier.
      var values = new List<string>();
      if (entry.HasHeal) {
        values.Add(GetValue(entry.Heal));
      }
      if (entry.DamageCount > 0) {
        values.Add(GetValue(entry.DamageList));
      }
      if (ability.HasChangeHealthDuration) {
        values.Add(ability.ChangeHealthDuration.ToString("####.#"));
      }
      return Localization.Get(skill.LongDescription, values.ToArray());
    }

    private static string GetLongDescriptionBuff(Skill skill, AbilityEntry abilityEntry) {
      var entry = abilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
      var ability = DataHelper.GetAbilityByEntry(abilityEntry)
          .GetExtension<BuffAbility>(BuffAbility.Ext);
      var values = new List<string>();
      if (entry.DamageMultiplier > 0) {
        // A multiplier of 1.5 becomes "150". A multiplier of zero or less is left out, so the next
        // value takes its placeholder.
        values.Add((entry.DamageMultiplier*100).ToString("####.#"));
      }
      if (entry.StatsModifiersCount > 0) {
        values.Add(GetValue(entry.StatsModifiersList));
      }
      if (ability.HasBuffDuration) {
        values.Add(ability.BuffDuration.ToString("####.#"));
      }
      return Localization.Get(skill.LongDescription, values.ToArray());
    }

    private static string GetLongDescriptionRevive(Skill skill, AbilityEntry abilityEntry) {
      return Localization.Get(skill.LongDescription);
    }

    private static string GetLongDescriptionDisable(Skill skill, AbilityEntry abilityEntry) {
      var entry = abilityEntry.GetExtension<DisableAbilityEntry>(DisableAbilityEntry.Ext);
      return Localization.Get(skill.LongDescription, entry.DisableDuration.ToString("####.#"));
    }
  }
}
