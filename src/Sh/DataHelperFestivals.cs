/*
 * Looks up festival settings from five lazily read sources: festivals, travel zones, festival
 * shops and global progress entries, all keyed by id, and a flat list of shop goods.
 * GetFestivalShopId walks a festival's content entries to find the shop with a given visual type.
 * GetFestivalShopPurhases turns the shop goods into the real purchases they carry, dispatching on
 * good type to private helpers that read each good's type-specific extension. Diamond goods are
 * resolved through the DataHelperDiamonds passed in, so that helper needs its reader set as well.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
  public class DataHelperFestivals : IDataHelperElement
  {
    public DataHelperFestivals(DataHelperDiamonds diamonds)
    {
      _festivalsData = MessagesReaderFactory.CreateForRepeatedWithId<Festival>(Festival.DefaultInstance, 818u);
      _festivalTravelZonesData = MessagesReaderFactory.CreateForRepeatedWithId<FestivalTravelZone>(FestivalTravelZone.DefaultInstance, 922u);
      _shops = MessagesReaderFactory.CreateForRepeatedWithId<Settings.FestivalShop>(Settings.FestivalShop.DefaultInstance, 850u);
      _shopGoods = MessagesReaderFactory.CreateForRepeated<ShopGood>(ShopGood.DefaultInstance, 858u);
      _globalProgresses = MessagesReaderFactory.CreateForRepeatedWithId<FestivalGlobalProgress>(FestivalGlobalProgress.DefaultInstance, 970u);
      _diamonds = diamonds;
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _festivalsData.SetDataReader(reader);
      _festivalTravelZonesData.SetDataReader(reader);
      _shops.SetDataReader(reader);
      _shopGoods.SetDataReader(reader);
      _globalProgresses.SetDataReader(reader);
    }

    public void Clear()
    {
      _festivalsData.Clear();
      _festivalTravelZonesData.Clear();
      _shops.Clear();
      _shopGoods.Clear();
    }

    // _________________________________________ API _________________________________________
    
    public Festival GetFestival(int id)
    {
      Festival festival;
      // Festivals and travel zones that are missing come back as null without logging, unlike
      // GetShopById.
      return _festivalsData.TryGetValue(id, out festival) ? festival : null;
    }
    
    public FestivalTravelZone GetFestivalTravelZone(int zoneId)
    {
      FestivalTravelZone data;
      return _festivalTravelZonesData.TryGetValue(zoneId, out data) ? data : null;
    }

    public Settings.FestivalShop GetShopById(int id)
    {
      Settings.FestivalShop shop;
      if (!_shops.TryGetValue(id, out shop))
      {
        Logger.Error("can't find festival shop with id " + id);
        return null;
      }

      return shop;
    }

    public IEnumerable<ShopGood> GetGoods()
    {
      return _shopGoods.GetCollection();
    }

    public int GetFestivalShopId(int festivalId, FestivalShopVisual.Types.Type shopType)
    {
      // найдем магазин события с указанным типом
      Festival festival = GetFestival(festivalId);
      // Only SHOP content entries that carry a ShopFestivalContent extension are considered, and
      // the first one whose shop has the requested visual type wins, in content order.
      foreach (FestivalContent content in festival.ContentList)
      {
        if (content.Type != FestivalContentType.SHOP)
          continue;

        ShopFestivalContent shopContent = content.GetExtension(ShopFestivalContent.Ext);
        if (shopContent == null)
          continue;
        Settings.FestivalShop fShop = GetShopById(shopContent.ShopId);

        if (fShop != null && fShop.VisualSettings.Type == shopType)
          return fShop.Id;
      }

      // -1 signals that the festival has no shop of that type.
      Logger.Error("can't find shop with type " + shopType + " in festival with id " + festivalId);
      return -1;
    }

    public IEnumerable<RealPurchase> GetFestivalShopPurhases()
    {
      var res = new List<RealPurchase>();
      // Goods of the types that only break contribute nothing; diamond, animal, premium and
      // rewards-list goods add their purchases; and a type value not listed here throws
      // ArgumentOutOfRangeException.
      foreach (ShopGood shopGood in _shopGoods.GetCollection())
      {
        switch (shopGood.Type)
        {
          case ShopGood.Types.Type.UNKNOWN_GOOD:
          case ShopGood.Types.Type.ROOM_GOOD:
          case ShopGood.Types.Type.CHEST_GOOD:
          case ShopGood.Types.Type.CRAFT_PIECE_GOOD:
          case ShopGood.Types.Type.EQUIPMENT_GOOD:
          case ShopGood.Types.Type.PORTAL_SPELL_GOOD:
          case ShopGood.Types.Type.RANDOM_REWARD_GOOD:
          case ShopGood.Types.Type.SOUL_MODIFIER_GOOD:
          case ShopGood.Types.Type.RELATIVE_RESOURCE_GOOD:
          case ShopGood.Types.Type.PERIODIC_CHEST_GOOD:
          case ShopGood.Types.Type.AUTO_CLICKER_GOOD:
          case ShopGood.Types.Type.GENERATED_EQUIPMENT_GOOD:
          case ShopGood.Types.Type.ADS_CHEST:
            break;
          case ShopGood.Types.Type.DIAMOND_GOOD:
            res.Add(PurchaseFromDiamod(shopGood));
            break;
          case ShopGood.Types.Type.ANIMAL_GOOD:
            res.Add(PurchaseFromAmimal(shopGood));
            break;
          case ShopGood.Types.Type.PREMIUM_GOOD:
            // A premium good can add up to four purchases: the large and small premium, each
            // followed by its old price when one is present.
            res.AddRange(PurcahsesFromPremium(shopGood));
            break;
          case ShopGood.Types.Type.REWARDS_LIST_GOOD:
            RealPurchase purchase = PurchaseFromRewardPack(shopGood);
            // A rewards-list good without a real purchase gives null and is skipped.
            if (purchase != null)
              res.Add(purchase);
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }
      return res;
    }

    [CanBeNull]
    private static RealPurchase PurchaseFromRewardPack(ShopGood shopGood)
    {
      RewardListGood rewardPackGood = shopGood.GetExtension(RewardListGood.Ext);
      // Null is returned when the extension has no real purchase, which is why the method is
      // marked CanBeNull.
      return rewardPackGood.HasRealPurchase ? new RealPurchase(rewardPackGood.RealPurchase) : null;
    }

    private static IEnumerable<RealPurchase> PurcahsesFromPremium(ShopGood shopGood)
    {
      var res = new List<RealPurchase>();
      PremiumGood premiumGood = shopGood.GetExtension(PremiumGood.Ext);
      // The large premium is gated by its presence flag, while the small premium is gated by a
      // null check.
      if (premiumGood.HasLargePremium)
      {
        res.Add(new RealPurchase(premiumGood.LargePremium.RealPurchase));
        if (premiumGood.LargePremium.HasOldPrice)
          res.Add(new RealPurchase(premiumGood.LargePremium.OldPrice));
      }
      if (premiumGood.SmallPremium != null)
      {
        res.Add(new RealPurchase(premiumGood.SmallPremium.RealPurchase));
        if (premiumGood.SmallPremium.HasOldPrice)
          res.Add(new RealPurchase(premiumGood.SmallPremium.OldPrice));
      }
      return res;
    }

    private static RealPurchase PurchaseFromAmimal(ShopGood shopGood)
    {
      AnimalGood animalGood = shopGood.GetExtension(AnimalGood.Ext);
      return new RealPurchase(animalGood.RealPurchase);
    }

    private RealPurchase PurchaseFromDiamod(ShopGood shopGood)
    {
      DiamondGood diamondGood = shopGood.GetExtension(DiamondGood.Ext);
      // The purchase data comes from the SkusInfo of the diamond whose id is stored in the good.
      Diamond diamond = _diamonds.GetDiamond(diamondGood.DiamondId);
      return new RealPurchase(diamond.SkusInfo);
    }

    public FestivalGlobalProgress GetGlobalProgressSettings(int id)
    {
      FestivalGlobalProgress data;
      if (_globalProgresses.TryGetValue(id, out data))
        return data;

      Logger.Error("DataHelperFestivals.GetGlobalProgressSettings no data for id " + id);
      // A missing id is logged and then returns DefaultInstance instead of null, so callers
      // receive an object.
      return FestivalGlobalProgress.DefaultInstance;
    }

    // _________________________________________ FEILDS _________________________________________
    readonly IMessagesDictionary<Festival> _festivalsData;
    readonly IMessagesDictionary<FestivalTravelZone> _festivalTravelZonesData;
    readonly IMessagesDictionary<Settings.FestivalShop> _shops;
    readonly IMessagesCollection<ShopGood> _shopGoods;
    readonly IMessagesDictionary<FestivalGlobalProgress> _globalProgresses;
    /// <summary>
    /// Used only by PurchaseFromDiamod to resolve diamond ids.
    /// </summary>
    readonly DataHelperDiamonds _diamonds;
  }
}
