/*
 * Estimates how much an ability adds to a unit's power, as relative and absolute coefficients.
 * CalculateDps picks a helper by ability type, and CalculateHealth scores shields only. Each
 * helper takes its multipliers from the power settings entry of matching kind. Every helper except
 * summon weighs the effect by use chance, taken from the entry when it sets one and from the
 * ability otherwise. Shield, revive, damage and heal divide by cooldown, treating a cooldown at or
 * below float.Epsilon as 1, while buff, disable and summon do not.
 */
using System;
using System.Linq;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Units.Power
{
    public class CoefficientsFromAbilities
    {
        /// <summary>
        /// Fetched from DataHelper on every access, not kept in a field.
        /// </summary>
        private static PowerSettings Settings { get { return DataHelper.GetPowerSettins(); } }

        public static AbilityPowerCalculator.AbilitiesCoefficients CalculateDps(AbilityEntry abilityEntry, UnitStats stats)
        {
            var ability = DataHelper.AbilityData.GetAbilityById(abilityEntry.AbilityId);
            // Only these ability types contribute. Default attacks, shields and any other type
            // give empty coefficients here, and shields are scored by CalculateHealth instead.
            switch(ability.Type)
            {
                case Ability.Types.Type.DEFAULT_ATTACK:
                    return new AbilityPowerCalculator.AbilitiesCoefficients();
                case Ability.Types.Type.CHANGE_HEALTH:
                    return FromChangeHealth(abilityEntry, ability, stats);
                case Ability.Types.Type.BUFF:
                    return FromBuff(abilityEntry, ability, stats);
                case Ability.Types.Type.REVIVE:
                    return FromRevive(abilityEntry, ability);
                case Ability.Types.Type.DISABLE:
                    return FromDisable(abilityEntry, ability);
                case Ability.Types.Type.SUMMON:
                    return FromSummon(abilityEntry, ability);
                case Ability.Types.Type.SHIELD:
                    return FromShield(abilityEntry, ability);
                default:
                    return new AbilityPowerCalculator.AbilitiesCoefficients();
            }
        }

        /// <summary>
        /// Shield absorption counts toward health rather than damage, one contribution per absorb
        /// modifier.
        /// </summary>
        public static AbilityPowerCalculator.AbilitiesCoefficients CalculateHealth(AbilityEntry abilityEntry)
        {
            AbilityPowerCalculator.AbilitiesCoefficients coeficients = new AbilityPowerCalculator.AbilitiesCoefficients();

            var ability = DataHelper.AbilityData.GetAbilityById(abilityEntry.AbilityId);

            if (ability.Type != Ability.Types.Type.SHIELD)
            {
                return coeficients;
            }

            // First throws when the settings hold no SHIELD entry, and the same holds for every
            // lookup of this kind below.
            var settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.SHIELD);
            float useChance = abilityEntry.HasUseChance ? abilityEntry.UseChance : ability.UseChance;
            float cooldown = ability.Cooldown > float.Epsilon ? ability.Cooldown : 1;
            var shieldAbilityEntry = abilityEntry.GetExtension<ShieldAbilityEntry>(ShieldAbilityEntry.Ext);

            // Each absorb modifier adds on its own. Relative wins when both values are set, and a
            // modifier with neither adds nothing. Example: relative 0.3, cooldown 2, use chance
            // 0.5 and base coefficient 2 give 0.3 / 2 × 0.5 × 2 = 0.15, and an area coefficient of
            // 1.5 makes it 0.225.
            foreach(DamageValueModifier absorbDamage in shieldAbilityEntry.AbsorbDamageList)
            {
                if (absorbDamage.DamageModifier.HasRelative)
                {
                    float relativeValue = absorbDamage.DamageModifier.Relative / cooldown;
                    relativeValue = relativeValue * useChance * settingsCoeffitient.BaseCoefficient;

                    if (ability.Area > float.Epsilon)
                    {
                        relativeValue *= settingsCoeffitient.AreaCoefficient;
                    }

                    coeficients.AddRelative(relativeValue);
                }
                else if (absorbDamage.DamageModifier.HasAbsolute)
                {
                    float absoluteValue = absorbDamage.DamageModifier.Absolute / cooldown;
                    absoluteValue = absoluteValue * useChance * settingsCoeffitient.BaseCoefficient;

                    if (ability.Area > float.Epsilon)
                    {
                        absoluteValue *= settingsCoeffitient.AreaCoefficient;
                    }

                    coeficients.AddAbsolute(absoluteValue);
                }
            }

            return coeficients;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromShield(AbilityEntry abilityEntry, Ability ability)
        {
            return new AbilityPowerCalculator.AbilitiesCoefficients();
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromSummon(AbilityEntry abilityEntry, Ability ability)
        {
            AbilityPowerCalculator.AbilitiesCoefficients coeficients = new AbilityPowerCalculator.AbilitiesCoefficients();
            var summonSettings = abilityEntry.GetExtension<SummonAbilityEntry>(SummonAbilityEntry.Ext);
            var settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.SUMMON);
            float summonValue = 0;
            foreach(SummonInfo summonInfo in summonSettings.SummonInfoList)
            {
                // Grows with level times count and ignores use chance, cooldown and area. Entries
                // of level 5 × 2 and level 3 × 1 with base 0.1 add (10 + 3) × 0.1 = 1.3 as one
                // absolute value.
                summonValue += summonInfo.MobLevel * summonInfo.MobCount * settingsCoeffitient.BaseCoefficient;
            }

            coeficients.AddAbsolute(summonValue);
            return coeficients;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromDisable(AbilityEntry abilityEntry, Ability ability)
        {
            var disableSettings = abilityEntry.GetExtension<DisableAbilityEntry>(DisableAbilityEntry.Ext);
            AbilityPowerCalculator.AbilitiesCoefficients coeficients = new AbilityPowerCalculator.AbilitiesCoefficients();
            var settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.DISABLE);

            float useChance = abilityEntry.HasUseChance ? abilityEntry.UseChance : ability.UseChance;
            // Duration is not divided by cooldown. A 2-second disable with base 0.5 and use chance
            // 0.4 gives 0.4, which is recorded as relative.
            float disableValue = disableSettings.DisableDuration * settingsCoeffitient.BaseCoefficient * useChance;
            if (ability.Area > 0.0001f)
            {
                disableValue *= settingsCoeffitient.AreaCoefficient;
            }
            coeficients.AddRelative(disableValue);
            return coeficients;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromRevive(AbilityEntry abilityEntry, Ability ability)
        {
            var reviveSettings = abilityEntry.GetExtension<ReviveAbilityEntry>(ReviveAbilityEntry.Ext);
            AbilityPowerCalculator.AbilitiesCoefficients coeficients = new AbilityPowerCalculator.AbilitiesCoefficients();
            var settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.REVIVE);
            var reviveModifier = reviveSettings.ReviveHealth;

            float useChance = abilityEntry.HasUseChance ? abilityEntry.UseChance : ability.UseChance;
            float cooldown = ability.Cooldown > float.Epsilon ? ability.Cooldown : 1;

            // Unlike the shield loop, anything without a relative value falls to the absolute
            // branch, whether or not an absolute value is set.
            if (reviveModifier.HasRelative)
            {
                float relativeValue = reviveModifier.Relative / cooldown;
                relativeValue = relativeValue * useChance * settingsCoeffitient.BaseCoefficient;

                if (ability.Area > 0.0001f)
                {
                    relativeValue *= settingsCoeffitient.AreaCoefficient;
                }
                coeficients.AddRelative(relativeValue);
            }
            else
            {
                float absoluteValue = reviveModifier.Absolute / cooldown;
                absoluteValue = absoluteValue * useChance * settingsCoeffitient.BaseCoefficient;
                if (ability.Area > 0.0001f)
                {
                    absoluteValue *= settingsCoeffitient.AreaCoefficient;
                }
                coeficients.AddAbsolute(absoluteValue);
            }

            return coeficients;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromBuff(AbilityEntry abilityEntry, Ability ability, UnitStats stats)
        {
            var buffSettings = abilityEntry.GetExtension<BuffAbilityEntry>(BuffAbilityEntry.Ext);
            var buffAbility = ability.GetExtension<BuffAbility>(BuffAbility.Ext);
            AbilityPowerCalculator.AbilitiesCoefficients coeficients = new AbilityPowerCalculator.AbilitiesCoefficients();

            AbilityCoefficients settingsCoeffitient;
            float useChance = abilityEntry.HasUseChance ? abilityEntry.UseChance : ability.UseChance;
            // Debuffs and buffs read separate settings entries but share one formula.
            if (buffAbility.Debuff)
            {
                settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.DEBUFF);
            }
            else
            {
                settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.BUFF);
            }


            // Each stat modifier adds one relative value. It is weighed by use chance and by the
            // base and area coefficients, with no cooldown division.
            foreach(StatValueModifier statValueModifier in buffSettings.StatsModifiersList)
            {
                float buffValue;
                if (statValueModifier.StatModifier.HasRelative)
                {
                    buffValue = statValueModifier.StatModifier.Relative;
                }
                else
                {
                    // An absolute buff is turned into a fraction of the unit's current stat. For
                    // example, +20 on a stat of 200 counts as 0.2. A stat of 0 is treated as 1 so
                    // the division stays finite.
                    float statBase = stats.GetBaseWithModifiers(statValueModifier.Type).AsFloat();
                    statBase = Math.Abs(statBase) > float.Epsilon ? statBase : 1;
                    buffValue = statValueModifier.StatModifier.Absolute / statBase;
                }

                buffValue = buffValue * useChance * settingsCoeffitient.BaseCoefficient;
                if (ability.Area > 0.0001f)
                {
                    buffValue *= settingsCoeffitient.AreaCoefficient;
                }

                coeficients.AddRelative(buffValue);
            }

            return coeficients;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromChangeHealth(AbilityEntry abilityEntry, 
                                                                                    Ability ability, 
                                                                                    UnitStats stats)
        {
            var targetSettingsList = ability.TargetSettingsList;
            AbilityPowerCalculator.AbilitiesCoefficients coeficient = new AbilityPowerCalculator.AbilitiesCoefficients();

            // Each target setting adds its own share, so an ability listing both self and
            // teammates counts the heal twice. A NO_TEAM setting counts only when it targets self,
            // and any other team value throws.
            foreach (var targetSettings in targetSettingsList)
            {
                switch(targetSettings.Team)
                {
                    case TargetTypeTeam.NO_TEAM:
                        if (targetSettings.Self)
                        {
                            // The magic stat with modifiers is read as an exact int. It feeds only
                            // the absolute formulas of the heal and damage helpers.
                            coeficient += FromHeal(abilityEntry, ability, stats.GetBaseWithModifiers(UnitStat.MAGIC).ExactInt());
                        }
                        break;
                    case TargetTypeTeam.ENEMY:
                        coeficient += FromDamage(abilityEntry, ability, stats.GetBaseWithModifiers(UnitStat.MAGIC).ExactInt());
                        break;
                    case TargetTypeTeam.TEAMMATES:
                        coeficient += FromHeal(abilityEntry, ability, stats.GetBaseWithModifiers(UnitStat.MAGIC).ExactInt());
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return coeficient;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromDamage(AbilityEntry abilityEntry, Ability ability, int magicValue)
        {
            AbilityPowerCalculator.AbilitiesCoefficients coeficient = new AbilityPowerCalculator.AbilitiesCoefficients();
            var damageSettings = abilityEntry.GetExtension<ChangeHealthAbilityEntry>(ChangeHealthAbilityEntry.Ext);
            var settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.DAMAGE);
            var damageSettingsList = damageSettings.DamageList;

            float useChance = abilityEntry.HasUseChance ? abilityEntry.UseChance : ability.UseChance;
            float cooldown = ability.Cooldown > float.Epsilon ? ability.Cooldown : 1;

            foreach (var damage in damageSettingsList)
            {
                // Relative damage uses only cooldown and use chance, skipping the base and area
                // coefficients, and the loop then moves to the next entry.
                if (damage.DamageModifier.HasRelative)
                {
                    float relativeValue = damage.DamageModifier.Relative;
                    float dps = relativeValue / cooldown * useChance;
                    coeficient.AddRelative(dps);
                    continue;
                }

                int absoluteValue = damage.DamageModifier.Absolute;
                // Magic scales the flat part. Absolute 100 with MagicBonusModifier 0.5 and magic
                // 40 gives 120. Dividing by cooldown 4 gives 30, use chance 0.5 gives 15, and base
                // 2 gives 30, which an area coefficient then multiplies further.
                float value = (absoluteValue + ability.MagicBonusModifier * magicValue) / cooldown;
                value *= useChance;

                // The area test here uses the absolute value of Area, unlike the buff, disable,
                // revive and shield paths.
                if (Math.Abs(ability.Area) > 0.0001f)
                {
                    value *= settingsCoeffitient.AreaCoefficient;
                }

                value *= settingsCoeffitient.BaseCoefficient;
                coeficient.AddAbsolute(value);
            }

            return coeficient;
        }

        private static AbilityPowerCalculator.AbilitiesCoefficients FromHeal(AbilityEntry abilityEntry,
                                                                             Ability ability,
                                                                             int magicValue)
        {
            AbilityPowerCalculator.AbilitiesCoefficients coeficients = new AbilityPowerCalculator.AbilitiesCoefficients();
            var changeHealthSettings = abilityEntry.GetExtension<ChangeHealthAbilityEntry>(ChangeHealthAbilityEntry.Ext);
            var settingsCoeffitient = Settings.AbilitiesList.First(item => item.Type == AbilityCoefficients.Types.Type.HEAL);

            float useChance = abilityEntry.HasUseChance ? abilityEntry.UseChance : ability.UseChance;
            float cooldown = ability.Cooldown > float.Epsilon ? ability.Cooldown : 1;

            // A heal has a single modifier rather than a list. Its branches mirror FromDamage, and
            // the HEAL settings entry is used only in the absolute branch.
            if (changeHealthSettings.Heal.HasRelative)
            {
                float relativeValue = changeHealthSettings.Heal.Relative;
                float hps = relativeValue / cooldown * useChance;
                coeficients.AddRelative(hps);
            }
            else
            {
                int absoluteValue = changeHealthSettings.Heal.Absolute;
                float value = (absoluteValue + ability.MagicBonusModifier * magicValue) / cooldown;
                value *= useChance;

                if (Math.Abs(ability.Area) > 0.0001f)
                {
                    value *= settingsCoeffitient.AreaCoefficient;
                }

                value *= settingsCoeffitient.BaseCoefficient;
                coeficients.AddAbsolute(value);
            }

            return coeficients;
        }
    }
}
