/*
 * Combines one constellation item's settings data with the hero's current level in that item, and
 * answers level-dependent questions such as max level, progress, descriptions, upgrade price and
 * restrictions. Level data is found by level number in the settings list, falling back to the
 * first or last entry when no match exists. Prerequisite items come from the level-1
 * CONSTELLATION_ITEM_LEVEL restrictions and are resolved in the owning constellation; the cached
 * sort order and root id are built from them. SetLevel notifies this item's LevelChanged listeners
 * first and then the constellation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Clans.ClanWars.Restrictions;
using Sh.Restrictions;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Heroes.SkillTree
{
    public class HeroConstellationItem : IHeroConstellationItem
    {
        /// <summary>
        /// Tint for numeric values inside descriptions. HeroConstellationRelic also uses it.
        /// </summary>
        public static readonly Color ValueInDescriptionColor = new Color(1f, 0.9843137f, 0.21176471f);

        private readonly ConstellationItem _data;
        private readonly HeroConstellation _constellation;
        /// <summary>
        /// Starts at 0. GetCurrentLevelPower treats values of 0 or less as no power, and
        /// description and talent lookups use level 1 data for them.
        /// </summary>
        private int _currentLevel;
        /// <summary>
        /// Created lazily by AsRelic and then reused.
        /// </summary>
        private HeroConstellationRelic _relic;
        /// <summary>
        /// Lazy caches. _isActiveBattleTalent is computed from whatever level is current at its
        /// first call and is not recomputed when the level changes later.
        /// </summary>
        private ReadOnlyCollection<IHeroConstellationItem> _requiredItems;
        private bool? _isActiveBattleTalent;
        private int? _rootId;
        private int? _sortOrder;

        public HeroConstellationItem(HeroConstellation constellation, ConstellationItem data)
        {
            _constellation = constellation;
            _data = data;
        }

        public event System.Action LevelChanged;

        public int GetId()
        {
            return _data.Id;
        }

        public int GetCurrentLevel()
        {
            return _currentLevel;
        }

        public int GetMaxLevel()
        {
            // Takes the Level of the last entry in list order, not the largest value. An empty
            // list gives 0.
            ConstellationItemLevelInfo lastInfo = _data.LevelInfoList.LastOrDefault();
            return lastInfo != null ? lastInfo.Level : 0;
        }

        public float GetLevelProgress()
        {
            // The Max with 1 avoids division by zero. For example, level 2 of max 5 gives 0.4, and
            // an item with no level data gives level/1.
            return _currentLevel / (float)Mathf.Max(1, GetMaxLevel());
        }

        public bool HasNextLevel()
        {
            return GetCurrentLevel() < GetMaxLevel();
        }

        public IHeroConstellation GetConstellation()
        {
            return _constellation;
        }

        public string GetLocalizedName()
        {
            return Localization.Get(_data.Name);
        }

        public string GetLocalizedShortDescription()
        {
            return Localization.Get(_data.ShortDescription);
        }

        public string GetLocalizedDescriptionForCurrentLevel()
        {
            // Clamped so an unlearned item (level 0) shows level 1's text. The upper bound is the
            // list count, so with 3 entries a level of 5 is clamped to 3.
            return GetLocalizedDescriptionForLevel(Mathf.Clamp(_currentLevel, 1, _data.LevelInfoList.Count));
        }

        public string GetLocalizedDescriptionForLevel(int level)
        {
            ConstellationItemLevelInfo info = GetLevelInfo(level);

            // This is null only when the level list is empty, because GetLevelInfo otherwise falls
            // back to the first or last entry.
            if (info == null)
            {
                Logger.Error("HeroConstellationRelic.GetLocalizedDescriptionForLevel no levels at all");
                return string.Empty;
            }

            switch (info.Effect.Type)
            {
                case ConstellationEffect.Types.Type.BATTLE_RESOURCE_BONUS:
                    // The bonus is formatted as a percentage, tinted, and then inserted into the
                    // localized template.
                    BattleResourceBonusEffect battleResourceEffect = info.Effect.GetExtension(BattleResourceBonusEffect.Ext);
                    string value = AbilityDescriptionFormatter.FormatPercent(battleResourceEffect.Bonus);
                    value = BattleModifiersLocalization.Colorize(value, ValueInDescriptionColor);
                    return Localization.Get(battleResourceEffect.Description, value);
                case ConstellationEffect.Types.Type.BATTLE_MODIFIER:
                    BattleModifierEffect battleModifierEffect = info.Effect.GetExtension(BattleModifierEffect.Ext);
                    // The modifier id is resolved from settings, and unknown ids produce an empty
                    // description.
                    BattleModifier battleModifier = DataHelper.GetBattleModifier(battleModifierEffect.Modifier);
                    return battleModifier != null ? 
                        BattleModifiersLocalization.GetLocalization(battleModifier, ValueInDescriptionColor) :
                        string.Empty;
                case ConstellationEffect.Types.Type.OBJECT_ABILITY:
                    ObjectAbilityEffect abilityEffect = info.Effect.GetExtension(ObjectAbilityEffect.Ext);
                    // The ability is generated at the referenced grade with GeneratorStrategy.Min,
                    // and the description is built from that generated entry.
                    AbilityRef abilityRef = abilityEffect.AbilityRandom;
                    var abilityData = DataHelper.AbilityData.GetAbilityById(abilityRef.Id);
                    var ability = abilityData != null ? 
                        OfflineDataGenerator.GenerateAbilityEntry(abilityData, abilityRef.Grade, GeneratorStrategy.Min) : 
                        null;
                    // The tint is passed to the builder as a hex colour string prefixed with #.
                    return ability != null ?
                        AbilityDescription.CreateDefaultBuilder(ability, 
                            $"#{UI.UIUtils.ColorToHex(ValueInDescriptionColor)}")
                            .Build() :
                        string.Empty;
                default:
                    Logger.Error("HeroConstellationRelic.GetLocalizedDescription unknown type");
                    return string.Empty;
            }
        }

        /// <summary>
        /// Активный боевой навык
        /// </summary>
        public bool IsActiveBattleTalent()
        {
            // Computed on the first call and cached after that.
            if (!_isActiveBattleTalent.HasValue)
            {
                _isActiveBattleTalent = CalculateIsActiveBattleTalent();
            }
            return _isActiveBattleTalent.Value;
        }
        
        private bool CalculateIsActiveBattleTalent()
        {
            // Uses level 1 data while the item is unlearned.
            ConstellationItemLevelInfo currentInfo = GetCurrentOrFirstLevelInfo();

            if (currentInfo.Effect.Type != ConstellationEffect.Types.Type.OBJECT_ABILITY)
            {
                return false;
            }

            ObjectAbilityEffect abilityInfo = currentInfo.Effect.GetExtension(ObjectAbilityEffect.Ext);
            // True when the ability has no special rules or its rule type is NO_SPECIAL_USAGE. Any
            // other usage type, or a non-ability effect, gives false.
            return !abilityInfo.HasSpecialRules ||
                   abilityInfo.SpecialRules.Type == ObjectAbilityUsageType.NO_SPECIAL_USAGE;
        }

        private ConstellationItemLevelInfo GetCurrentOrFirstLevelInfo()
        {
            return GetLevelInfo(Mathf.Max(_currentLevel, 1));
        }

        public IIconApplier GetIconApplier()
        {
            return new DynamicIconApplier(_data.Icon);
        }

        public HeroConstellationRelic AsRelic()
        {
            // Returns null for non-relic items. For relics, the wrapper is created once and
            // reused.
            return IsRelic() ? (_relic ?? (_relic = new HeroConstellationRelic(this, _data))) : null;
        }

        public ReadOnlyCollection<IHeroConstellationItem> GetRequiredItemsForFirstGrade()
        {
            // Cached on the first call. The list comes only from level 1 restrictions, whatever
            // the current level is.
            if (_requiredItems != null)
            {
                return _requiredItems;
            }
            
            ConstellationItemLevelInfo firstInfo = GetLevelInfo(1);
            List<IHeroConstellationItem> items = new List<IHeroConstellationItem>();

            foreach (Restriction restriction in firstInfo.UpgradeRestrictionsList)
            {
                // Only item-level restrictions name prerequisite items, so other restriction types
                // are ignored here.
                if (restriction.Type != Restriction.Types.Type.CONSTELLATION_ITEM_LEVEL)
                {
                    continue;
                }

                ConstellationItemLevelRestriction constRestriction =
                    restriction.GetExtension(ConstellationItemLevelRestriction.Ext);
                // Looked up only inside this item's own constellation. A prerequisite not found
                // there is logged and skipped.
                IHeroConstellationItem requiredItem = _constellation.GetItemById(constRestriction.ConstellationItemId);

                if (requiredItem == null)
                {
                    Logger.Error("HeroConstellationItem.ctor no required item in this constellation");
                    continue;
                }
                
                items.Add(requiredItem);
            }
            
            _requiredItems = items.AsReadOnly();

            return _requiredItems;
        }
        
        public Vector2 GetPositionInMap()
        {
            return _data.Coordinates.ToUnityVector();
        }

        /// <summary>
        /// Returns the level from the first level-1 CONSTELLATION_LEVEL restriction that refers to
        /// this item's own constellation, or 0 if there is none.
        /// </summary>
        public int GetRequiredSchoolLevelForFirstGrade()
        {
            ReadOnlyCollection<Restriction> upgradeRestrictions = GetLevelInfo(1).UpgradeRestrictionsList;

            foreach (Restriction restriction in upgradeRestrictions)
            {
                if (restriction.Type != Restriction.Types.Type.CONSTELLATION_LEVEL)
                {
                    continue;
                }

                ConstellationLevelRestriction constRestriction = restriction.GetExtension(ConstellationLevelRestriction.Ext);

                // Restrictions on the levels of other constellations are skipped.
                if (constRestriction.ConstellationId != GetConstellation().GetId())
                {
                    continue;
                }
                
                return constRestriction.ConstellationLevel;
            }

            return 0;
        }

        public int GetCurrentLevelPower()
        {
            // Items at level 0 or below return 0 without reading level data.
            return _currentLevel <= 0 ? 0 : GetCurrentLevelInfo().Power;
        }

        public void SetLevel(int level)
        {
            // Setting the same level is a no-op, so no events fire.
            if (_currentLevel == level)
            {
                return;
            }
            
            _currentLevel = level;
            // Item listeners are notified before the constellation dispatches its own change.
            LevelChanged?.Invoke();
            _constellation.DispatchItemChanged();
        }

        public void Upgrade()
        {
            if (!HasNextLevel())
            {
                Logger.Error("HeroConstellationItem.Upgrade no next level");
            }
            
            // Raises the level by one through SetLevel, so both change notifications fire.
            SetLevel(_currentLevel + 1);
        }

        public RestrictionsCollection GetRestrictionsForLevel(int level)
        {
            // Valid levels run from 1 to max. Otherwise the error is logged and a collection built
            // from Restriction.DefaultInstance is returned.
            if (level <= 0 || level > GetMaxLevel())
            {
                Logger.Error("HeroConstellationItem.GetRestrictionsForLevel wrong level");
                return new RestrictionsCollection(Restriction.DefaultInstance);
            }
            
            return new RestrictionsCollection(GetLevelInfo(level).UpgradeRestrictionsList);
        }

        public RestrictionsCollection GetUpgradeRestrictions()
        {
            // At max level an empty collection is returned after logging.
            if (!HasNextLevel())
            {
                Logger.Error("HeroConstellationItem.GetUpgradeRestrictions no next level");
                return new RestrictionsCollection(new List<Restriction>());
            }
                                                
            // Restrictions for moving from the current level to the next are stored on the next
            // level's entry. For example, at level 2 they come from level 3's entry.
            return new RestrictionsCollection(GetNextLevelInfo().UpgradeRestrictionsList);
        }

        public ConstellationItemLevelInfo GetCurrentLevelInfo()
        {
            return GetLevelInfo(_currentLevel);
        }
        
        private ConstellationItemLevelInfo GetNextLevelInfo()
        {
            // Already at max, this falls back to the current level's data.
            if (!HasNextLevel())
            {
                Logger.Error("HeroConstellationItem.GetNextLevelInfo no next level");
                return GetCurrentLevelInfo();
            }
            
            return GetLevelInfo(_currentLevel + 1);
        }

        private ConstellationItemLevelInfo GetLevelInfo(int level)
        {
            // Matched by the Level value, not by list index.
            ConstellationItemLevelInfo info = _data.LevelInfoList.FirstOrDefault(levelInfo => levelInfo.Level == level);
			
            if (info != null)
            {
                return info;
            }
			
            Logger.WarningFormat("HeroConstellationItem.GetLevelInfo no data for level {0} id = {1}", level, GetId());
            Logger.Error("HeroConstellationItem.GetLevelInfo no data for level");

            // A missing level of 0 or below falls back to the first entry, and any higher level
            // falls back to the last. With levels 1 to 3, asking for 5 gives level 3's data. Both
            // results are null for an empty list.
            if (level <= 0)
            {
                return _data.LevelInfoList.FirstOrDefault();
            }
			
            return _data.LevelInfoList.LastOrDefault();
        }

        public ResourcesCollection GetUpgradePrice()
        {
            // Gives the next level's price, or the current level's price at max through
            // GetNextLevelInfo's fallback.
            return ResourcesCollection.CreateFromData(GetNextLevelInfo().UpgradePrice);
        }

        public ResourcesCollection GetUpgradePriceForLevel(int level)
        {
            // A missing level takes GetLevelInfo's fallback to the first or last entry.
            return ResourcesCollection.CreateFromData(GetLevelInfo(level).UpgradePrice);
        }

        public bool IsRelic()
        {
            return _data.Type == ConstellationItem.Types.Type.RELIC;
        }
        
        public int GetSortOrder()
        {
            // A two-step cycle, where this item requires A and A requires this item, forces the
            // order to 0 so the recursion does not go around the cycle.
            if (IsLoop())
            {
                Logger.Warning("HeroConstellationItem::GetSortOrder: The loop!");
                _sortOrder = 0;
            }

            if (!_sortOrder.HasValue)
            {
                // One more than the sum of the prerequisites' sort orders. For example, one
                // prerequisite with order 1 gives 2, and two prerequisites with orders 1 and 2
                // give 4.
                _sortOrder = 1 + GetRequiredItemsForFirstGrade().Sum(item => item.GetSortOrder());
            }

            return _sortOrder.Value;
        }

        public int GetRootId()
        {
            // As in GetSortOrder, a two-step cycle pins the root id to 0.
            if (IsLoop())
            {
                Logger.Warning("HeroConstellationItem::GetRootId: The loop!");
                _rootId = 0;
            }

            if (!_rootId.HasValue)
            {
                ReadOnlyCollection<IHeroConstellationItem> requiredItems = GetRequiredItemsForFirstGrade();
                // When there are prerequisites, the root is followed through the first one on
                // every call and is not cached. Only an item with no prerequisites caches its own
                // id.
                if (requiredItems.Count != 0)
                {
                    return requiredItems.First().GetRootId();
                }

                _rootId = GetId();
            }

            return _rootId.Value;
        }

        private bool IsLoop()
        {
            // Looks only one hop back, through the first prerequisite of this item and then that
            // prerequisite's first prerequisite.
            IHeroConstellationItem requiredItem = GetRequiredItemsForFirstGrade().FirstOrDefault();
            if (requiredItem != null)
            {
                IHeroConstellationItem nextItem = requiredItem.GetRequiredItemsForFirstGrade().FirstOrDefault();
                if (nextItem != null && nextItem.GetId() == GetId())
                {
                    Logger.Warning("HeroConstellationItem:: Is loop with id's: " +
                            $"{GetId()} > {requiredItem.GetId()} > {nextItem.GetId()}");
                    return true;
                }
            }

            return false;
        }
    }
}
