/*
 * Describes one hero constellation: its id, level and max level, its items (also found by id), and
 * display data such as caption, colors, map view, token resource icon and tooltip text.
 * ItemsChanged signals a change to its items.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Settings;
using Sh.UI.Helpers;
using UnityEngine;

namespace Sh.Heroes.SkillTree
{
    public interface IHeroConstellation
    {
        event Action ItemsChanged;

        int GetId();
        ReadOnlyCollection<IHeroConstellationItem> GetItems();
        int GetLevel();
        int GetMaxLevel();
        IHeroConstellationItem GetItemById(int itemId);
        IIconApplier GetResourceIconApplier();
        ResourceType GetTokenResourceType();
        string GetLocalizedCaption();
        Color GetBackgroundColor(float alpha);
        Color GetTextColor();
        ConstellationMapView GetMapView();
        string GetLocalizedResourceTooltipText();
    }
}
