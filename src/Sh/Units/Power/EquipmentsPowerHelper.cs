/*
 * Computes a combat power score for a list of equipment entries by combining flat power from
 * gemstones and an attached rune with a scaled power that reflects how well each item's rolled
 * values landed inside their configured random ranges. GetPower sums a per-item result. Each item
 * gathers integer percents (0 to 100) from its tier abilities, from its base, common and extra
 * parameters, and from zero placeholders for parameter slots that were never generated. It then
 * averages them to interpolate between the item's Power.Min and Power.Max. Ability percents first
 * pass through a rune replacement step, recurse into subabilities and are squeezed into the 50–100
 * band. Every range comparison ends in PercentFromLimitedValue, which clamps to 0–100 and yields 0
 * for a zero-width range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Settings;

namespace Sh.Units.Power
{
    /// <summary>
    /// Stateless apart from the two constructor arguments: every call to GetPower recomputes
    /// everything from the equipment list and the data provider, with no caching.
    /// </summary>
    public class EquipmentsPowerHelper
    {
        /// <summary>
        /// Both references are stored as given and nothing is read until GetPower runs, so the
        /// list's contents at call time are what get scored.
        /// </summary>
        public EquipmentsPowerHelper(IList<EquipmentEntry> equipments, IBattleDataProvider dataProvider)
        {
            _equipments = equipments;
            _dataProvider = dataProvider;
        }


        /// <summary>
        /// Sums the per-item power over all entries; an empty list yields 0.
        /// </summary>
        public int GetPower()
        {
            var equipmentPower = 0;
            foreach (var equipmentEntry in _equipments)
            {
                equipmentPower += GetPowerFromEquipment(equipmentEntry);
            }
            
            return equipmentPower;
        }


        /// <summary>
        /// Item power is the interpolated base power plus gemstone power plus rune power. The
        /// percent list decides where between Power.Min and Power.Max the base lands, and each
        /// element weighs equally in the average, so a source that contributes several percents
        /// pulls harder than one that contributes a single percent.
        /// </summary>
        private int GetPowerFromEquipment(EquipmentEntry equipmentEntry)
        {
            var equipmentData = _dataProvider.EquipmentData;
            var equipment = equipmentData.GetEquipment(equipmentEntry.EquipmentId);
            // Non-battle equipment contributes nothing at all, not even its gemstones or rune.
            if (!equipment.BattleEquipment)
            {
                return 0;
            }
            
            var gemstonesPower = GetGemstonesPower(equipmentEntry.GemstonesList);
            var runePower = 0;
            // Rune power is added flat, independent of how well the item rolled.
            if (equipmentEntry.HasRuneId)
            {
                var rune = _dataProvider.RunesData.GetRune(equipmentEntry.RuneId);
                runePower = rune.Power;
            }

            var tier = equipmentData.GetEquipmentTier(equipmentEntry.TierId);
            
            // Only the average of this list is used, so the order in which the sources below
            // append to it does not change the result, but how many entries each source adds does.
            var percents = new List<int>();
            // Resolved once per item so that tier abilities and ability parameters see the same
            // rune replacements; null when the item has no rune.
            var appliedRune = GetAppliedRune(equipmentEntry);

            AddPercentsFromTierAbilities(tier, equipmentEntry, appliedRune, percents);
            AddPercentsFromParameters(equipment.Parameters.BaseList, equipmentEntry, appliedRune, percents);
            AddPercentsFromParameters(equipment.Parameters.CommonList.Select(item => item.Parameter), equipmentEntry, appliedRune, percents);
            // Appends one 0 per parameter slot that was not generated, dragging the average down
            // for partly rolled items.
            PunishForNotGenerated(equipmentEntry, equipment, percents);
            AddPercentsFromParameters(equipment.Parameters.ExtraList.Select(item => item.Parameter), equipmentEntry, appliedRune, percents);

            if (percents.Any())
            {
                // Example: percents {100, 50, 0} average to 50, so percent is 0.5; with Power.Min
                // 100 and Power.Max 300 the base is 100 + 200 * 0.5 = 200. With {100, 0, 0} the
                // average is 33.33…, giving 166.67, which Math.Ceiling rounds up to 167.
                var percent = (percents.Average(item => item) / 100.0);
                var equipmentPower = (int) Math.Ceiling(equipment.Power.Min + (equipment.Power.Max - equipment.Power.Min) * percent);
                return equipmentPower + gemstonesPower + runePower;
            }
            
            // With nothing to measure, the item gets the midpoint of its power range using integer
            // division, e.g. Min 101 and Max 200 give 150.
            return (equipment.Power.Min + equipment.Power.Max) / 2 + gemstonesPower + runePower;
        }


        /// <summary>
        /// Each slot's gemstone is looked up by id, its level is chosen by
        /// DataHelperGemstones.GetLevel from the data and the slot settings, and that level's Power
        /// is summed; no slots give 0.
        /// </summary>
        private int GetGemstonesPower(IEnumerable<EquipmentGemstoneSlot> list)
        {
            var result = 0;
            foreach (var item in list)
            {
                var settings = item.Gemstone;
                var data = _dataProvider.GemstonesData.GetGemstone(settings.GemstoneId);
                var level = DataHelperGemstones.GetLevel(data, settings);
                result += level.Power;
            }

            return result;
        }


        // добавляем пустые значения на неразвитые параметры
        private static void PunishForNotGenerated(EquipmentEntry equipmentEntry, Equipment equipment, List<int> percents)
        {
            // Only entry parameters with an Id set count as generated. Example: TotalCount 4 with
            // two generated parameters appends two zeros; if generated parameters reach or exceed
            // TotalCount, nothing is appended.
            var generatedCount = 0;
            foreach (var parameter in equipmentEntry.ParametersList)
            {
                if (parameter.HasId)
                {
                    generatedCount++;
                }
            }
            
            var maxCount = equipment.Parameters.TotalCount;
            for (var i = 0; i < maxCount - generatedCount; i++)
            {
                percents.Add(0);
            }
        }


        /// <summary>
        /// For each ability the tier references, finds the first ability-type parameter on the
        /// entry whose ability id equals the reference id, applies rune replacement to it and
        /// scores it at the tier reference's grade. A tier ability with no matching parameter adds
        /// no percents.
        /// </summary>
        private void AddPercentsFromTierAbilities(EquipmentTier tier, EquipmentEntry equipmentEntry, EquipmentEntry.Types.ApplyRuneResult appliedRune, List<int> percents)
        {
            foreach (var abilityRef in tier.AbilityRefList)
            {
                var abilityEntry = (AbilityEntry)null;

                foreach (var parameter in equipmentEntry.ParametersList)
                {
                    var type = parameter.Type;
                    if (type != ParameterEntry.Types.Type.ABILITY_PARAMETER)
                    {
                        continue;
                    }

                    var extension = parameter.GetExtension(AbilityParameterEntry.Ext);
                    // The match is made on the rolled ability id before rune replacement, so a
                    // rune-replaced ability is still found through the ability it disables.
                    if (extension.AbilityEntry.AbilityId == abilityRef.Id)
                    {
                        abilityEntry = TryReplaceWithRuneAbility(extension.AbilityEntry, appliedRune);
                        break;
                    }
                }
                
                if (abilityEntry != null)
                {
                    percents.AddRange(PercentsFromAbility(abilityEntry, abilityRef.Grade));
                }
            }
        }


        /// <summary>
        /// Walks template parameters from the equipment definition and pairs each with the entry's
        /// parameter of the same Id: the template supplies the random ranges and grade, the entry
        /// supplies the rolled values. Template parameters the entry lacks are skipped, which is
        /// why missing slots are handled separately by PunishForNotGenerated.
        /// </summary>
        private void AddPercentsFromParameters(
            IEnumerable<ParameterEntry> baseParameters,
            EquipmentEntry entry,
            EquipmentEntry.Types.ApplyRuneResult appliedRune,
            List<int> percents)
        {
            foreach (var parameter in baseParameters)
            {
                // When several entry parameters share an Id, only the first is used.
                var item = entry.ParametersList.FirstOrDefault(item1 => item1.Id == parameter.Id);
                if (item == null)
                {
                    continue;
                }

                // The branch is chosen by the template parameter's type; the entry parameter is
                // assumed to carry the same extension.
                switch (parameter.Type)
                {
                    case ParameterEntry.Types.Type.UNKNOWN_PARAMETER:
                        continue;
                    // The grade comes from the template's AbilityEntryRandom while the ability
                    // itself comes from the entry, after rune replacement.
                    case ParameterEntry.Types.Type.ABILITY_PARAMETER:
                    {
                        var extension = parameter.GetExtension(AbilityParameterEntry.Ext);
                        var replaceItem = item.GetExtension(AbilityParameterEntry.Ext);

                        var abilityEntry = replaceItem.AbilityEntry;
                        abilityEntry = TryReplaceWithRuneAbility(abilityEntry, appliedRune);
                        
                        percents.AddRange(PercentsFromAbility(abilityEntry, extension.AbilityEntryRandom.Grade));
                        break;
                    }
                    case ParameterEntry.Types.Type.STAT_PARAMETER:
                    {
                        var extension = parameter.GetExtension(StatParameterEntry.Ext).StatsModifier;
                        // A stat with no absolute or relative random range was not rolled, so it
                        // is left out entirely rather than scored as 0.
                        if (!extension.StatModifier.HasAbsoluteRandom && !extension.StatModifier.HasRelativeRandom)
                        {
                            continue;
                        }

                        percents.Add(PercentFromStatModifier(
                            item.GetExtension(StatParameterEntry.Ext).StatsModifier,
                            parameter.GetExtension(StatParameterEntry.Ext).StatsModifier)
                        );
                    }
                        break;

                    case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
                    {
                        var extension = parameter.GetExtension(DamageParameterEntry.Ext);
                        // Likewise a damage parameter without a random value range adds nothing.
                        if (!extension.DamageModifier.HasValueRangeRandom)
                        {
                            continue;
                        }

                        percents.Add(PercentFromDamageParameter(item.GetExtension(DamageParameterEntry.Ext), parameter.GetExtension(DamageParameterEntry.Ext)));
                    }
                        break;
                    // Time reduction parameters deliberately add no percent.
                    case ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER:
                        break;
                    // Unrecognised parameter types are logged and contribute nothing.
                    default:
                        PortableLog.Error("Can't find parameter type whith Id " + parameter.Type);
                        break;
                }
            }
        }


        /// <summary>
        /// Picks the apply-rune result whose GroupId matches the rune's group. Entries carrying a
        /// rune are expected to hold such a result, since First throws InvalidOperationException
        /// when none matches.
        /// </summary>
        private EquipmentEntry.Types.ApplyRuneResult GetAppliedRune(EquipmentEntry entry)
        {
            if (entry.HasRuneId)
            {
                var rune = _dataProvider.RunesData.GetRune(entry.RuneId);
                return entry.ApplyRuneResultsList.First(r => r.GroupId == rune.GroupId);
            }

            return null;
        }


        /// <summary>
        /// A null rune result leaves the ability unchanged; otherwise DisabledAbilitiesList and
        /// AddedAbilitiesList are read as parallel lists.
        /// </summary>
        private AbilityEntry TryReplaceWithRuneAbility(AbilityEntry replacedAbility, EquipmentEntry.Types.ApplyRuneResult appliedRune)
        {
            if (appliedRune == null)
            {
                return replacedAbility;
            }

            var disabledAbilityId = replacedAbility.AbilityId;
            // Example: disabled ids [7, 9] with added abilities [A, B] turn an ability with id 9
            // into B; IndexOf uses the first occurrence if an id repeats.
            var replacementIndex = appliedRune.DisabledAbilitiesList.IndexOf(disabledAbilityId);
            if (replacementIndex == -1)
            {
                return replacedAbility;
            }

            return appliedRune.AddedAbilitiesList[replacementIndex];
        }


        /// <summary>
        /// Scores one ability instance at a 1-based grade: an optional use-chance percent, then
        /// type-specific percents, then its subabilities recursively, and finally compresses
        /// everything into the 50–100 band.
        /// </summary>
        private IEnumerable<int> PercentsFromAbility(AbilityEntry abilityEntry, int grade)
        {
            var list = new List<int>();
            var ability = _dataProvider.AbilityData.GetAbilityByEntry(abilityEntry);

            if (ability.HasVariableUseChance)
            {
                list.Add(PercentFromUseChance(ability, abilityEntry));
            }

            // An ability counts as aimed at enemies unless any target setting targets self or
            // teammates; this flag decides which direction of some values counts as a good roll.
            var onEnemy = true;
            foreach (var settings in ability.TargetSettingsList)
            {
                if (settings.Self)
                {
                    onEnemy = false;
                    break;
                }

                if (settings.Team == TargetTypeTeam.TEAMMATES)
                {
                    onEnemy = false;
                    break;
                }
            }

            switch (ability.Type)
            {
                case Ability.Types.Type.DEFAULT_ATTACK:
                    list.AddRange(PercentsFromDefaultAttackAbility(ability.GetExtension(DefaultAttackAbility.Ext), abilityEntry.GetExtension(DefaultAttackAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.CHANGE_HEALTH:
                    list.AddRange(PercentsFromChangeHealthAbility(ability.GetExtension(ChangeHealthAbility.Ext), abilityEntry.GetExtension(ChangeHealthAbilityEntry.Ext), grade, onEnemy));
                    break;
                case Ability.Types.Type.BUFF:
                    list.AddRange(PercentsFromBuffAbility(ability.GetExtension(BuffAbility.Ext), abilityEntry.GetExtension(BuffAbilityEntry.Ext), grade, onEnemy));
                    break;
                case Ability.Types.Type.REVIVE:
                    list.AddRange(PercentsFromReviveAbility(ability.GetExtension(ReviveAbility.Ext), abilityEntry.GetExtension(ReviveAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.DISABLE:
                    list.AddRange(PercentsFromDisableAbility(ability.GetExtension(DisableAbility.Ext), abilityEntry.GetExtension(DisableAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.SHIELD:
                    list.AddRange(PercentsFromShieldAbility(ability.GetExtension(ShieldAbility.Ext), abilityEntry.GetExtension(ShieldAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.TELEPORT:
                    list.AddRange(PercentsFromTeleportAbility(ability.GetExtension(TeleportAbility.Ext), abilityEntry.GetExtension(TeleportAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.CHANGE_ATTACK_TARGET:
                    list.AddRange(PercentsFromChangeTargetAbility(ability.GetExtension(ChangeAttackTargetAbility.Ext), abilityEntry.GetExtension(ChangeAttackTargetAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.REFUND_SPELL:
                    list.AddRange(PercentsFromRefundSpellAbility(ability.GetExtension(RefundSpellAbility.Ext), abilityEntry.GetExtension(RefundSpellAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.SILENCE:
                    list.AddRange(PercentsFromSilenceAbility(ability.GetExtension(SilenceAbility.Ext), abilityEntry.GetExtension(SilenceAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.INVERT_UNIT_SIDE:
                    list.AddRange(PercentsFromInvertSideAbility(ability.GetExtension(InvertUnitSideAbility.Ext), abilityEntry.GetExtension(InvertUnitSideAbilityEntry.Ext), grade));
                    break;
                case Ability.Types.Type.INSTANT_COOLDOWN_SHIFT:
                    list.AddRange(PercentsFromCooldownShiftAbility(ability.GetExtension(InstantCooldownShiftAbility.Ext), abilityEntry.GetExtension(InstantCooldownShiftAbilityEntry.Ext), grade));
                    break;
                // These types have nothing rolled to measure and add no type-specific percents,
                // though use chance and subabilities still count.
                case Ability.Types.Type.EMPTY:
                case Ability.Types.Type.SUMMON:
                case Ability.Types.Type.STOP_EFFECTS:
                case Ability.Types.Type.CHAIN_PROJECTILE:
                case Ability.Types.Type.SUBABILITY_WAVES:
                case Ability.Types.Type.FATAL_BONDS:
                case Ability.Types.Type.REVIVE_BAN:
                case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
                case Ability.Types.Type.IGNORE_TARGETING:
                case Ability.Types.Type.BLINDNESS:
                case Ability.Types.Type.CHANGE_ARMOR:
                case Ability.Types.Type.CHANGE_ATTACK_DAMAGE:
                case Ability.Types.Type.DISARM:
                    break;
                // Ability types not listed here are logged and return null instead of a list.
                default:
                    PortableLog.Error("Equipments power helper not implemented for abilityType = " + ability.Type);
                    return null;
            }


            // Subabilities are scored with the parent's grade. Their results are already
            // compressed and get compressed again below, e.g. a subability percent of 0 becomes 50
            // in the inner call and 75 here.
            foreach (var subabilityEntry in abilityEntry.SubAbilitiesList)
            {
                list.AddRange(PercentsFromAbility(subabilityEntry, grade));
            }
            
            IList<int> updatedPercents = new List<int>();
            foreach (var percent in list)
            {
                // Maps 0 to 50 and 100 to 100, so an ability never drags the average below half;
                // e.g. 37 becomes 50 + (int)18.5 = 68.
                updatedPercents.Add(Math.Min(50 + (int)(percent * 0.5), 100));
            }

            // An ability with nothing measurable counts as fully rolled at 100.
            if (updatedPercents.Count == 0)
            {
                updatedPercents.Add(100);
            }

            return updatedPercents;
        }
        
        
        private static IList<int> PercentsFromCooldownShiftAbility(InstantCooldownShiftAbility ability, InstantCooldownShiftAbilityEntry abilityEntry, int grade)
        {
            var list = new List<int>();
            // The percent is taken against the grade's range; for a negative shift it is flipped,
            // so a raw 30 is recorded as 70.
            var percent = PercentFromFloatRandom(abilityEntry.CooldownShift, ability.CooldownShiftGradesList, grade);
            if (abilityEntry.CooldownShift < 0) percent = 100 - percent;
            list.Add(percent);
            return list;
        }


        private static IList<int> PercentsFromInvertSideAbility(InvertUnitSideAbility ability, InvertUnitSideAbilityEntry abilityEntry, int grade)
        {
            // Returns a single percent of the rolled control duration within the grade's range, or
            // 0 when the grade is missing; the silence, refund, teleport, change-target and
            // disable helpers below follow the same pattern with their own field.
            return new List<int> {PercentFromFloatRandom(abilityEntry.ControlDuration, ability.ControlDurationGradesList, grade)};
        }


        private static IList<int> PercentsFromSilenceAbility(SilenceAbility ability, SilenceAbilityEntry abilityEntry, int grade)
        {
            // Percent of the rolled silence duration within the grade's range.
            return new List<int> {PercentFromFloatRandom(abilityEntry.SilenceDuration, ability.SilenceDurationGradesList, grade)};
        }


        private static IList<int> PercentsFromRefundSpellAbility(RefundSpellAbility ability, RefundSpellAbilityEntry abilityEntry, int grade)
        {
            // Percent of the rolled refund chance within the grade's range.
            return new List<int> {PercentFromFloatRandom(abilityEntry.RefundChance, ability.RefundChanceGradesList, grade)};
        }


        private static IList<int> PercentsFromTeleportAbility(TeleportAbility ability, TeleportAbilityEntry abilityEntry, int grade)
        {
            // Percent of the rolled return duration within the grade's range.
            return new List<int> {PercentFromFloatRandom(abilityEntry.ReturnDuration, ability.ReturnDurationGradesList, grade)};
        }


        private static IList<int> PercentsFromChangeTargetAbility(ChangeAttackTargetAbility ability, ChangeAttackTargetAbilityEntry abilityEntry, int grade)
        {
            // Percent of the rolled change-target duration within the grade's range.
            return new List<int> {PercentFromFloatRandom(abilityEntry.ChangeTargetDuration, ability.ChangeTargetDurationGradesList, grade)};
        }


        private static IList<int> PercentsFromDisableAbility(DisableAbility ability, DisableAbilityEntry abilityEntry, int grade)
        {
            // Percent of the rolled disable duration within the grade's range.
            return new List<int> {PercentFromFloatRandom(abilityEntry.DisableDuration, ability.DisableDurationGradesList, grade)};
        }


        private static IList<int> PercentsFromShieldAbility(ShieldAbility ability, ShieldAbilityEntry abiliyEntry, int grade)
        {
            var list = new List<int>();
            // Grades are 1-based, so the list must hold at least grade items; without them the
            // shield contributes no percents.
            if (ability.AbsorbDamageGradesList.Count >= grade)
            {
                list.AddRange(PercentsFromDamageModifiers(abiliyEntry.AbsorbDamageList, ability.AbsorbDamageGradesList, grade));
            }

            return list;
        }


        private static IList<int> PercentsFromReviveAbility(ReviveAbility ability, ReviveAbilityEntry abilityEntry, int grade)
        {
            var list = new List<int>();
            if (ability.ReviveHealthGradesList.Count >= grade)
            {
                // Grade n reads index n - 1; this yields zero, one or two percents depending on
                // which absolute and relative parts exist on both sides.
                list.AddRange(PercentsFromValueModifier(abilityEntry.ReviveHealth, ability.ReviveHealthGradesList[grade - 1]));
            }

            return list;
        }


        /// <summary>
        /// Each optional buff field adds one percent, and several are flipped depending on whether
        /// the buff lands on enemies, so that a higher result means a stronger effect for the
        /// owner.
        /// </summary>
        private static IList<int> PercentsFromBuffAbility(BuffAbility ability, BuffAbilityEntry abilityEntry, int grade, bool onEnemy)
        {
            var list = new List<int>();
            list.AddRange(PercentsFromStatModifiers(abilityEntry.StatsModifiersList, ability.StatsModifierGradesList, grade));

            if (abilityEntry.HasDamageMultiplier)
            {
                var percent = PercentFromFloatRandom(abilityEntry.DamageMultiplier, ability.DamageMultiplierGradesList, grade);
                // Damage and cooldown multipliers keep their raw percent on enemies and are
                // flipped otherwise, e.g. 30 on an ally buff becomes 70.
                list.Add(onEnemy ? percent : 100 - percent);
            }

            if (abilityEntry.HasCooldownMultiplier)
            {
                var percent = PercentFromFloatRandom(abilityEntry.CooldownMultiplier, ability.CooldownMultiplierGradesList, grade);
                list.Add(onEnemy ? percent : 100 - percent);
            }

            if (abilityEntry.HasChangeHealthMultiplier)
            {
                var percent = PercentFromFloatRandom(abilityEntry.ChangeHealthMultiplier, ability.ChangeHealthMultiplierGradesList, grade);
                // The change-health multiplier is never flipped.
                list.Add(percent);
            }
            
            if (abilityEntry.HasAttackCooldownMultiplier)
            {
                var percent = PercentFromFloatRandom(abilityEntry.AttackCooldownMultiplier, ability.AttackCooldownMultiplierGradesList, grade);
                // Kept as is only on enemies with a multiplier of at least 1; every other case is
                // flipped, e.g. 30 with multiplier 0.8 on an enemy becomes 70.
                list.Add(onEnemy && abilityEntry.AttackCooldownMultiplier >= 1 ? percent : 100 - percent);
            }

            if (abilityEntry.HasCritMultiplierBonus)
            {
                var percent = PercentFromFloatRandom(abilityEntry.CritMultiplierBonus, ability.CritMultiplierBonusGradesList, grade);
                // The crit bonus uses the opposite orientation: flipped on enemies, kept as is
                // otherwise.
                list.Add(onEnemy ? 100 - percent : percent);
            }

            if (abilityEntry.HasTargetHealthDependedDamageBonus && ability.TargetHealthDependedDamageBonusGradesList.Count >= grade)
            {
                var bonusItem = ability.TargetHealthDependedDamageBonusGradesList[grade - 1];
                // Min and max of the health-dependent bonus are scored separately, so this can add
                // up to four percents.
                list.AddRange(PercentsFromValueModifier(abilityEntry.TargetHealthDependedDamageBonus.Min, bonusItem.Min));
                list.AddRange(PercentsFromValueModifier(abilityEntry.TargetHealthDependedDamageBonus.Max, bonusItem.Max));
            }

            if (abilityEntry.HasDamageModifier && ability.DamageModifierGradesList.Count >= grade)
            {
                list.AddRange(PercentsFromValueModifier(abilityEntry.DamageModifier, ability.DamageModifierGradesList[grade - 1]));
            }

            return list;
        }


        private static int PercentFromFloatRandom(float generatedValue, IList<FloatRandom> randomValues, int grade)
        {
            // A missing grade returns 0 rather than skipping, so it still counts toward the
            // average; inside PercentsFromAbility that 0 becomes 50.
            if (randomValues.Count < grade)
            {
                return 0;
            }

            var randomItem = randomValues[grade - 1];
            // The float value is widened to double and measured with the double overload.
            return PercentFromLimitedValue(generatedValue, randomItem.ValueRange.Min, randomItem.ValueRange.Max);
        }


        /// <summary>
        /// For each rolled stat modifier, finds the first modifier of the same type in the grade's
        /// group and measures the roll against it. Modifiers with no counterpart of that type, or
        /// whose counterpart has no random range, are skipped.
        /// </summary>
        private static List<int> PercentsFromStatModifiers(IList<StatValueModifier> generatedModifiers, IList<StatValueModifierGroup> randomModifiers, int grade)
        {
            var percents = new List<int>();
            foreach (var modifier in generatedModifiers)
            {
                if (randomModifiers.Count < grade)
                {
                    continue;
                }

                var randomModifier = randomModifiers[grade - 1];
                if (randomModifier.StatModifiersList.All(item => item.Type != modifier.Type))
                {
                    continue;
                }

                var random = randomModifier.StatModifiersList.FirstOrDefault(item => item.Type == modifier.Type);
                if (!random.StatModifier.HasAbsoluteRandom && !random.StatModifier.HasRelativeRandom)
                {
                    continue;
                }

                percents.Add(PercentFromStatModifier(modifier, random));
            }

            return percents;
        }


        private static IEnumerable<int> PercentsFromChangeHealthAbility(ChangeHealthAbility ability, ChangeHealthAbilityEntry abilityEntry, int grade, bool onEnemy)
        {
            var list = new List<int>();
            // Damage percents are flipped when the ability does not target enemies, by passing
            // !onEnemy as the invert flag.
            list.AddRange(PercentsFromDamageModifiers(abilityEntry.DamageList, ability.DamageGradesList, grade, !onEnemy));

            if (abilityEntry.HasHeal && ability.HealGradesList.Count >= grade)
            {
                list.AddRange(PercentsFromValueModifier(abilityEntry.Heal, ability.HealGradesList[grade - 1]));
            }

            if (abilityEntry.HasHealthRestriction && ability.HasHealthRestriction)
            {
                // The health restriction uses the ability's single ungraded range, not a per-grade
                // one.
                list.Add(PercentFromLimitedValue(abilityEntry.HealthRestriction, ability.HealthRestriction.ValueRange.Min, ability.HealthRestriction.ValueRange.Max));
            }

            if (abilityEntry.HasTargetHealthDependedDamageBonus && ability.TargetHealthDependedDamageBonusGradesList.Count >= grade)
            {
                var bonusItem = ability.TargetHealthDependedDamageBonusGradesList[grade - 1];
                list.AddRange(PercentsFromValueModifier(abilityEntry.TargetHealthDependedDamageBonus.Min, bonusItem.Min));
                list.AddRange(PercentsFromValueModifier(abilityEntry.TargetHealthDependedDamageBonus.Max, bonusItem.Max));
            }
            
            return list;
        }


        /// <summary>
        /// Absolute and relative parts are checked independently, so the result holds zero, one or
        /// two percents; a part counts only if the rolled modifier has it and the template gives a
        /// random range for it.
        /// </summary>
        private static IList<int> PercentsFromValueModifier(ValueModifier generatedModifier, ValueModifier randomModifier)
        {
            var list = new List<int>();
            if (generatedModifier.HasAbsolute && randomModifier.HasAbsoluteRandom)
            {
                var value = generatedModifier.Absolute;
                var min = randomModifier.AbsoluteRandom.Min;
                var max = randomModifier.AbsoluteRandom.Max;
                list.Add(PercentFromLimitedValue(value, min, max));
            }

            if (generatedModifier.HasRelative && randomModifier.HasRelativeRandom)
            {
                var value = generatedModifier.Relative;
                var min = randomModifier.RelativeRandom.ValueRange.Min;
                var max = randomModifier.RelativeRandom.ValueRange.Max;
                list.Add(PercentFromLimitedValue(value, min, max));
            }

            return list;
        }

        
        /// <summary>
        /// Same matching as the stat version: the first template modifier of the same damage type
        /// in the grade group, skipping absent types and unrandomised templates. When invert is set
        /// each percent becomes 100 minus itself.
        /// </summary>
        private static IList<int> PercentsFromDamageModifiers(IList<DamageValueModifier> generatedDamages, IList<DamageValueModifierGroup> randomDamages, int grade, bool invert = false)
        {
            var list = new List<int>();
            foreach (var damage in generatedDamages)
            {
                if (randomDamages.Count < grade)
                {
                    continue;
                }

                var randomDamage = randomDamages[grade - 1];
                if (randomDamage.DamageModifiersList.All(item => item.Type != damage.Type))
                {
                    continue;
                }

                var random = randomDamage.DamageModifiersList.FirstOrDefault(item => item.Type == damage.Type);
                if (!random.DamageModifier.HasAbsoluteRandom && !random.DamageModifier.HasRelativeRandom)
                {
                    continue;
                }

                var percent = PercentFromDamageValueModifier(damage, random);
                list.Add(invert ? 100 - percent : percent);
            }

            return list;
        }
        
        
        private static int PercentFromUseChance(Ability ability, AbilityEntry abilityEntry)
        {
            // Measures the rolled use chance within the ability's variable use-chance range.
            var value = abilityEntry.UseChance;
            var min = ability.VariableUseChance.ValueRange.Min;
            var max = ability.VariableUseChance.ValueRange.Max;
            return PercentFromLimitedValue(value, min, max);
        }


        private static IEnumerable<int> PercentsFromDefaultAttackAbility(DefaultAttackAbility ability, DefaultAttackAbilityEntry abilityEntry, int grade)
        {
            var list = new List<int>();
            list.AddRange(PercentsFromDamage(abilityEntry.DamageList, ability.DamageGradesList, grade));
            // The critical multiplier is always measured against the ungraded range, even when the
            // grade has no damage entry.
            list.Add(PercentFromLimitedValue(abilityEntry.CriticalMultiplier, 
                ability.CriticalMultiplier.ValueRange.Min, 
                ability.CriticalMultiplier.ValueRange.Max));

            return list;
        }


        /// <summary>
        /// Compares range midpoints: the rolled damage range's midpoint against the midpoints of
        /// the template's random minimum range and random maximum range. Example: rolled 10–20
        /// gives 15, random Min 8–12 gives 10, random Max 18–22 gives 20, so the percent is (15 -
        /// 10) / (20 - 10) = 50.
        /// </summary>
        private static IList<int> PercentsFromDamage(IList<VariableDamage> generatedDamages, IList<VariableDamageGroup> randomDamages, int grade)
        {
            var list = new List<int>();
            foreach (var damage in generatedDamages)
            {
                if (randomDamages.Count < grade)
                {
                    continue;
                }

                var randomDamage = randomDamages[grade - 1];
                if (randomDamage.DamageList.All(item => item.Type != damage.Type))
                {
                    continue;
                }

                var generatedValue = (damage.ValueRange.Max + damage.ValueRange.Min) / 2;
                var random = randomDamage.DamageList.FirstOrDefault(item => item.Type == damage.Type);
                var randomMin = (random.ValueRangeRandom.Min.Max + random.ValueRangeRandom.Min.Min) / 2;
                var randomMax = (random.ValueRangeRandom.Max.Max + random.ValueRangeRandom.Max.Min) / 2;
                list.Add(PercentFromLimitedValue(generatedValue, randomMin, randomMax));
            }

            return list;
        }


        private static int PercentFromDamageParameter(DamageParameterEntry generatedParameter, DamageParameterEntry parameter)
        {
            // Same midpoint comparison as PercentsFromDamage, but for a single damage parameter
            // with no grade lookup.
            var value = (generatedParameter.DamageModifier.ValueRange.Max + generatedParameter.DamageModifier.ValueRange.Min) / 2;
            var min = (parameter.DamageModifier.ValueRangeRandom.Min.Max + parameter.DamageModifier.ValueRangeRandom.Min.Min) / 2;
            var max = (parameter.DamageModifier.ValueRangeRandom.Max.Max + parameter.DamageModifier.ValueRangeRandom.Max.Min) / 2;
            return PercentFromLimitedValue(value, min, max);
        }


        private static int PercentFromDamageValueModifier(DamageValueModifier generatedModifier, DamageValueModifier randomModifier)
        {
            // The absolute part takes priority; relative is used only when no absolute value is
            // set, and a modifier with neither yields 0.
            if (generatedModifier.DamageModifier.HasAbsolute)
            {
                var value = generatedModifier.DamageModifier.Absolute;
                var min = randomModifier.DamageModifier.AbsoluteRandom.Min;
                var max = randomModifier.DamageModifier.AbsoluteRandom.Max;
                return PercentFromLimitedValue(value, min, max);
            }

            if (generatedModifier.DamageModifier.HasRelative)
            {
                var value = generatedModifier.DamageModifier.Relative;
                var min = randomModifier.DamageModifier.RelativeRandom.ValueRange.Min;
                var max = randomModifier.DamageModifier.RelativeRandom.ValueRange.Max;
                return PercentFromLimitedValue(value, min, max);
            }

            return 0;
        }
        
        
        private static int PercentFromStatModifier(StatValueModifier generatedModifier, StatValueModifier randomModifier)
        {
            // As with damage modifiers: absolute first, then relative, otherwise 0.
            if (generatedModifier.StatModifier.HasAbsolute)
            {
                var value = generatedModifier.StatModifier.Absolute;
                var min = randomModifier.StatModifier.AbsoluteRandom.Min;
                var max = randomModifier.StatModifier.AbsoluteRandom.Max;
                return PercentFromLimitedValue(value, min, max);
            }

            if (generatedModifier.StatModifier.HasRelative)
            {
                var value = generatedModifier.StatModifier.Relative;
                var min = randomModifier.StatModifier.RelativeRandom.ValueRange.Min;
                var max = randomModifier.StatModifier.RelativeRandom.ValueRange.Max;
                return PercentFromLimitedValue(value, min, max);
            }

            return 0;
        }

        
        /// <summary>
        /// Maps value to its position in min..max as a rounded-up percent clamped to 0–100.
        /// Example: 7 in 5..9 gives 50, 6 in 0..7 gives 85.7 rounded up to 86, 12 in 5..9 is
        /// clamped to 100 and 3 in 5..9 to 0. Equal bounds return 0, which also prevents division
        /// by zero; swapped bounds measure from the other end, e.g. 2 in 10..0 gives 80.
        /// </summary>
        private static int PercentFromLimitedValue(int value, int min, int max)
        {
            if (min == max)
            {
                return 0;
            }

            var percent = ((double)(value - min)) / (max - min);
            var result = (int)Math.Ceiling(percent * 100);
            result = Math.Min(100, result);
            result = Math.Max(0, result);
            return result;
        }
        
        
        private static int PercentFromLimitedValue(double value, double min, double max)
        {
            // Same mapping for fractional values, but a width below 0.0001 in either direction is
            // treated as zero and returns 0; rounding up means 0.123 of the range records as 13.
            var a = max - min;
            if (Math.Abs(a) < 0.0001)
            {
                return 0;
            }
            
            var percent = (value - min) / a;
            var result = (int)Math.Ceiling(percent * 100);
            result = Math.Min(100, result);
            result = Math.Max(0, result);
            return result;
        }


        /// <summary>
        /// Entries scored by GetPower, held by reference from the constructor.
        /// </summary>
        private readonly IList<EquipmentEntry> _equipments;
        /// <summary>
        /// Source of the equipment, rune, gemstone and ability definitions that every lookup goes
        /// through.
        /// </summary>
        private readonly IBattleDataProvider _dataProvider;
    }
}
