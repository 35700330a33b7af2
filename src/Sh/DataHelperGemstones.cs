/*
 * Serves gemstone configuration from one settings message and a keyed dictionary of slot
 * generation rules. SetDataReader feeds both stores from the same reader, and Clear resets both.
 * The list properties call GetMessage() on each access and keep nothing in this class, so every
 * lookup reads from whatever the current message holds. Level lookups choose the first level whose
 * ExperienceLimit is above the given experience, and fall back to the last level. Render data then
 * measures experience from the previous level's limit. Other helpers convert dust counts to
 * experience, find scroll chances, the next rarity of the same type and slot-count ranges, and
 * collect distinct first-level parameters for a rarity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BattleEmulation;
using Sh.Settings;

namespace Sh
{
	public class DataHelperGemstones : IDataHelperElement
	{
		/// <summary>
		/// Holds the single settings message that every list property below reads from.
		/// </summary>
		private readonly IMessageWrapper<GemstoneSettings> _gemstonesData;
		/// <summary>
		/// Slot generation rules keyed by id, looked up by GetGemstoneSlotsRange through the
		/// equipment's rule id.
		/// </summary>
		private readonly IMessagesDictionary<GemstoneSlotGenerationRule> _generationRules;

		public DataHelperGemstones()
		{
			_gemstonesData = MessagesReaderFactory.CreateForMessage(GemstoneSettings.DefaultInstance, 698);
			_generationRules = MessagesReaderFactory.CreateForRepeatedWithId(GemstoneSlotGenerationRule.DefaultInstance, 706);
		}

		private IList<Gemstone> Gemstones
		{
			get { return _gemstonesData.GetMessage().GemstonesList; }
		}

		private IList<GemstoneSettings.Types.ResourceGemstoneExperience> ResourcesGemstones
		{
			get { return _gemstonesData.GetMessage().ResourceExperiencesList; }
		}

		private IList<GemstoneSettings.Types.ResourceGemScrollChance> GemScrolls
		{
			get { return _gemstonesData.GetMessage().ScrollsList; }
		}

		private IList<CraftPieceDiffuseSettings> CraftPiecesSettings
		{
			get { return _gemstonesData.GetMessage().CraftPieceDiffuseSettingsList; }
		}

		private IList<ValueCost> PieceCountTimesList
		{
			get { return _gemstonesData.GetMessage().PieceCountTimesList; }
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			// Both stores are pointed at the same reader.
			_gemstonesData.SetDataReader(reader);
			_generationRules.SetDataReader(reader);
		}

		public void Clear()
		{
			_gemstonesData.Clear();
			_generationRules.Clear();
		}

		/// <summary>
		/// CurrentExperience and CurrentLevelExperienceLimit are measured from the previous level's
		/// limit. ExperienceLimitUnclamped and PreviousLevelExperienceLimit are absolute totals.
		/// </summary>
		public struct GemstoneExperienceForRender
		{
			public int CurrentLevel;
			public int CurrentExperience;
			public int ExperienceLimitUnclamped;
			public int CurrentLevelExperienceLimit;
			public int PreviousLevelExperienceLimit;
		}

		public IList<ValueCost> GetPieceCountTimes()
		{
			return PieceCountTimesList;
		}

		public IList<CraftPieceDiffuseSettings> GetCraftPieceDiffuseSettings()
		{
			return CraftPiecesSettings;
		}

		internal int GetExperienceForGemDust(ResourceType dust, int count)
		{
			// Experience per unit of dust times the count; with Experience 5 and count 3 the
			// result is 15. First throws InvalidOperationException when the dust type has no
			// entry.
			return ResourcesGemstones.First(r => r.ResourceType == dust).Experience * count;
		}

		internal int GetMaxDustCountForExperience(int limmit, ResourceType dust)
		{
			// Multiplying by 1.0 forces floating division so Ceiling can round up. With limit 100
			// and Experience 30, 100 / 30 = 3.33 gives 4, enough dust to reach the limit; integer
			// division would give 3.
			return (int) Math.Ceiling(limmit * 1.0 / ResourcesGemstones.First(r => r.ResourceType == dust).Experience);
		}

		internal static Resources GetExperienceResources(Dictionary<ResourceType, int> resources)
		{
			var resourcesValues = new List<Resources.Types.ResourceValue>();
			foreach (var resourceCountPair in resources)
			{
				// Zero counts are dropped so the result holds only entries with a nonzero amount;
				// negative counts still pass through.
				if (resourceCountPair.Value == 0)
				{
					continue;
				}
				resourcesValues.Add(new Resources.Types.ResourceValue(resourceCountPair.Key, resourceCountPair.Value));
			}
			var resource = new Resources(resourcesValues);
			return resource;
		}

		internal static Resources.Types.ResourceValue GetExperiencePriceForGemstone(Gemstone gemstone, int experience)
		{
			// Only the first price entry is used, and First throws when the list is empty. The
			// price is per experience point: a value of 2 with experience 50 gives 100 of that
			// resource type.
			var expPrice = gemstone.ExperiencePrice.ValuesList.First();
			var expPriceForAmount = new Resources.Types.ResourceValue(expPrice.Type, expPrice.Value * experience);
			return expPriceForAmount;
		}

		internal GemstoneSettings.Types.ResourceGemScrollChance GetGemScrollChance(ResourceType resource)
		{
			// Throws InvalidOperationException when the resource has no scroll entry.
			return GemScrolls.First(s => s.ResourceType == resource);
		}

		public static Gemstone.Types.GemstoneLevel GetGemstoneLevel(Gemstone gemstone, GemstoneEntry gemstoneEntry)
		{
			return GetGemstoneLevel(gemstone, gemstoneEntry.Experience);
		}

		public static Gemstone.Types.GemstoneLevel GetGemstoneLevel(Gemstone gemstone, int currentExperience)
		{
			// Picks the first level in list order whose limit is strictly greater than the
			// experience. With limits 100, 250 and 500, experience 100 gives the 250 level and
			// experience 600 gives the last level. Last throws when the list is empty.
			var level = gemstone.LevelsList.FirstOrDefault(l => l.ExperienceLimit > currentExperience)
			            ?? gemstone.LevelsList.Last();
			return level;
		}

		/// <summary>
		/// Same result as GetGemstoneLevel with an entry.
		/// </summary>
		public static Gemstone.Types.GemstoneLevel GetLevel(Gemstone gemstone, GemstoneEntry gemstoneEntry)
		{
			return GetGemstoneLevel(gemstone, gemstoneEntry);
		}

		public bool HasGemstone(int id)
		{
			return Gemstones.Any(s => s.Id == id);
		}

		public IList<Gemstone> GetAllGemstones()
		{
			return _gemstonesData.GetMessage().GemstonesList;
		}

		/// <summary>
		/// Linear scan. A missing id is logged as an error and yields null, while HasGemstone only
		/// returns false.
		/// </summary>
		public Gemstone GetGemstone(int id)
		{
			IList<Gemstone> gemstones = Gemstones;
			for (int index = 0; index < gemstones.Count; index++)
			{
				if (gemstones[index].Id == id)
				{
					return gemstones[index];
				}
			}
			PortableLog.Error(string.Format("Gemstone for id: {0}  not found.", id));
			return null;
		}

		public Rarity GetGemstoneRarity(int id)
		{
			return GetGemstone(id).Rarity;
		}

		private static int GetPreviousLevelExperienceLimit(Gemstone gemstone, Gemstone.Types.GemstoneLevel currentLevel)
		{
			// Takes the last level in list order whose limit is below the current one, which is
			// the previous level when limits ascend. The first level has none and gets 0.
			var prevLevel = gemstone.LevelsList.LastOrDefault(level => level.ExperienceLimit < currentLevel.ExperienceLimit);
			return prevLevel != null ? prevLevel.ExperienceLimit : 0;
		}

		public static GemstoneExperienceForRender GetGemstoneExperienceForRender(Gemstone gemstone,
			int currentExperience)
		{
			// With limits 100, 250 and 500 and experience 180, the level is 250 and the previous
			// limit is 100. That gives CurrentExperience 80 and CurrentLevelExperienceLimit 150.
			// At 600 the last level applies with previous limit 250, so CurrentExperience 350
			// exceeds the relative limit of 250.
			Gemstone.Types.GemstoneLevel currentLevel = GetGemstoneLevel(gemstone, currentExperience);
			int prevLevelExperienceLimit = GetPreviousLevelExperienceLimit(gemstone, currentLevel);

			return new GemstoneExperienceForRender
			       {
				       CurrentExperience = currentExperience - prevLevelExperienceLimit,
				       CurrentLevelExperienceLimit = currentLevel.ExperienceLimit - prevLevelExperienceLimit,
				       PreviousLevelExperienceLimit = prevLevelExperienceLimit,
				       ExperienceLimitUnclamped = currentLevel.ExperienceLimit,
				       CurrentLevel = currentLevel.Level
			       };
		}

		internal Gemstone GetNextGemstoneRarity(Gemstone origin)
		{
			IList<Gemstone> gemstones = Gemstones;
			for (int index = 0; index < gemstones.Count; index++)
			{
				// Returns the first gemstone in list order of the same type with any higher
				// rarity, so which rarity comes back depends on the configured order.
				if (gemstones[index].Rarity > origin.Rarity && gemstones[index].Type == origin.Type)
				{
					return gemstones[index];
				}
			}
			PortableLog.Error(string.Format("Next gemstone for id: {0} not found.", origin.Id));
			return null;
		}

		internal Gemstone GetGemstoneByType(Gemstone.Types.GemstoneType type)
		{
			// Null when no gemstone has this type.
			return Gemstones.FirstOrDefault(g => g.Type == type);
		}

		internal IntRange GetGemstoneSlotsRange(Equipment equipment)
		{
			// Null when the equipment has no rule id or the id is not in the dictionary;
			// GetFormattedGemstoneSlotsRange turns that null into an empty string.
			if (!equipment.HasGemstoneSlotGenerationRuleId) {
                return null;
            }

			int generationRuleId = equipment.GemstoneSlotGenerationRuleId;
			GemstoneSlotGenerationRule rule;
			if (!_generationRules.TryGetValue(generationRuleId, out rule)) {
                return null;
			}

			return rule.SlotCount;
		}

		internal static string GetFormattedGemstoneSlotsRange(IntRange gemstones)
		{
			if (gemstones == null)
			{
				return string.Empty;
			}
			// The min-max range is wrapped in a color tag, passed as the argument of the localized
			// text, and the result is prefixed with a colored asterisk.
			string formattedRange = string.Format("<color=#F9F634FF>{0}</color>", StringUtils.FormatRange(gemstones.Min, gemstones.Max));
			string textWithPlaceholders = Localization.Get("LID.RandomEquipmentInfoDialog.Gemstones$1", formattedRange);
			return string.Format("<color=#F9F634FF>*</color>  {0}", textWithPlaceholders);
		}

		/// <summary>
		/// For one rarity, keeps one first-level parameter for each modifier type, in gemstone
		/// order; gemstones with no levels are skipped.
		/// </summary>
		public List<ParameterEntry> GetAllParameters(Rarity rarity)
		{
			var result = new List<ParameterEntry>();
			for (int i = 0; i < Gemstones.Count; i++)
			{
				var gemstone = Gemstones[i];
				if (gemstone.Rarity != rarity || gemstone.LevelsNullOrEmpty)
				{
					continue;
				}
				// Only the first level's parameter stands for the gemstone in this list.
				var gemstoneLevel = gemstone.LevelsList[0];
				var parameter = gemstoneLevel.Parameter;
				bool sameStatExistInResult = false;
				for (int j = 0; j < result.Count; j++)
				{
					var resultStat = result[j];
					// The first parameter of a type wins, and later gemstones with the same type
					// are not added.
					if (IsParameterTypesEquals(parameter, resultStat))
					{
						sameStatExistInResult = true;
						break;
					}
				}
				if (!sameStatExistInResult)
				{
					result.Add(parameter);
				}
			}
			return result;
		}

		private static bool IsParameterTypesEquals(ParameterEntry lhs, ParameterEntry rhs)
		{
			// Two entries are equal only for the same entry type and, for stat or damage entries,
			// the same modifier type. Any other type never matches, so GetAllParameters keeps
			// every such entry.
			if (lhs.Type != rhs.Type)
			{
				return false;
			}
			switch (lhs.Type)
			{
				case ParameterEntry.Types.Type.STAT_PARAMETER:
					var lhsStat = lhs.GetExtension<StatParameterEntry>(StatParameterEntry.Ext);
					var rhsStat = rhs.GetExtension<StatParameterEntry>(StatParameterEntry.Ext);
					return lhsStat.StatsModifier.Type == rhsStat.StatsModifier.Type;

				case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
					var lhsDamage = lhs.GetExtension<DamageParameterEntry>(DamageParameterEntry.Ext);
					var rhsDamage = rhs.GetExtension<DamageParameterEntry>(DamageParameterEntry.Ext);
					return lhsDamage.DamageModifier.Type == rhsDamage.DamageModifier.Type;
				default:
					return false;
			}
		}

		internal static string GetStatIcon(ParameterEntry parameter)
		{
			// The icon comes from the unit stat description or the damage type description,
			// depending on the parameter kind; other kinds get an empty string.
			switch (parameter.Type)
			{
				case ParameterEntry.Types.Type.STAT_PARAMETER:
					var statParameter = parameter.GetExtension<StatParameterEntry>(StatParameterEntry.Ext);
					return DataHelper.StatData.GetUnitStatDescription(statParameter.StatsModifier.Type).Icon;

				case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
					var damageParameter = parameter.GetExtension<DamageParameterEntry>(DamageParameterEntry.Ext);
					return DataHelper.GetDamageTypeDescription(damageParameter.DamageModifier.Type).Icon;
				default:
					return string.Empty;
			}
		}

		internal static string GetStatName(ParameterEntry parameter)
		{
			// Mirrors GetStatIcon but returns the description's Name.
			switch (parameter.Type)
			{
				case ParameterEntry.Types.Type.STAT_PARAMETER:
					var statParameter = parameter.GetExtension<StatParameterEntry>(StatParameterEntry.Ext);
					return DataHelper.StatData.GetUnitStatDescription(statParameter.StatsModifier.Type).Name;

				case ParameterEntry.Types.Type.DAMAGE_PARAMETER:
					var damageParameter = parameter.GetExtension<DamageParameterEntry>(DamageParameterEntry.Ext);
					return DataHelper.GetDamageTypeDescription(damageParameter.DamageModifier.Type).Name;
				default:
					return string.Empty;
			}
		}
	}
}
