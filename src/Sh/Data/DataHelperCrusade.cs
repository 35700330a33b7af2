/*
 * Serves crusade configuration read lazily from two settings messages: the general crusade
 * settings and the crusade battle shop settings. SetDataReader has to supply a reader before any
 * getter calls GetMessage, and Clear resets both wrappers. Per-throne lookups scan the settings
 * list for the first entry with a matching throne level, and several getters build on
 * GetThroneSettings. The per-throne shop wrappers are built once, on the first GetShop call, from
 * the shops list in the general settings and are then served from the _shops cache. Spell lookups
 * go to the DataHelperSpells passed to the constructor.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using Sh.Battle.LoadingTasks;
using Sh.Settings;
using Sh.Shop;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Data
{
  public class DataHelperCrusade : IDataHelperElement
  {
    public DataHelperCrusade(DataHelperSpells spells)
    {
      // Each wrapper is bound to its own numeric message identifier, and both later receive the
      // same reader in SetDataReader.
      _crusadeSettings = MessagesReaderFactory.CreateForMessage<CrusadeSettings>(CrusadeSettings.DefaultInstance, 722u);
      _crusadeBattleShop = MessagesReaderFactory.CreateForMessage<CrusadeBattleShopSettings>(CrusadeBattleShopSettings.DefaultInstance, 730u);
      _spells = spells;
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _crusadeSettings.SetDataReader(reader);
      _crusadeBattleShop.SetDataReader(reader);
    }

    public void Clear()
    {
      _crusadeSettings.Clear();
      _crusadeBattleShop.Clear();
    }

    public int MaxSpellsCount { get { return _crusadeSettings.GetMessage().MaxSpellsCount; } }
    public int MaxUnitsCount { get { return _crusadeSettings.GetMessage().MaxUnitsCount; } }
    public int MinUnitsCount { get { return _crusadeSettings.GetMessage().MinUnitsCount; } }

    public int MinThroneRoomGrade { get { return _crusadeSettings.GetMessage().MinThroneRoomGrade; } }

    public bool IsAttemptFreeForPremium(int throneLevel, int attemptNum)
    {
      // With this location feature on, the method answers false without reading the per-throne
      // price table at all.
      if (Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.ALTERNATIVE_CRUSADE_PRICES))
      {
        // если включена фича, то доступенли альтернативные цены. Но сами цены должны быть посчитаны на сервере
        return false;
      }

      SettingsByThrone settingsByThroneLevel = _crusadeSettings.GetMessage()
        .SettingsByThroneList
        .FirstOrDefault(s => s.Throne == throneLevel);
      if (settingsByThroneLevel == null)
        return false;

      PriceSettings.Types.CrusadePriceSettings priceSettings = settingsByThroneLevel.Price.CrusadeNumPricesList
        .FirstOrDefault(p => p.CrusadeNum == attemptNum);
      if (priceSettings == null)
        return false;

      // Free for premium means the attempt has a non-premium price and no premium price: an
      // attempt with only a non-premium price gives true, while one with both prices or with
      // neither gives false. A missing throne or attempt entry also yields false.
      return priceSettings.HasNonPremium && !priceSettings.HasPremium;
    }

    public MercenaryByFighterStat GetMercenaryShopSettings(int fighterStat)
    {
      // FighterStatList is read as an inclusive range, with the minimum in entry 0 and the maximum
      // in entry 1; with ranges 0–10 and 11–20, a stat of 15 picks the second. First throws
      // InvalidOperationException when no range contains the stat, so this method never returns
      // null.
      return _crusadeBattleShop.GetMessage()
        .MercenariesByFighterStatsList
        .First(mbf => mbf.FighterStatList[0] <= fighterStat && fighterStat <= mbf.FighterStatList[1]);
    }

    public SpellsByThrone GetSpellShopSettings(int throneLevel)
    {
      // Unlike GetThroneSettings, First throws when no entry matches the throne level instead of
      // returning null.
      return _crusadeBattleShop.GetMessage()
        .SpellsByThronesList
        .First(mbf => mbf.Throne == throneLevel);
    }

    public CrusadeSpell GetSpell(int spellId)
    {
      return _spells.GetCrusadeSpell(spellId);
    }

    public RewardPack CollectRewardPacks(int throneLevel, int lastBattleNumWon)
    {
      // Every reward whose BattleNum is at or below the last won battle is included, each wrapped
      // as a reference to its reward pack id. With battle numbers 1, 3 and 5 and lastBattleNumWon
      // = 3 the pack holds two elements, and with 0 it is empty.
      List<RewardElement> rewards = GetThroneSettings(throneLevel).RewardsList
        .Where(r => r.BattleNum <= lastBattleNumWon)
        .Select(r => new RewardElement(null, new RewardPackRef(r.RewardPackId), null, null))
        .ToList();

      var rewardPack = new RewardPack(rewards);
      return rewardPack;
    }

    public SettingsByThrone GetThroneSettings(int throneLevel)
    {
      SettingsByThrone settingsByThroneLevel = _crusadeSettings.GetMessage()
        .SettingsByThroneList
        .FirstOrDefault(s => s.Throne == throneLevel);
      // A missing throne is logged as an error and returned as null rather than throwing.
      if (settingsByThroneLevel == null)
      {
        Utils.Log.Logger.Error("No crusade settings for throne = " + throneLevel);
        return null;
      }
      return settingsByThroneLevel;
    }

    public CrusadeTop GetCrusadeTop()
    {
      return _crusadeSettings.GetMessage().TopSettings;
    }
    
    public IList<Reward> GetRatingTopReward(int place)
    {
      CrusadeTop crusadeTop = _crusadeSettings.GetMessage().TopSettings;
      ReadOnlyCollection<TopPlaceReward> rewardsList = crusadeTop.PlaceRewardsList;
      // PlaceRewardsList is read as sorted by ascending Place, and each entry covers places from
      // its own Place up to, but not including, the next entry's Place. With places 1, 4 and 11
      // and TopSize 50: place 5 matches the second entry, place 20 passes through the loop and
      // gets the last entry, and place 60 gets an empty list.
      for (int i = 0; i < rewardsList.Count - 1; i++)
      {
        if (place >= rewardsList[i].Place && place < rewardsList[i + 1].Place)
          return rewardsList[i].RewardsList;
      }

      // The last entry has no following Place, so TopSize bounds its range inclusively; an empty
      // rewards list always ends here with an empty result.
      if (rewardsList.Count > 0 && place <= crusadeTop.TopSize)
      {
        return rewardsList[rewardsList.Count - 1].RewardsList;
      }
      
      return new List<Reward>();
    }

    public int GetAppliedRewardsLifetime()
    {
      return _crusadeSettings.GetMessage().TopSettings.AppliedRewardsLifetime;
    }

    public int GetRewardsLifetime()
    {
      return _crusadeSettings.GetMessage().TopSettings.RewardsLifetime;
    }

    public int GetRecommendedFighterLevel()
    {
      return _crusadeSettings.GetMessage().RecommendedFighterLevel;
    }

    public NewsMessage GetNewsMessage()
    {
      return _crusadeSettings.GetMessage().ComebackLetter.NewsMessage;
    }
    
    private void CreateShop()
    {
      // The guard makes the build run once, and repeated calls return immediately.
      if (_shopInitialized)
      {
        return;
      }
      
      CrusadeShop crusadeShop = ShopManager.GetShop<CrusadeShop>();

      foreach (global::Sh.Settings.CrusadeShop shopData in _crusadeSettings.GetMessage().ShopsList)
      {
        int throne = shopData.Throne;

        var categories = new List<TourneyCategoryWrapper>();
        foreach (global::Sh.Settings.CrusadeShop.Types.CrusadeShopCategory categoryData in shopData.CategoriesList)
        {
          // Categories with the same name inside one throne's shop are merged: goods from later
          // entries are appended to the first wrapper, and categories keep the order in which they
          // first appear.
          TourneyCategoryWrapper category = categories.FirstOrDefault(element => element.Name == categoryData.CategoryName);
          if (category != null)
          {
            category.ShopGoods.AddRange(categoryData.GoodsList); 
          }
          else
          {
            categories.Add(new TourneyCategoryWrapper(categoryData.CategoryName, categoryData.GoodsList));
          }
        }
        
        var shopCategories = new List<AdditionalShopCategoryWrapper>();
        // Each merged category is wrapped together with the CrusadeShop instance and the factory
        // that turns goods into shop entities.
        shopCategories.AddRange(categories.Select(categoryData => new AdditionalShopCategoryWrapper(categoryData.Name, categoryData.ShopGoods, crusadeShop, ShopGoodEntitiesFactory.CreateShopGoodEntity)));
        
        var shopWrapper = new AdditionalShopWrapper(shopCategories);
        // Indexer assignment means a later shop entry for the same throne replaces an earlier one
        // instead of throwing.
        _shops[throne] = shopWrapper;
      }

      _shopInitialized = true;
    }
    
    public AdditionalShopWrapper GetShop(int throneRoomGrade)
    {
      if (!_shopInitialized)
      {
        CreateShop();
      }
      
      AdditionalShopWrapper shop;
      // A throne with no configured shop is logged and null is returned, so callers must handle a
      // null wrapper.
      if (!_shops.TryGetValue(throneRoomGrade, out shop))
      {
        Utils.Log.Logger.ErrorFormat("DataHelperCrusade.GetShop: empty settings for throne {0}", throneRoomGrade);
      }

      return shop;
    }

    #region Crusade shop

    private readonly IMessageWrapper<CrusadeSettings> _crusadeSettings;
    private readonly IMessageWrapper<CrusadeBattleShopSettings> _crusadeBattleShop;
    private readonly DataHelperSpells _spells;

    /// <summary>
    /// Cache of shop wrappers keyed by throne level, filled by CreateShop.
    /// </summary>
    private readonly Dictionary<int, AdditionalShopWrapper> _shops = new Dictionary<int, AdditionalShopWrapper>();

    /// <summary>
    /// Set only after CreateShop has filled _shops from the shops list.
    /// </summary>
    private bool _shopInitialized = false;

    #endregion
  }
}
