/*
 * Builds the offline list of ParameterEntry values for an item, either by copying the parameters
 * already stored on an Equipment or by resolving an EquipmentTemplate's randomized parameters with
 * a GeneratorStrategy. Template resolution goes through Generate, which switches on the parameter
 * type and passes the matching extension to a BuildExtension overload. Those overloads call
 * OfflineRangeGenerator or OfflineDataGenerator to turn random ranges into concrete values. Tier
 * abilities and ability parameters share GenerateAbility, which looks up ability data through
 * DataHelper.
 */
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.ServerInteraction.OfflineMode.Generators
{
    public static class OfflineParametersGenerator
    {
        /// <summary>
        /// Nothing is regenerated here: the result holds the base entries first, then the Parameter
        /// of each common element, then that of each extra element, and an empty group simply adds
        /// nothing.
        /// </summary>
        public static List<ParameterEntry> GenerateFromEquipment(Equipment equipment)
        {

            List<ParameterEntry> result = new List<ParameterEntry>();
            result.AddRange(equipment.Parameters.BaseList);
            result.AddRange(equipment.Parameters.CommonList.Select(element => element.Parameter));
            result.AddRange(equipment.Parameters.ExtraList.Select(element => element.Parameter));
            return result;
        }

        public static List<ParameterEntry> GenerateFromTemplate(EquipmentTemplate template, GeneratorStrategy strategy)
        {
            List<ParameterEntry> result = new List<ParameterEntry>();

            // Tier abilities come first in the result, one ABILITY_PARAMETER per AbilityRef of the
            // template's tier, each holding the generated AbilityEntry and the ref it came from;
            // the template's own parameters follow in their listed order.
            EquipmentTier tier = DataHelper.EquipmentData.GetEquipmentTier(template.TierId);
            foreach (AbilityRef abilityRef in tier.AbilityRefList)
            {
                ParameterEntry parameter = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER);
                parameter.SetExtension(AbilityParameterEntry.Ext, 
                    new AbilityParameterEntry(GenerateAbility(abilityRef, strategy), abilityRef));
                result.Add(parameter);
            }

            foreach (ParameterEntry parameterEntry in template.ParametersList)
            {
                result.Add(Generate(parameterEntry, strategy));
            }
            return result;
        }
        /// <summary>
        /// Returns a new entry for the four handled types. For UNKNOWN_PARAMETER and any other type
        /// it returns the input object itself, and only the latter logs a warning, so callers may
        /// get back the same instance they passed in.
        /// </summary>
        public static ParameterEntry Generate(ParameterEntry parameter, GeneratorStrategy generatorStrategy)
        {
            switch (parameter.Type)
            {
                case ParameterEntry.Types.Type.ABILITY_PARAMETER:
                    return BuildParameter(parameter, AbilityParameterEntry.Ext, BuildExtension(parameter.GetExtension(AbilityParameterEntry.Ext), generatorStrategy));
                case ParameterEntry.Types.Type.STAT_PARAMETER:
                    return BuildParameter(parameter, StatParameterEntry.Ext, BuildExtension(parameter.GetExtension(StatParameterEntry.Ext), generatorStrategy));
                case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
                    return BuildParameter(parameter, DamageParameterEntry.Ext, BuildExtension(parameter.GetExtension(DamageParameterEntry.Ext), generatorStrategy));
                case ParameterEntry.Types.Type.TIME_REDUCTION_PARAMETER:
                    return BuildParameter(parameter, TimeReductionParameterEntry.Ext, BuildExtension(parameter.GetExtension(TimeReductionParameterEntry.Ext), generatorStrategy));
                case ParameterEntry.Types.Type.UNKNOWN_PARAMETER:
                    return parameter;
                default:
                    Sh.Utils.Log.Logger.WarningFormat("Unknown parameter {0}", parameter.Type);
                    return parameter;
            }            
        }

        /// <summary>
        /// Only the Type is taken from the input, and the new entry gets just the one resolved
        /// extension.
        /// </summary>
        private static ParameterEntry BuildParameter<T>(ParameterEntry builder,
            GeneratedExtensionLite<ParameterEntry, T> extension, T extensionValue)
        {
            ParameterEntry result = new ParameterEntry(builder.Type);
            result.SetExtension(extension, extensionValue);
            return result;
        }
        /// <summary>
        /// Keeps only the finalized stat modifier, whereas the other overloads also store the
        /// random source next to the resolved value.
        /// </summary>
        private static StatParameterEntry BuildExtension(StatParameterEntry builder, GeneratorStrategy strategy)
        {
            return new StatParameterEntry(OfflineDataGenerator.FinalizeStatValueModifier(builder.StatsModifier, strategy));
        }

        private static AbilityParameterEntry BuildExtension(AbilityParameterEntry builder, GeneratorStrategy strategy)
        {
            return new AbilityParameterEntry(GenerateAbility(builder.AbilityEntryRandom, strategy), builder.AbilityEntryRandom);
        }

        /// <summary>
        /// Resolves the ref's Id to its Ability and generates an entry at the ref's Grade under the
        /// given strategy.
        /// </summary>
        private static AbilityEntry GenerateAbility(AbilityRef abilityRef, GeneratorStrategy strategy)
        {
            Ability ability = DataHelper.AbilityData.GetAbilityById(abilityRef.Id);
            return OfflineDataGenerator.GenerateAbilityEntry(ability, abilityRef.Grade, strategy);
        }

        /// <summary>
        /// Keeps the damage Type, resolves the random range with the strategy, and also stores the
        /// original random range.
        /// </summary>
        private static DamageParameterEntry BuildExtension(DamageParameterEntry builder, GeneratorStrategy strategy)
        {
            return new DamageParameterEntry(
                new VariableDamage(builder.DamageModifier.Type,
                    OfflineRangeGenerator.IntRangeRandomToIntRange(builder.DamageModifier.ValueRangeRandom, strategy),
                    builder.DamageModifier.ValueRangeRandom));
        }

        private static TimeReductionParameterEntry BuildExtension(TimeReductionParameterEntry builder, GeneratorStrategy strategy)
        {
            return new TimeReductionParameterEntry(OfflineRangeGenerator.FloatRandomToFloat(builder.TimeReductionRandom, strategy), builder.TimeReductionRandom);
        }
    }
}
