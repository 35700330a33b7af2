/*
 * Turns a battle modifier into display text. GetLocalization switches on the type: types without
 * parameters go straight to Localization.Get with the description key, and the rest go to helpers
 * that read the typed extension and format its value into that key. Values are shown as absolute
 * numbers, so the sign is left to the localized text, and Colorize can wrap each value in a colour
 * tag.
 */
using System;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Clans.ClanWars.Restrictions
{
  public static class BattleModifiersLocalization
  {
    /// <summary>
    /// An unlisted type logs an error and returns an empty string; a null valueColor leaves values
    /// uncoloured.
    /// </summary>
    public static string GetLocalization(BattleModifier modifier, Color? valueColor = null)
    {
      switch (modifier.Type)
      {
        case BattleModifier.Types.BattleModifierType.DAMAGE_MULTIPLIER:
          return LidForDamageMultiplier(modifier, valueColor);
        case BattleModifier.Types.BattleModifierType.DISABLE_CORPSE_TELEPORTATION:
          return Localization.Get(modifier.Description);
        case BattleModifier.Types.BattleModifierType.MAX_HEALTH_MULTIPLIER:
          return LidForMaxHealthMultiplier(modifier, valueColor);
        case BattleModifier.Types.BattleModifierType.HEAL_MULTIPLIER:
          return LidForHealMultiplier(modifier, valueColor);
        case BattleModifier.Types.BattleModifierType.ABILITY_COOLDOWN_MULTIPLIER:
          return LidForAbilityCooldownMultiplier(modifier, valueColor);
        case BattleModifier.Types.BattleModifierType.UNIT_STAT_MODIFIER:
          return LidForUnitStatModifier(modifier, valueColor);
        case BattleModifier.Types.BattleModifierType.UNIT_DAMAGE_MODIFIER:
          return LidForUnitDamageModifier(modifier, valueColor);
        case BattleModifier.Types.BattleModifierType.CONSECUTIVE_WINS_DEBUFF:
          return Localization.Get(modifier.Description);
        case BattleModifier.Types.BattleModifierType.OVERRIDE_BATTLE_TIME:
          return Localization.Get(modifier.Description);
        case BattleModifier.Types.BattleModifierType.DISABLE_ABILITIES:
          return Localization.Get(modifier.Description);
      }

      Logger.Error("BattleModifiersLocalization.GetLocalization unknown type");
      return string.Empty;
    }

    /// <summary>
    /// A null colour returns the value unchanged; otherwise the value is wrapped in a Unity
    /// rich-text colour tag, with the hex from UIUtils.ColorToHex as argument 1 and the value as
    /// argument 0.
    /// </summary>
    public static string Colorize(string value, Color? color)
    {

      return color == null ?
        value : string.Format("<color=#{1}>{0}</color>", value, UIUtils.ColorToHex(color.Value));
    }

    /// <summary>
    /// Formats the distance from 1 as a percent: both Value 1.3 and Value 0.7 pass 0.3 to
    /// FormatPercent.
    /// </summary>
    private static string LidForHealMultiplier(BattleModifier modifier, Color? valueColor)
    {
      var ext = modifier.GetExtension<ValueMultiplierModifier>(ValueMultiplierModifier.Ext);
      var value = Colorize(AbilityDescriptionFormatter.FormatPercent(Mathf.Abs(ext.Value - 1)), valueColor);
      return Localization.Get(modifier.Description, value);
    }

    /// <summary>
    /// Uses the same formula as the heal multiplier, so Value 0.8 passes 0.2.
    /// </summary>
    private static string LidForAbilityCooldownMultiplier(BattleModifier modifier, Color? valueColor)
    {
      var ext = modifier.GetExtension<ValueMultiplierModifier>(ValueMultiplierModifier.Ext);
      var value = Colorize(AbilityDescriptionFormatter.FormatPercent(Mathf.Abs(ext.Value - 1)), valueColor);
      return Localization.Get(modifier.Description, value);
    }

    /// <summary>
    /// Relative modifiers go through FormatPercent and absolute ones through FormatFloat; both the
    /// localized stat name and the value are coloured and passed as the two format arguments.
    /// </summary>
    private static string LidForUnitStatModifier(BattleModifier modifier, Color? valueColor)
    {
      var ext = modifier.GetExtension<UnitStatBattleModifier>(UnitStatBattleModifier.Ext);
      var stat = Localization.Get(DataHelper.StatData.GetUnitStatDescription(ext.Modifier.Stat).Name);
      var value = ext.Modifier.IsRelative
          ? AbilityDescriptionFormatter.FormatPercent(Mathf.Abs(ext.Modifier.Value))
          : AbilityDescriptionFormatter.FormatFloat(Mathf.Abs(ext.Modifier.Value));
      return Localization.Get(modifier.Description, Colorize(stat, valueColor), Colorize(value, valueColor));
    }

    /// <summary>
    /// Gives one number when both ends match and a range otherwise: Min -3 and Max -7 give 3-7,
    /// while Min 5 and Max 5 give 5.
    /// </summary>
    private static string LidForUnitDamageModifier(BattleModifier modifier, Color? valueColor)
    {
      var ext = modifier.GetExtension<UnitDamageBattleModifier>(UnitDamageBattleModifier.Ext);
      int min = Mathf.Abs(ext.DamageModifier.ValueRange.Min);
      int max = Mathf.Abs(ext.DamageModifier.ValueRange.Max);

      string value = min == max ? min.ToString() : string.Format("{0}-{1}", min, max);

      return Localization.Get(modifier.Description, Colorize(value, valueColor));
    }

    /// <summary>
    /// Converts the multiplier to a whole-percent change: 1.25 gives |125 - 100| = 25, and 0.8
    /// gives 20. A zero value only logs a warning and is still shown as 100.
    /// </summary>
    private static string LidForMaxHealthMultiplier(BattleModifier modifier, Color? valueColor)
    {
      var ext = modifier.GetExtension<MaxHealthMultiplierModifier>(MaxHealthMultiplierModifier.Ext);
      if (Math.Abs(ext.Value) < float.Epsilon)
        Logger.Warning("maxhp battle modifier value is 0!");

      var value = ext.Value;
      var percent = Math.Abs(Mathf.RoundToInt( value * 100f - 100f));
      return Localization.Get(modifier.Description, Colorize(percent.ToString(), valueColor));
    }

    /// <summary>
    /// Uses the same rounding as the max health case: 1.5 gives 50 and 0.75 gives 25.
    /// </summary>
    private static string LidForDamageMultiplier(BattleModifier modifier, Color? valueColor)
    {
      var ext = modifier.GetExtension<DamageMultiplierModifier>(DamageMultiplierModifier.Ext);
      if (Math.Abs(ext.Value) < float.Epsilon)
        Logger.Warning("damage battle modifier value is 0!");

      var value = ext.Value;
      var percent = Math.Abs(Mathf.RoundToInt( value *100f - 100f));
      return Localization.Get(modifier.Description, Colorize(percent.ToString(), valueColor));
    }
  }
}
