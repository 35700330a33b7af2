/*
 * Builds concrete offline entries for equipment and abilities by resolving the random or per-grade
 * values in their static definitions. Equipment creation picks a tier when none is given, rolls
 * stat restrictions and stat or ability parameters, and passes ability parameters to
 * GenerateAbilityEntry. GenerateAbilityEntry fills the base fields and recurses into sub-abilities
 * with the same grade and strategy. It then looks up a per-type generator in the shared
 * _abilitiesGeneration table to attach the type-specific extension. That table is empty until
 * InitAbilitiesGeneration runs, so it must be called first or entries come back with base fields
 * only. A GeneratorStrategy decides how each range becomes one value, and some generators swap Min
 * and Max through InvertStrategy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.ServerInteraction.OfflineMode.Generators
{
	/// <summary>
	/// Holds no instance state; the only data shared between calls is the static
	/// _abilitiesGeneration table, so every caller sees the same generator mapping.
	/// </summary>
	public static class OfflineDataGenerator
	{
		/// <summary>
		/// Maps each ability type to its generator by walking every value of the enum. A type with
		/// no case here hits the default branch and is only logged, and GenerateAbilityEntry then
		/// skips the extension step for it. Assignment through the indexer overwrites, so calling
		/// this more than once leaves the same table rather than throwing on duplicate keys.
		/// </summary>
		public static void InitAbilitiesGeneration()
		{
			List<Ability.Types.Type> abilityTypes = Enum.GetValues(typeof(Ability.Types.Type)).Cast<Ability.Types.Type>().ToList();
			foreach (Ability.Types.Type t in abilityTypes)
			{
				switch (t)
				{
				    case Ability.Types.Type.DEFAULT_ATTACK:
						_abilitiesGeneration[t] = GenerateDefaultAttackAbility;
						break;
					case Ability.Types.Type.CHANGE_HEALTH:
						_abilitiesGeneration[t] = GenerateChangeHealthAbility;
						break;
					case Ability.Types.Type.BUFF:
						_abilitiesGeneration[t] = GenerateBuffAbility;
						break;
					case Ability.Types.Type.REVIVE:
						_abilitiesGeneration[t] = GenerateReviveAbility;
						break;
					case Ability.Types.Type.DISABLE:
						_abilitiesGeneration[t] = GenerateDisableAbility;
						break;
					case Ability.Types.Type.SUMMON:
						_abilitiesGeneration[t] = GenerateSummonAbility;
						break;
					case Ability.Types.Type.SHIELD:
						_abilitiesGeneration[t] = GenerateShieldAbility;
						break;
					// EMPTY, STOP_EFFECTS and SUBABILITY_WAVES map to handlers that do nothing, so
					// their entries carry only the id, sub-abilities, use chance and cooldown set
					// in GenerateAbilityEntry.
					case Ability.Types.Type.EMPTY:
						_abilitiesGeneration[t] = (ability, abilityEntry, grade, strategy) => {};
						break;
					case Ability.Types.Type.TELEPORT:
						_abilitiesGeneration[t] = GenerateTeleportAbility;
						break;
					case Ability.Types.Type.CHANGE_ATTACK_TARGET:
						_abilitiesGeneration[t] = GenerateChangeAttackAbility;
						break;
					case Ability.Types.Type.STOP_EFFECTS:
						_abilitiesGeneration[t] = (ability, abilityEntry, grade, strategy) => {};
						break;
					case Ability.Types.Type.REFUND_SPELL:
						_abilitiesGeneration[t] = GenerateRefundSpellAbility;
						break;
					case Ability.Types.Type.SILENCE:
						_abilitiesGeneration[t] = GenerateSilenceAbility;
						break;
					case Ability.Types.Type.CHAIN_PROJECTILE:
						_abilitiesGeneration[t] = GenerateChainProjectileAbility;
						break;
					case Ability.Types.Type.INVERT_UNIT_SIDE:
						_abilitiesGeneration[t] = GenerateInvertUnitSideAbility;
						break;
					case Ability.Types.Type.SUBABILITY_WAVES:
						_abilitiesGeneration[t] = (ability, abilityEntry, grade, strategy) => {};
						break;
					case Ability.Types.Type.FATAL_BONDS:
						_abilitiesGeneration[t] = GenerateFatalBondsAbility;
						break;
					case Ability.Types.Type.REVIVE_BAN:
						_abilitiesGeneration[t] = (ability, abilityEntry, grade, strategy) =>
						{
							Logger.Error("not implemented!");
						};
						break;
					case Ability.Types.Type.SUBABILITY_CUSTOM_APPLY:
						_abilitiesGeneration[t] = GenerateSubabilityCustomApplyAbility;
						break;
					case Ability.Types.Type.INSTANT_COOLDOWN_SHIFT:
						_abilitiesGeneration[t] = GenerateInstantCooldownShiftAbility;
						break;
					case Ability.Types.Type.IGNORE_TARGETING:
						_abilitiesGeneration[t] = GenerateIgnoreTargetingAbility;
						break;
					case Ability.Types.Type.BLINDNESS:
						_abilitiesGeneration[t] = GenerateBlindnessAbility;
						break;
					case Ability.Types.Type.CHANGE_ARMOR:
						_abilitiesGeneration[t] = GenerateChangeArmorAbility;
						break;
					case Ability.Types.Type.CHANGE_ATTACK_DAMAGE:
						_abilitiesGeneration[t] = GenerateChangeAttackDamageAbility;
						break;
					case Ability.Types.Type.DISARM:
						_abilitiesGeneration[t] = GenerateDisarmAbility;
						break;
					default:
						Logger.Error("OfflineDataGenerator.InitAbilitiesGeneration can't find generation rule for ability type " + t);
						break;
				}
			}
		}

		/// <summary>
		/// Creates an entry for a regular equipment id. A tierId of -1 means no tier was chosen, so
		/// one is drawn uniformly from the tiers sharing the equipment's TierTag. Any other value
		/// is used as given, without checking it against that list.
		/// </summary>
		public static EquipmentEntry CreateEquipmentEntry(int equipmentId, int tierId = -1)
		{
			Equipment equipment = DataHelper.EquipmentData.GetEquipment(equipmentId);
			if (tierId == -1)
			{
				List<EquipmentTier> availableTiers = DataHelper.EquipmentData.GetTiers(equipment.TierTag);
				// Unity's integer Range excludes its max, so with 4 tiers the index is 0 to 3. An
				// empty tier list makes Range(0, 0) return 0, and the indexing then throws.
				tierId = availableTiers[UnityEngine.Random.Range(0, availableTiers.Count)].Id;
			}

			// The temporary entry carries only the two ids; CreateEquipmentEntryByEquipment reads
			// its optional fields and builds the final entry from them.
			return CreateEquipmentEntryByEquipment(equipment, new EquipmentEntry(equipmentId, tierId));
		}

		/// <summary>
		/// Same flow as CreateEquipmentEntry, but the definition is looked up with
		/// GetDefaultEquipment instead of GetEquipment; tier selection and parameter rolling are
		/// identical.
		/// </summary>
		public static EquipmentEntry CreateDefaultEquipmentEntry(int equipmentId, int tierId = -1)
		{
			Equipment equipment = DataHelper.EquipmentData.GetDefaultEquipment(equipmentId);
			if (tierId == -1)
			{
				List<EquipmentTier> availableTiers = DataHelper.EquipmentData.GetTiers(equipment.TierTag);
				tierId = availableTiers[UnityEngine.Random.Range(0, availableTiers.Count)].Id;
			}

			return CreateEquipmentEntryByEquipment(equipment, new EquipmentEntry(equipmentId, tierId));
		}

		/// <summary>
		/// Rolls every random element of the definition. Each restriction goes through
		/// GenerateRestriction, and each base parameter is either passed on unchanged or replaced
		/// by a rolled copy. Empty restriction, gemstone and gemstone slot lists and empty rune
		/// results become null in the result. Parameters is always a list, and it is empty when the
		/// definition has none. ViewId and RuneId are carried over only when set on entryBuilder.
		/// </summary>
		private static EquipmentEntry CreateEquipmentEntryByEquipment(Equipment equipment, EquipmentEntry entryBuilder)
		{
			List<Restriction> restrictions = new List<Restriction>();
			foreach (Restriction restriction in equipment.RestrictionsList)
			{
				restrictions.Add(GenerateRestriction(restriction));
			}

			List<ParameterEntry> parameters = new List<ParameterEntry>();
			if (equipment.Parameters != null)
			{
				foreach (ParameterEntry parameter in equipment.Parameters.BaseList)
				{
					// Parameters of any other type, and ability parameters with nothing to roll,
					// keep the definition's own instance.
					ParameterEntry random = parameter;
					if (parameter.Type == ParameterEntry.Types.Type.STAT_PARAMETER)
					{
						// The new stat entry gets the original extension first, so if neither roll
						// below applies it still holds the definition's fixed values.
						random = new ParameterEntry(ParameterEntry.Types.Type.STAT_PARAMETER, parameter.Id);
						StatParameterEntry statExt = parameter.GetExtension(StatParameterEntry.Ext);
						random.SetExtension(StatParameterEntry.Ext, statExt);
						// A fixed absolute value wins over its range, so the roll happens only
						// when a range exists and no fixed value is set. Unity's integer Range
						// excludes its max, so the +1 makes Max reachable: Min 5 and Max 10 give
						// 5 to 10.
						if (statExt.StatsModifier.StatModifier.HasAbsoluteRandom
							&& !statExt.StatsModifier.StatModifier.HasAbsolute)
						{
							int value = UnityEngine.Random.Range(
								statExt.StatsModifier.StatModifier.AbsoluteRandom.Min,
								statExt.StatsModifier.StatModifier.AbsoluteRandom.Max + 1);

							// The rolled value replaces the whole extension with one that holds
							// only the absolute part; the relative and range slots are passed as
							// null.
							random.SetExtension(StatParameterEntry.Ext, new StatParameterEntry(
								new StatValueModifier(statExt.StatsModifier.Type, new ValueModifier(value, null, null, null, null))));
						}
						// Unity's float Range includes both ends, so no +1 is needed here: Min 0.1
						// and Max 0.3 can yield any value from 0.1 to 0.3.
						if (statExt.StatsModifier.StatModifier.HasRelativeRandom
							&& !statExt.StatsModifier.StatModifier.HasRelative)
						{
							float value = UnityEngine.Random.Range(
								statExt.StatsModifier.StatModifier.RelativeRandom.ValueRange.Min,
								statExt.StatsModifier.StatModifier.RelativeRandom.ValueRange.Max);

							random.SetExtension(StatParameterEntry.Ext, new StatParameterEntry(
								new StatValueModifier(statExt.StatsModifier.Type, new ValueModifier(null, value, null, null, null))));
						}
					}
					if (parameter.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
					{
						AbilityParameterEntry abilityExt = parameter.GetExtension(AbilityParameterEntry.Ext);
						// The ability is generated only when no fixed entry is given and a random
						// one is configured. The grade comes from the random config and the
						// strategy is always Random, so equipment abilities never use Min or Max.
						if (!abilityExt.HasAbilityEntry && abilityExt.HasAbilityEntryRandom)
						{
							random = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER, parameter.Id);
							random.SetExtension(AbilityParameterEntry.Ext,
								new AbilityParameterEntry(
									GenerateAbilityEntry(
										DataHelper.AbilityData.GetAbilityById(abilityExt.AbilityEntryRandom.Id),
										abilityExt.AbilityEntryRandom.Grade,
										GeneratorStrategy.Random)));
						}
					}
					// Every base parameter yields exactly one output parameter, in definition
					// order.
					parameters.Add(random);
				}
			}

			return new EquipmentEntry(
				_equipmentId: entryBuilder.EquipmentId,
				_tierId: entryBuilder.TierId,
				_restrictions: restrictions.Count == 0 ? null : restrictions,
				_parameters: parameters,
				_viewId: entryBuilder.HasViewId ? entryBuilder.ViewId : (int?) null,
				_gemstones: entryBuilder.GemstonesList.Count == 0 ? null : entryBuilder.GemstonesList,
				_gemstoneSlots: entryBuilder.GemstoneSlotsList.Count == 0 ? null : entryBuilder.GemstoneSlotsList,
				_runeId: entryBuilder.HasRuneId ? entryBuilder.RuneId : (int?) null,
				_applyRuneResults: entryBuilder.ApplyRuneResultsNullOrEmpty ? null : entryBuilder.ApplyRuneResultsList);
		}

		//parameters are list of objects, which has field Weight specifying weights of choices in this list
		//and depending on their weights, we should decide, which value we want to get
		//chances are calculated by this formula - find weight size of all values, then get from Random a value between
		//0 and weight size, than iterate through the list of objects and subtract weight size of current
		//object from our value while it is more than 0. when it'll be <= 0 then this element is our choice
		private static int GetWeightParameterIndex(List<ExtraParameter> parameters)
		{
			int weightSize = 0;
			foreach (ExtraParameter par in parameters)
			{
				weightSize += par.Weight;
			}
			int randoomWeight = UnityEngine.Random.Range(0, weightSize);
			int parsed = weightSize;
			int index = parameters.Count - 1;
			foreach (ExtraParameter par in parameters)
			{
				parsed -= par.Weight;
				if (randoomWeight > parsed && randoomWeight <= parsed + par.Weight)
				{
					break;
				}
				index--;
			}
			return index;
		}

		/// <summary>
		/// Only UNIT_STAT restrictions have a rolled part; every other type is returned as the same
		/// instance. For a stat restriction, the required value is drawn from RequiredValueRandom
		/// with the max made inclusive by +1, so Min 10 and Max 12 yield 10, 11 or 12. The range
		/// itself is kept on the result next to the rolled value. Negate and WithModifiers are
		/// copied only when set and passed as null otherwise.
		/// </summary>
		private static Restriction GenerateRestriction(Restriction restriction)
		{
			if (restriction.Type != Restriction.Types.Type.UNIT_STAT)
			{
				return restriction;
			}

			Restriction result = new Restriction(restriction.Type, restriction.HasNegate ? restriction.Negate : (bool?) null, restriction.Description);
			UnitStatRestriction statExt = restriction.GetExtension(UnitStatRestriction.Ext);
			result.SetExtension(UnitStatRestriction.Ext, new UnitStatRestriction(statExt.Stat,
				UnityEngine.Random.Range(statExt.RequiredValueRandom.Min, statExt.RequiredValueRandom.Max + 1),
				statExt.RequiredValueRandom,
				statExt.HasWithModifiers ? statExt.WithModifiers : (bool?) null));
			
			return result;
		}

		/// <summary>
		/// Keeps the stat type and resolves the modifier through FinalizeValueModifier with the
		/// given strategy; the buff generator calls it once per stat.
		/// </summary>
		public static StatValueModifier FinalizeStatValueModifier(StatValueModifier source, GeneratorStrategy strategy)
		{
			return new StatValueModifier(source.Type, FinalizeValueModifier(source.StatModifier, strategy));
		}

		private static DamageValueModifier FinalizeDamageValueModifier(DamageValueModifier source, GeneratorStrategy strategy)
		{
			return new DamageValueModifier(source.Type, FinalizeValueModifier(source.DamageModifier, strategy));
		}

		/// <summary>
		/// Resolves the absolute and relative parts independently. Unlike the equipment rolls in
		/// CreateEquipmentEntryByEquipment, a configured random range wins over a fixed value here.
		/// The fixed value is used only when no range exists, and a part with neither becomes null.
		/// Both ranges and the Depended flag are kept on the result, so the entry still records
		/// what it was rolled from.
		/// </summary>
		private static ValueModifier FinalizeValueModifier(ValueModifier source, GeneratorStrategy strategy)
		{
			return new ValueModifier(
				source.HasAbsoluteRandom ? OfflineRangeGenerator.IntRangeToInt(source.AbsoluteRandom, strategy) :
					source.HasAbsolute ? source.Absolute : (int?) null,
				source.HasRelativeRandom ? OfflineRangeGenerator.FloatRandomToFloat(source.RelativeRandom, strategy) :
					source.HasRelative ? source.Relative : (float?) null,
				source.AbsoluteRandom,
				source.HasDepended ? source.Depended : (bool?) null,
				source.RelativeRandom);
		}

		/// <summary>
		/// Swaps Max and Min; any other strategy, such as Random, is returned unchanged. Callers
		/// use it where a smaller number means a stronger effect, so that the requested end still
		/// points to the strongest value.
		/// </summary>
		private static GeneratorStrategy InvertStrategy(GeneratorStrategy strategy)
		{
			switch (strategy)
			{
				case GeneratorStrategy.Max:
					return GeneratorStrategy.Min;
				case GeneratorStrategy.Min:
					return GeneratorStrategy.Max;
			}
			return strategy;
		}

		/// <summary>
		/// Builds an entry in a fixed order: sub-abilities first, then use chance and cooldown,
		/// then the type-specific extension. Each sub-ability id is looked up and generated
		/// recursively with the same grade and strategy. An id that resolves to null is logged and
		/// skipped, so the result can hold fewer sub-abilities than the definition lists. Each
		/// level recurses with no depth limit, so sub-ability ids are expected not to lead back to
		/// an ability already being generated.
		/// </summary>
		public static AbilityEntry GenerateAbilityEntry(Ability ability, int grade, GeneratorStrategy strategy = GeneratorStrategy.Random)
		{
			// Stays null when the definition has no sub-abilities, so the entry then gets null
			// rather than an empty list.
			List<AbilityEntry> subabilities = null;
			if (!ability.SubAbilitiesNullOrEmpty)
			{
				subabilities = new List<AbilityEntry>();
				foreach (int subId in ability.SubAbilitiesList)
				{
					Ability subability = DataHelper.AbilityData.GetAbilityById(subId);
					if (subability != null)
					{
						subabilities.Add(GenerateAbilityEntry(subability, grade, strategy));
					}
					else
					{
						Logger.Error($"OfflineDataGenerator GenerateAbilityEntry no subability {subId}");
					}
				}
			}
			// Use chance starts from the variable range when one exists, otherwise from the flat
			// UseChance. The next step replaces it with the per-grade value whenever
			// UseChanceGrades is set, so grades win over both.
			float useChance = ability.HasVariableUseChance ? OfflineRangeGenerator.FloatRandomToFloat(ability.VariableUseChance, strategy) : ability.UseChance;
			// Grades are 1-based and clamped into the list: grade 1 reads index 0, and grade 0 or
			// below also reads index 0. With 3 cooldown grades, grade 5 reads min(4, 2), which is
			// index 2. Every per-grade lookup in this class uses the same clamp.
			float cooldown = ability.CooldownGradesNullOrEmpty ? ability.Cooldown : ability.CooldownGradesList[Math.Max(0, Math.Min(grade - 1, ability.CooldownGradesList.Count - 1))];
			//UseChance
			useChance = ability.UseChanceGradesNullOrEmpty ? useChance : ability.UseChanceGradesList[Math.Max(0, Math.Min(grade - 1, ability.UseChanceGradesList.Count - 1))];
			
			AbilityEntry abilityEntryBuilder = new AbilityEntry(ability.Id, subabilities, useChance, cooldown);

			// A type with no generator in the table gets no extension and keeps only the base
			// fields. This applies to every type when InitAbilitiesGeneration has not run.
			if (_abilitiesGeneration.ContainsKey(ability.Type))
			{
				_abilitiesGeneration[ability.Type].Invoke(ability, abilityEntryBuilder, grade, strategy);
			}

			return abilityEntryBuilder;
		}

		/// <summary>
		/// Takes the damage group for the grade and resolves each damage in it. A random range goes
		/// through IntRangeRandomToIntRange with the strategy and still yields a range, not a
		/// single number; otherwise the fixed ValueRange is used. An empty group leaves the damage
		/// list null.
		/// </summary>
		private static void GenerateDefaultAttackAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			DefaultAttackAbility abilityExt = ability.GetExtension(DefaultAttackAbility.Ext);

			VariableDamageGroup damageSource =
				abilityExt.DamageGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DamageGradesList.Count - 1))];

			List<VariableDamage> variableDamageList = null;

			if (!damageSource.DamageNullOrEmpty)
			{
				variableDamageList = new List<VariableDamage>();
				foreach (VariableDamage damage in damageSource.DamageList)
				{
					variableDamageList.Add(
						new VariableDamage(
							damage.Type,
							damage.HasValueRangeRandom ? OfflineRangeGenerator.IntRangeRandomToIntRange(damage.ValueRangeRandom, strategy) : damage.ValueRange));
				}
			}

			abilityEntryBuilder.SetExtension(DefaultAttackAbilityEntry.Ext, new DefaultAttackAbilityEntry(variableDamageList));
		}

		/// <summary>
		/// Resolves three optional per-grade blocks: damage modifiers, heal, and a bonus that
		/// depends on target health. Each stays null when its grade list is empty. The third
		/// constructor argument is passed as a literal null.
		/// </summary>
		private static void GenerateChangeHealthAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ChangeHealthAbility abilityExt = ability.GetExtension(ChangeHealthAbility.Ext);

			List<DamageValueModifier> damageList = null;
			if (!abilityExt.DamageGradesNullOrEmpty)
			{
				damageList = new List<DamageValueModifier>();
				DamageValueModifierGroup damageModifierSource =
					abilityExt.DamageGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DamageGradesList.Count - 1))];

				foreach (DamageValueModifier damage in damageModifierSource.DamageModifiersList)
				{
					damageList.Add(FinalizeDamageValueModifier(damage, strategy));
				}
			}

			ValueModifier healModifier = null;
			if (!abilityExt.HealGradesNullOrEmpty)
			{
				ValueModifier healSource =
					abilityExt.HealGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.HealGradesList.Count - 1))];
				
				healModifier = FinalizeValueModifier(healSource, strategy);
			}

			ValueModifierRange depDamageModifier = null;
			if (!abilityExt.TargetHealthDependedDamageBonusGradesNullOrEmpty)
			{
				ValueModifierRange depDamageSource =
					abilityExt.TargetHealthDependedDamageBonusGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.TargetHealthDependedDamageBonusGradesList.Count - 1))];

				// Both ends of the bonus range are finalized separately with the same strategy.
				depDamageModifier = new ValueModifierRange(FinalizeValueModifier(depDamageSource.Min, strategy), FinalizeValueModifier(depDamageSource.Max, strategy));
			}
			
			abilityEntryBuilder.SetExtension(ChangeHealthAbilityEntry.Ext, new ChangeHealthAbilityEntry(damageList, healModifier, null, depDamageModifier));
		}

		/// <summary>
		/// Resolves each optional buff field for the grade, and any field whose grade list is empty
		/// is passed to BuffAbilityEntry as null. Stat modifiers and the life steal multiplier may
		/// run with the inverted strategy, while the other rolled fields use the caller's strategy
		/// directly. Buff duration is a plain per-grade value.
		/// </summary>
		private static void GenerateBuffAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			BuffAbility abilityExt = ability.GetExtension(BuffAbility.Ext);

			List<StatValueModifier> statsModifierList = null;
			if (!abilityExt.StatsModifierGradesNullOrEmpty)
			{
				statsModifierList = new List<StatValueModifier>();
				StatValueModifierGroup statsModifiersSource =
					abilityExt.StatsModifierGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.StatsModifierGradesList.Count - 1))];

				foreach (StatValueModifier statsModifier in statsModifiersSource.StatModifiersList)
				{
					//for reducing modifiers (relative random max < 1) we should invert strategy, to have corresponding value
					statsModifierList.Add(FinalizeStatValueModifier(statsModifier, 
						statsModifier.StatModifier.HasRelativeRandom && statsModifier.StatModifier.RelativeRandom.ValueRange.Max < 1
							? InvertStrategy(strategy) : strategy));
				}
			}

			float? damageMultiplier = null;
			if (!abilityExt.DamageMultiplierGradesNullOrEmpty)
			{
				FloatRandom damageMultiplierSource =
					abilityExt.DamageMultiplierGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DamageMultiplierGradesList.Count - 1))];

				damageMultiplier = OfflineRangeGenerator.FloatRandomToFloat(damageMultiplierSource, strategy);
			}

			float? cooldownMultiplier = null;
			if (!abilityExt.CooldownMultiplierGradesNullOrEmpty)
			{
				FloatRandom cooldownMultiplierSource =
					abilityExt.CooldownMultiplierGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.CooldownMultiplierGradesList.Count - 1))];

				cooldownMultiplier = OfflineRangeGenerator.FloatRandomToFloat(cooldownMultiplierSource, strategy);
			}

			float? changeHealthMultiplier = null;
			if (!abilityExt.ChangeHealthMultiplierGradesNullOrEmpty)
			{
				FloatRandom changeHealthMultiplierSource =
					abilityExt.ChangeHealthMultiplierGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ChangeHealthMultiplierGradesList.Count - 1))];
				//If we got lifeSteal modifier (from 0 to 0) then we want a 0 value, so we should invert strategy
				bool isLifeStealBuff = changeHealthMultiplierSource.ValueRange.Min <= 0 && changeHealthMultiplierSource.ValueRange.Max <= 0;
				changeHealthMultiplier = OfflineRangeGenerator.FloatRandomToFloat(changeHealthMultiplierSource, 
					isLifeStealBuff ? InvertStrategy(strategy) : strategy);
			}

			HuntersMarkDamageModifiers huntersMarkModifiers = null;
			if (!abilityExt.HuntersMarkGradesNullOrEmpty)
			{
				HuntersMarkDamageModifiers huntersMarkModifiersSource =
					abilityExt.HuntersMarkGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.HuntersMarkGradesList.Count - 1))];

				// The Source and Others modifiers are finalized independently with the same
				// strategy.
				huntersMarkModifiers = new HuntersMarkDamageModifiers(
					FinalizeValueModifier(huntersMarkModifiersSource.Source, strategy),
					FinalizeValueModifier(huntersMarkModifiersSource.Others, strategy));
			}

			ValueModifierRange depDamageModifier = null;
			if (!abilityExt.TargetHealthDependedDamageBonusGradesNullOrEmpty)
			{
				ValueModifierRange depDamageSource =
					abilityExt.TargetHealthDependedDamageBonusGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.TargetHealthDependedDamageBonusGradesList.Count - 1))];

				depDamageModifier = new ValueModifierRange(FinalizeValueModifier(depDamageSource.Min, strategy), FinalizeValueModifier(depDamageSource.Max, strategy));
			}

			float? attackCooldownMultiplier = null;
			if (!abilityExt.AttackCooldownMultiplierGradesNullOrEmpty)
			{
				FloatRandom attackCooldownMultiplierSource =
					abilityExt.AttackCooldownMultiplierGradesList[Math.Max(0, Math.Min(grade - 1,
							abilityExt.AttackCooldownMultiplierGradesList.Count - 1))];
				attackCooldownMultiplier = OfflineRangeGenerator.FloatRandomToFloat(attackCooldownMultiplierSource, strategy);
			}

			float? critMultiplierBonus = null;
			if (!abilityExt.CritMultiplierBonusGradesNullOrEmpty)
			{
				FloatRandom critMultiplierBonusSource =
					abilityExt.CritMultiplierBonusGradesList[Math.Max(0, Math.Min(grade - 1,
							abilityExt.CritMultiplierBonusGradesList.Count - 1))];
				critMultiplierBonus = OfflineRangeGenerator.FloatRandomToFloat(critMultiplierBonusSource, strategy);
			}

			ValueModifier damageModifier = null;
			if (!abilityExt.DamageModifierGradesNullOrEmpty)
			{
				ValueModifier damageModifierSource =
					abilityExt.DamageModifierGradesList[Math.Max(0, Math.Min(grade - 1,
							abilityExt.DamageModifierGradesList.Count - 1))];

				damageModifier = FinalizeValueModifier(damageModifierSource, strategy);
			}

		    float? buffDuration = null;
		    if (!abilityExt.BuffDurationGradesNullOrEmpty)
		    {
		        // Buff duration is read straight from the grade list with no random roll and no
		        // use of the strategy.
		        buffDuration = abilityExt.BuffDurationGradesList[Math.Max(0, Math.Min(grade - 1,
		            abilityExt.BuffDurationGradesList.Count - 1))]; 
		    }

			abilityEntryBuilder.SetExtension(BuffAbilityEntry.Ext, new BuffAbilityEntry(statsModifierList,
				damageMultiplier,
				cooldownMultiplier,
				changeHealthMultiplier,
				huntersMarkModifiers,
				depDamageModifier,
				attackCooldownMultiplier,
				critMultiplierBonus,
				damageModifier,
			    buffDuration));
		}

		/// <summary>
		/// Revive health is optional per grade; without it the entry gets a null heal modifier.
		/// </summary>
		private static void GenerateReviveAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ReviveAbility abilityExt = ability.GetExtension(ReviveAbility.Ext);
			ValueModifier healModifier = null;
			if (!abilityExt.ReviveHealthGradesNullOrEmpty)
			{
				ValueModifier healSource =
					abilityExt.ReviveHealthGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ReviveHealthGradesList.Count - 1))];
				healModifier = FinalizeValueModifier(healSource, strategy);
			}

			abilityEntryBuilder.SetExtension(ReviveAbilityEntry.Ext, new ReviveAbilityEntry(healModifier));
		}

		/// <summary>
		/// Duration defaults to 0 rather than null when no grades are configured, so the entry
		/// always carries a number.
		/// </summary>
		private static void GenerateDisableAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			DisableAbility abilityExt = ability.GetExtension(DisableAbility.Ext);
			float duration = 0;
			if (!abilityExt.DisableDurationGradesNullOrEmpty)
			{
				FloatRandom durationSource =
					abilityExt.DisableDurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DisableDurationGradesList.Count - 1))];
				duration = OfflineRangeGenerator.FloatRandomToFloat(durationSource, strategy);
			}
			
			abilityEntryBuilder.SetExtension(DisableAbilityEntry.Ext, new DisableAbilityEntry(duration));
		}

		/// <summary>
		/// Each summon gets the caster's grade stamped on it, not a grade taken from the
		/// definition. Optional count, lifetime, healable and select weight fields are copied only
		/// when set and passed as null otherwise. SummonGrades is indexed without an emptiness
		/// check, so it must hold at least one group.
		/// </summary>
		private static void GenerateSummonAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			SummonAbility abilityExt = ability.GetExtension(SummonAbility.Ext);
			SummonGroup summonsSource =
				abilityExt.SummonGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.SummonGradesList.Count - 1))];
			List<SummonInfo> summons = new List<SummonInfo>();
			foreach (SummonInfo summonInfo in summonsSource.SummonsList)
			{
				summons.Add(new SummonInfo(summonInfo.MobId,
					grade,
					summonInfo.HasMobCount ? summonInfo.MobCount : (int?) null,
					summonInfo.HasMobLifetime ? summonInfo.MobLifetime : (float?) null,
					summonInfo.HasHealable ? summonInfo.Healable : (bool?) null, 
					summonInfo.HasSelectWeight ? summonInfo.SelectWeight : (int?) null
					));
			}

			abilityEntryBuilder.SetExtension(SummonAbilityEntry.Ext, new SummonAbilityEntry(summons));
		}

		/// <summary>
		/// Each absorb modifier in the grade's group is finalized with the caller's strategy. The
		/// resulting list can be empty but is never null.
		/// </summary>
		private static void GenerateShieldAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ShieldAbility abilityExt = ability.GetExtension(ShieldAbility.Ext);
			DamageValueModifierGroup absorbSource =
				abilityExt.AbsorbDamageGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.AbsorbDamageGradesList.Count - 1))];

			List<DamageValueModifier> absorbValue = new List<DamageValueModifier>();
			foreach (DamageValueModifier absorb in absorbSource.DamageModifiersList)
			{
				absorbValue.Add(FinalizeDamageValueModifier(absorb, strategy));
			}

			abilityEntryBuilder.SetExtension(ShieldAbilityEntry.Ext, new ShieldAbilityEntry(absorbValue));
		}

		/// <summary>
		/// Teleport, change attack target, invert unit side and silence follow one pattern: pick
		/// the grade's duration range and resolve it into one float with the caller's strategy.
		/// </summary>
		private static void GenerateTeleportAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			TeleportAbility abilityExt = ability.GetExtension(TeleportAbility.Ext);
			FloatRandom returnDurationSource =
				abilityExt.ReturnDurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ReturnDurationGradesList.Count - 1))];
			
			abilityEntryBuilder.SetExtension(TeleportAbilityEntry.Ext, new TeleportAbilityEntry(OfflineRangeGenerator.FloatRandomToFloat(returnDurationSource, strategy)));
		}

		private static void GenerateChangeAttackAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ChangeAttackTargetAbility abilityExt = ability.GetExtension(ChangeAttackTargetAbility.Ext);
			FloatRandom changeTargetDurationSource =
				abilityExt.ChangeTargetDurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ChangeTargetDurationGradesList.Count - 1))];
			float duration = OfflineRangeGenerator.FloatRandomToFloat(changeTargetDurationSource, strategy);
			abilityEntryBuilder.SetExtension(ChangeAttackTargetAbilityEntry.Ext, new ChangeAttackTargetAbilityEntry(duration));
		}
		
		private static void GenerateInvertUnitSideAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			InvertUnitSideAbility abilityExt = ability.GetExtension(InvertUnitSideAbility.Ext);
			FloatRandom controlDurationSource =
				abilityExt.ControlDurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ControlDurationGradesList.Count - 1))];
			float duration = OfflineRangeGenerator.FloatRandomToFloat(controlDurationSource, strategy);
			abilityEntryBuilder.SetExtension(InvertUnitSideAbilityEntry.Ext, new InvertUnitSideAbilityEntry(duration));
		}
		
		/// <summary>
		/// Unlike the other generators, this one checks each grade list for null and count
		/// directly, and each of the three fields stays null when its list is empty. The two
		/// reduction lists use the grade's ValuesList directly with no roll, and the multiplier is
		/// a plain per-grade float.
		/// </summary>
		private static void GenerateChainProjectileAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ChainProjectileAbility abilityExt = ability.GetExtension(ChainProjectileAbility.Ext);
		    IList<float> damageReductions = null;
		    if (abilityExt.DamageReductionGradesList != null && abilityExt.DamageReductionGradesList.Count > 0)
		    {
		        int idx = Math.Max(0, Math.Min(grade - 1, abilityExt.DamageReductionGradesList.Count - 1));
		        damageReductions = abilityExt.DamageReductionGradesList[idx].ValuesList;
		    }

		    IList<float> disableReductions = null;
		    if (abilityExt.DisableReductionGradesList != null && abilityExt.DisableReductionGradesList.Count > 0)
		    {
		        int idx = Math.Max(0, Math.Min(grade - 1, abilityExt.DisableReductionGradesList.Count - 1));
		        disableReductions = abilityExt.DisableReductionGradesList[idx].ValuesList;
		    }

		    float? defaultAttackMultiplier = null;
		    if (abilityExt.DefaultAttackMultiplierGradesList != null && abilityExt.DefaultAttackMultiplierGradesList.Count > 0)
		    {
		        int idx = Math.Max(0, Math.Min(grade - 1, abilityExt.DefaultAttackMultiplierGradesList.Count - 1));
		        defaultAttackMultiplier = abilityExt.DefaultAttackMultiplierGradesList[idx];
		    }

		    ChainProjectileAbilityEntry entry = new ChainProjectileAbilityEntry(damageReductions, disableReductions, defaultAttackMultiplier);
			abilityEntryBuilder.SetExtension(ChainProjectileAbilityEntry.Ext, entry);
		}
		
		private static void GenerateSilenceAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			SilenceAbility abilityExt = ability.GetExtension(SilenceAbility.Ext);
			FloatRandom controlDurationSource =
				abilityExt.SilenceDurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.SilenceDurationGradesList.Count - 1))];
			float duration = OfflineRangeGenerator.FloatRandomToFloat(controlDurationSource, strategy);
			abilityEntryBuilder.SetExtension(SilenceAbilityEntry.Ext, new SilenceAbilityEntry(duration));
		}

		/// <summary>
		/// Sub-ability custom apply, fatal bonds, ignore targeting, blindness, change armor and
		/// disarm read plain per-grade values and never use the strategy.
		/// </summary>
		private static void GenerateSubabilityCustomApplyAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			SubabilityCustomApplyAbility abilityExt = ability.GetExtension(SubabilityCustomApplyAbility.Ext);
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];
			
			SubabilityCustomApplyAbilityEntry entry = new SubabilityCustomApplyAbilityEntry(duration);
			abilityEntryBuilder.SetExtension(SubabilityCustomApplyAbilityEntry.Ext, entry);
		}

		private static void GenerateFatalBondsAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			FatalBondsAbility abilityExt = ability.GetExtension(FatalBondsAbility.Ext);
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];
			float value = abilityExt.ValueGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ValueGradesList.Count - 1))];
			
			FatalBondsAbilityEntry entry = new FatalBondsAbilityEntry(duration, value);
			abilityEntryBuilder.SetExtension(FatalBondsAbilityEntry.Ext, entry);
		}

		private static void GenerateInstantCooldownShiftAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			InstantCooldownShiftAbility abilityExt = ability.GetExtension(InstantCooldownShiftAbility.Ext);
			FloatRandom cooldownShiftSource =
				abilityExt.CooldownShiftGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.CooldownShiftGradesList.Count - 1))];
			float cooldownShift = OfflineRangeGenerator.FloatRandomToFloat(cooldownShiftSource, strategy);

			// The entry stores both the rolled shift and the source range it came from.
			InstantCooldownShiftAbilityEntry entry = new InstantCooldownShiftAbilityEntry(cooldownShift, cooldownShiftSource);
			abilityEntryBuilder.SetExtension(InstantCooldownShiftAbilityEntry.Ext, entry);
		}
		
		private static void GenerateIgnoreTargetingAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			IgnoreTargetingAbility abilityExt = ability.GetExtension(IgnoreTargetingAbility.Ext);
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];

			IgnoreTargetingAbilityEntry entry = new IgnoreTargetingAbilityEntry(duration);
			abilityEntryBuilder.SetExtension(IgnoreTargetingAbilityEntry.Ext, entry);
		}

		private static void GenerateBlindnessAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			BlindnessAbility abilityExt = ability.GetExtension(BlindnessAbility.Ext);
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];
			float chance = abilityExt.MissChanceGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.MissChanceGradesList.Count - 1))];

			// The constructor takes chance before duration, the reverse of the order in which they
			// are read above.
			BlindnessAbilityEntry entry = new BlindnessAbilityEntry(chance, duration);
			abilityEntryBuilder.SetExtension(BlindnessAbilityEntry.Ext, entry);
		}

		private static void GenerateChangeArmorAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ChangeArmorAbility abilityExt = ability.GetExtension(ChangeArmorAbility.Ext);
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];
			// The armor change is passed on as the grade's ValueModifier without going through
			// FinalizeValueModifier. The damage modifier in GenerateChangeAttackDamageAbility, by
			// contrast, is finalized.
			ValueModifier changeValue = abilityExt.ChangeValueGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.ChangeValueGradesList.Count - 1))];

			ChangeArmorAbilityEntry entry = new ChangeArmorAbilityEntry(changeValue, duration);
			abilityEntryBuilder.SetExtension(ChangeArmorAbilityEntry.Ext, entry);
		}

		private static void GenerateChangeAttackDamageAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			ChangeAttackDamageAbility abilityExt = ability.GetExtension(ChangeAttackDamageAbility.Ext);
			// Duration is read per grade with no emptiness check, while the damage modifier is
			// optional and finalized with the strategy; without it the entry gets a null modifier.
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];

			ValueModifier changeValue = null;
			if (!abilityExt.DamageModifierGradesNullOrEmpty)
			{
				ValueModifier damageModifierSource =
					abilityExt.DamageModifierGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DamageModifierGradesList.Count - 1))];

				changeValue = FinalizeValueModifier(damageModifierSource, strategy);
			}

			ChangeAttackDamageAbilityEntry entry = new ChangeAttackDamageAbilityEntry(changeValue, duration);
			abilityEntryBuilder.SetExtension(ChangeAttackDamageAbilityEntry.Ext, entry);
		}

		private static void GenerateDisarmAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			DisarmAbility abilityExt = ability.GetExtension(DisarmAbility.Ext);
			float duration = abilityExt.DurationGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.DurationGradesList.Count - 1))];

			DisarmAbilityEntry entry = new DisarmAbilityEntry(duration);
			abilityEntryBuilder.SetExtension(DisarmAbilityEntry.Ext, entry);
		}

		private static void GenerateRefundSpellAbility(Ability ability, AbilityEntry abilityEntryBuilder, int grade, GeneratorStrategy strategy)
		{
			RefundSpellAbility abilityExt = ability.GetExtension(RefundSpellAbility.Ext);
			FloatRandom refundChanceSource =
				abilityExt.RefundChanceGradesList[Math.Max(0, Math.Min(grade - 1, abilityExt.RefundChanceGradesList.Count - 1))];
			// The refund chance is always resolved with GeneratorStrategy.Random, whatever
			// strategy the caller passed, so Min or Max requests still get a rolled value here.
			float refundChance = OfflineRangeGenerator.FloatRandomToFloat(refundChanceSource, GeneratorStrategy.Random);

			RefundSpellAbilityEntry entry = new RefundSpellAbilityEntry(refundChance);
			abilityEntryBuilder.SetExtension(RefundSpellAbilityEntry.Ext, entry);
		}

		/// <summary>
		/// Shared by every caller and filled only by InitAbilitiesGeneration. Keys are ability
		/// types. Each value takes the definition, the entry being built, the grade and the
		/// strategy, and attaches that type's extension to the entry.
		/// </summary>
		private static Dictionary<Ability.Types.Type, Action<Ability, AbilityEntry, int, GeneratorStrategy>> _abilitiesGeneration = new Dictionary<Ability.Types.Type, Action<Ability, AbilityEntry, int, GeneratorStrategy>>();

	}
}
