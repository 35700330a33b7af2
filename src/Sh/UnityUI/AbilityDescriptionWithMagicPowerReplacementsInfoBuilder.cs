/*
 * Fills an ability description's placeholder replacements with the bonus that a given magic power
 * adds to an ability. The constructor looks up the ability by the entry's id. Build computes the
 * magic bonus once, formats it, and adds it under each placeholder that fits the ability's type,
 * heal settings and buff modifiers, with each value colorized and given a leading sign. Disable
 * abilities get a separate duration value, computed with an extra argument of 1. Build then
 * applies one of two custom lids and returns the same replacements object it was passed.
 */
using System;
using System.Linq;
using BattleEmulation;
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI {
    public class AbilityDescriptionWithMagicPowerReplacementsInfoBuilder : IAbilityDescriptionReplacementsBuilder {
        
        private readonly Ability _ability;
        private readonly AbilityEntry _abilityEntry;
        private readonly int _magicPower;
        private readonly string _color;
        private readonly bool _useRangedLid;

        public AbilityDescriptionWithMagicPowerReplacementsInfoBuilder(AbilityEntry abilityEntry, int magicPower, string color, bool useRangedLid) {
            _abilityEntry = abilityEntry;
            // Resolved here from the entry's id. Build reads this definition's MagicBonusModifier,
            // Type and TargetSettingsList.
            _ability = DataHelper.AbilityData.GetAbilityById(abilityEntry.AbilityId);
            _magicPower = magicPower;
            _color = color;
            _useRangedLid = useRangedLid;
        }

        public AbilityDescriptionReplacementsInfo Build(AbilityDescriptionReplacementsInfo replacements) {
            // Abilities with no positive magic bonus modifier are returned untouched: no
            // placeholders are added and no lid is applied.
            if (_ability.MagicBonusModifier <= float.Epsilon) {
                return replacements;
            }
            // This one bonus value supplies the digits for every placeholder below, except the
            // summon health total and the disable duration.
            var damageValue = BattleHelper.GetCalculatedMagicBonus(_ability, _magicPower);
            var beautyDamage = AbilityDescriptionFormatter.FormatInt(damageValue);
            replacements.Add("{reviveHealth}", GetBeautyValue(beautyDamage));

            if (_ability.Type == Ability.Types.Type.CHANGE_HEALTH) {
                // The entry may lack this extension, so Heal is read only after the null check.
                var changeHealthAbilityEntry = _abilityEntry.GetExtension(ChangeHealthAbilityEntry.Ext);
                replacements.Add("{magicalDamageAbsolute}", GetBeautyValue(beautyDamage));
                if (changeHealthAbilityEntry != null && changeHealthAbilityEntry.HasHeal) {
                    if (changeHealthAbilityEntry.Heal.HasAbsolute) {
                        replacements.Add("{heal}", GetBeautyValue(beautyDamage));
                    }                                                                
                    else if (changeHealthAbilityEntry.Heal.HasRelative) {
                        replacements.Add("{heal}", GetBeautyValue(beautyDamage));
                    }
                }
            }

            if (_ability.Type == Ability.Types.Type.BUFF) {
                var buffAbilityEntry = _abilityEntry.GetExtension(BuffAbilityEntry.Ext);
                if (buffAbilityEntry != null) {
                    // An ability that targets the subjects of a parent ability counts as a summon
                    // here, which turns on the summon placeholders below.
                    var isSummonCreature = _ability.TargetSettingsList.Any(ts => ts.Type == TargetType.PARENT_ABILITY_SUBJECTS);
                    foreach (StatValueModifier modifier in buffAbilityEntry.StatsModifiersList) {
                        if (modifier.StatModifier.HasAbsolute) {
                            replacements.Add("{statModifierAbsolute}", GetBeautyValue(beautyDamage));
                            // Each modifier with an absolute part adds the generic key and a key
                            // suffixed with its stat type. For example, a HEALTH modifier adds
                            // {statModifierAbsolute_HEALTH}.
                            replacements.Add("{statModifierAbsolute_" + modifier.Type + "}", GetBeautyValue(beautyDamage));

                            if (isSummonCreature && modifier.Type == UnitStat.HEALTH) {
                                // The summoned creature's health is the base absolute value plus
                                // the bonus, rounded to an int. A base of 100 with a bonus of 25
                                // shows as +125.
                                string stats = AbilityDescriptionFormatter.FormatInt(Mathf.RoundToInt((float)(modifier.StatModifier.Absolute + damageValue)));
                                replacements.Add("{summonCreatureHpBuffed}", GetBeautyValue(stats));
                            }
                        }
                    }

                    if (buffAbilityEntry.HasDamageMultiplier) {
                        // Only the multiplier's sign is used: zero or positive gives +, negative
                        // gives -. The digits still come from the magic bonus.
                        var sign = System.Math.Sign(buffAbilityEntry.DamageMultiplier) >= 0 ? "+" : "-";
                        replacements.Add("{damageMultiplier}", GetBeautyValue(beautyDamage, sign));

                        if (isSummonCreature) {
                            replacements.Add("{summonCreatureDamageBuffed}", GetBeautyValue(beautyDamage));
                        }
                    }
                }
            }

            if (_ability.Type == Ability.Types.Type.DISABLE) {
                // The duration passes an extra argument of 1 and is formatted as a float, unlike
                // the integer bonus above.
                var rounds = (float)BattleHelper.GetCalculatedMagicBonus(_ability, _magicPower, 1);
                var beautyRounds = AbilityDescriptionFormatter.FormatFloat(rounds);
                replacements.Add("{disableDuration}", GetBeautyValue(beautyRounds));
            }

            // The ranged variant passes the builder's color to the lid, and the other variant
            // passes false.
            if (_useRangedLid) {
                replacements.ApplyCustomLid("LID.ItemsInfo.MagicPowerBonus.Ranged", _color);
            }                                                                       
            else {
                replacements.ApplyCustomLid("LID.ItemsInfo.MagicPowerBonus", false);
            }

            return replacements;
        }

        /// <summary>
        /// Prepends the sign and wraps the text in the builder's color, so "25" becomes a colored
        /// "+25", or "-25" with a minus sign.
        /// </summary>
        private string GetBeautyValue(string uglyValue, string sign = "+") {
            return AbilityDescriptionFormatter.Colorize(sign + uglyValue, _color);
        }
    }
}
