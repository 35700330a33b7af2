/*
 * Describes one node of a constellation: level state and progress, links back to its constellation
 * and root id, localized texts, icon and map position, and per-level restrictions, prices and
 * level info. IsRelic tells whether the item is a relic, and AsRelic gives that relic view, which
 * its CanBeNull mark allows to be null.
 */
using System;
using System.Collections.ObjectModel;
using JetBrains.Annotations;
using Sh.Restrictions;
using Sh.Settings;
using Sh.UI.Helpers;
using UnityEngine;

namespace Sh.Heroes.SkillTree
{
    public interface IHeroConstellationItem
    {
        event Action LevelChanged;

        int GetId();
        int GetCurrentLevel();
        int GetMaxLevel();
        float GetLevelProgress();
        bool HasNextLevel();
        IHeroConstellation GetConstellation();
        string GetLocalizedName();
        string GetLocalizedShortDescription();
        string GetLocalizedDescriptionForCurrentLevel();
        string GetLocalizedDescriptionForLevel(int level);
        bool IsActiveBattleTalent();
        IIconApplier GetIconApplier();
        bool IsRelic();
        [CanBeNull]
        HeroConstellationRelic AsRelic();
        /// <summary>
        /// Prerequisite items for the first grade; the matching school level comes from
        /// GetRequiredSchoolLevelForFirstGrade.
        /// </summary>
        ReadOnlyCollection<IHeroConstellationItem> GetRequiredItemsForFirstGrade();
        RestrictionsCollection GetRestrictionsForLevel(int level);
        Vector2 GetPositionInMap();
        ResourcesCollection GetUpgradePrice();
        ResourcesCollection GetUpgradePriceForLevel(int level);
        int GetRequiredSchoolLevelForFirstGrade();
        ConstellationItemLevelInfo GetCurrentLevelInfo();
        int GetCurrentLevelPower();
        int GetSortOrder();
        int GetRootId();
    }
}
