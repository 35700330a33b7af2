/*
 * Runtime state of one constellation: one mutable item per configured item, plus cached totals of
 * current and maximum levels. The totals are recomputed at construction, after Load and in
 * DispatchItemChanged. DispatchItemChanged also raises ItemsChanged and then notifies the parent
 * HeroConstellations, so GetLevel and GetMaxLevel reflect an item's new level only after it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Heroes.SkillTree
{
    public class HeroConstellation : IHeroConstellation
    {
        public event Action ItemsChanged;
        
        private readonly HeroConstellations _parent;
        private readonly Constellation _data;
        private readonly List<HeroConstellationItem> _items;
        
        private int _currentLevel;
        private int _maxLevel;
        
        public HeroConstellation(Constellation constellationData, HeroConstellations parent)
        {
            _parent = parent;
            _data = constellationData;

            _items = new List<HeroConstellationItem>();
            foreach (ConstellationItem itemSettings in _data.ItemsList)
            {
                _items.Add(new HeroConstellationItem(this, itemSettings));
            }
            
            RecalculateLevels();
        }

        private void RecalculateLevels()
        {
            // Example: items at levels 2, 0 and 3, each with a maximum of 5, give level 5 of 15.
            _currentLevel = _items.Sum(item => item.GetCurrentLevel());
            _maxLevel = _items.Sum(item => item.GetMaxLevel());
        }

        public int GetId()
        {
            return _data.Id;
        }

        public void Load(ConstellationEntry constellationEntry)
        {
            // Every item is reset to 0 first, so items missing from the server entry end at level
            // 0; unknown server ids are logged and skipped.
            foreach (HeroConstellationItem item in _items)
            {
                item.SetLevel(0);
            }

            foreach (ConstellationItemEntry itemEntry in constellationEntry.ItemsList)
            {
                HeroConstellationItem item = GetMutableItemById(itemEntry.Id);
                if (item == null)
                {
                    Logger.Error("HeroConstellation.Load no item for server item id");
                    continue;
                }
                item.SetLevel(itemEntry.Level);
            }
            
            RecalculateLevels();
        }

        private HeroConstellationItem GetMutableItemById(int itemId)
        {
            // Returns the first item with that id, or null when none matches; TryGetMutableItem
            // does the same lookup publicly.
            return _items.FirstOrDefault(item => item.GetId() == itemId);
        }

        public IHeroConstellationItem GetItemById(int itemId)
        {
            return GetMutableItemById(itemId);
        }

        public IIconApplier GetResourceIconApplier()
        {
            return new SimpleIconApplier(Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(GetTokenResourceType()));
        }

        public ResourceType GetTokenResourceType()
        {
            return _data.TokenResourceType;
        }

        public string GetLocalizedCaption()
        {
            return Localization.Get(_data.Name);
        }

        public Color GetBackgroundColor(float alpha)
        {
            return _data.BackgroundColor.ToUnityColor(alpha);
        }

        public Color GetTextColor()
        {
            return _data.TextColor.ToUnityColor();
        } 

        public ConstellationMapView GetMapView()
        {
            return _data.MapView;
        }

        public string GetLocalizedResourceTooltipText()
        {
            string resourceName = Localization.Get(DataHelper.GetResourceDescription(GetTokenResourceType()).Name);
            return Localization.Get(_data.ResourceDescription, resourceName);
        }

        public ReadOnlyCollection<IHeroConstellationItem> GetItems()
        {
            // Builds a new read-only list on each call, so callers cannot change _items through
            // it, at the cost of one copy per call.
            return _items.Cast<IHeroConstellationItem>().ToList().AsReadOnly();
        }

        public int GetLevel()
        {
            return _currentLevel;
        }

        public int GetMaxLevel()
        {
            return _maxLevel;
        }

        public HeroConstellationItem TryGetMutableItem(int itemId)
        {
            return _items.FirstOrDefault(item => item.GetId() == itemId);
        }

        public void DispatchItemChanged()
        {
            RecalculateLevels();
            
            // Handlers run after the totals are recomputed, so they see the new level; the parent
            // is notified last.
            if (ItemsChanged != null)
            {
                ItemsChanged();
            }
            
            _parent.DispatchItemsChanged();
        }
    }
}
