/*
 * Answers castle customization queries from one lazily read settings message. The message holds
 * categories keyed by CustomizeCastleType, each with an item list, plus groups and source groups
 * looked up by id. Item lookups go through GetCategory and then GetCategoryItem. Within each
 * category, the item with Id 1 serves as the default, both for fallbacks and for the bundle names
 * that are preloaded.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Location;
using Sh.Battle.LoadingTasks;
using Sh.Settings;

namespace Sh.Data
{
  public class DataHelperCustomize : IDataHelperElement
  {
    public DataHelperCustomize()
    {
      _customizeCastleSettings = MessagesReaderFactory.CreateForMessage<CustomizeCastleSettings>(CustomizeCastleSettings.DefaultInstance, 794u);
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _customizeCastleSettings.SetDataReader(reader);
    }

    public void Clear()
    {
      _customizeCastleSettings.Clear();
    }

    public int MinThroneRoomGrade { get { return _customizeCastleSettings.GetMessage().MinThroneRoomGrade; } }
    
    public IList<CustomizeCastleItemInfo> GetCategoryItems(CustomizeCastleType forType)
    {
      return GetCategory(forType).ItemsList;
    }

    public IEnumerable<CustomizeCastleCategory> GetCategories()
    {
      return _customizeCastleSettings.GetMessage().CategoriesList;
    }

    public CustomizeCastleCategory GetCategory(CustomizeCastleType category)
    {
      // First throws when the settings have no category of the requested type.
      return _customizeCastleSettings.GetMessage()
        .CategoriesList
        .First(c => c.Type == category);
    }

    public CustomizeCastleItemInfo GetCategoryItem(CustomizeCastleType category, int itemId, bool defaultIfNotExists = true)
    {
      IList<CustomizeCastleItemInfo> itemsList = GetCategoryItems(category);
      CustomizeCastleItemInfo itemInfo = itemsList.FirstOrDefault(i => i.Id == itemId);
      // When the id is absent and defaultIfNotExists is true, the category's item with Id 1 is
      // returned, and First throws if that item is missing too; with false, null comes back.
      return itemInfo == null && defaultIfNotExists ? itemsList.First(i => i.Id == 1) : itemInfo;
    }

    public CustomizeCastleGroup GetGroup(int group)
    {
      return _customizeCastleSettings.GetMessage()
        .GroupsList
        .FirstOrDefault(g => g.Id == group);
    }

    public CustomizeSourceGroup GetSourceGroup(int groupId)
    {
      return _customizeCastleSettings.GetMessage()
        .SourceGroupsList
        .FirstOrDefault(g => g.Id == groupId);
    }

    public string GetGroupName(int groupId)
    {
      CustomizeCastleGroup group = GetGroup(groupId);
      // An unknown group id falls back to a generic localized name rather than failing.
      return group != null ? Localization.Get(group.NameLid) : Localization.Get("LID.Customize.Groups.Various");
    }

    public Resources GetItemPrice(CustomizeCastleType category, int itemId)
    {
      var item = GetCategoryItem(category, itemId, false);
      // An item without obtain rules has no price, so null is returned.
      return item.ObtainRules != null ? item.ObtainRules.UnlockPrice : null;
    }

    public bool IsItemFree(CustomizeCastleType category, int itemId)
    {
      var item = GetCategoryItem(category, itemId, false);
      // Because && binds tighter than ||, an item is free when it has no obtain rules, or when its
      // rules carry neither an unlock price nor a source group id.
      return item.ObtainRules == null || !item.ObtainRules.HasUnlockPrice && !item.ObtainRules.HasSourceGroupId;
    }
    
    public IEnumerable<string> GetDefaultCustomizationBundleNames()
    {
      var bundleNames = new List<string>();
      
      // The castle bundle name comes first, followed by the default-item bundles for each
      // category.
      bundleNames.Add(CustomizedCastleBattlegroundLoader.GetCastleBundleName());
      foreach (CustomizeCastleCategory category in _customizeCastleSettings.GetMessage().CategoriesList)
      {
        // The default item is the one with Id 1, and its names are lowercased before bundle names
        // are built from them.
        CustomizeCastleItemInfo defaultItem = category.ItemsList.First(i => i.Id == 1);
        switch (category.Type)
        {
          // Background and bridge add two names each, one for the customize view prefab and one
          // for the battle prefab; rooftop, walls and windows add one texture bundle; any other
          // type adds nothing. With background, walls and bridge categories the result holds 1 + 2
          // + 1 + 2 = 6 names.
          case CustomizeCastleType.CUSTOMIZE_BACKGROUND:
            bundleNames.Add(CustomizeBackgroundLoader.GetFullBundleName(defaultItem.PrefabName.ToLower()));
            bundleNames.Add(CustomizedCastleBattlegroundLoader.GetBackgroundBundleName(defaultItem.BattlePrefabName.ToLower()));
            break;
          case CustomizeCastleType.CUSTOMIZE_BRIDGE:
            bundleNames.Add(CustomizeBridgeLoader.GetFullBundleName(defaultItem.PrefabName.ToLower()));
            bundleNames.Add(CustomizedCastleBattlegroundLoader.GetBridgeBundleName(defaultItem.BattlePrefabName.ToLower()));
            break;
          case CustomizeCastleType.CUSTOMIZE_ROOFTOP:
          case CustomizeCastleType.CUSTOMIZE_WALLS:
          case CustomizeCastleType.CUSTOMIZE_WINDOWS:
            bundleNames.Add(BaseCustomizeMaterialTextureLoader.GetFullBundleName(defaultItem.TextureName.ToLower()));
            break;
        }
      }

      return bundleNames;
    }

    readonly IMessageWrapper<CustomizeCastleSettings> _customizeCastleSettings;
  }
}
