/*
 * Serves the normal shop's goods from the shop data plus a per-instance list of dynamic goods
 * added at runtime, returns shared purchase strategies, and builds per-category lists sorted for
 * display. GetSortedGoodsFromCategory wraps each visible good with a sort order: static goods get
 * 1, 2, 3… in data order and dynamic goods get -1, -2, …, then sorts with a comparer whose last
 * tiebreak is that order. Adding or removing a dynamic good updates ShopManager.NewGoods and then
 * raises the static DynamicGoodsChanged event, so listeners can rebuild their lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Utils;
using Log = Sh.Utils.Log;


namespace Sh
{
  public class NormalShop : BaseShop
  {
    /// <summary>
    /// Static, so it is shared by every NormalShop instance even though each instance has its own
    /// dynamic list; subscribers stay referenced until they unsubscribe.
    /// </summary>
    public static event Action DynamicGoodsChanged;

    /// <summary>
    /// Goods added through AddDynamicShopGood; duplicates are rejected there, and these goods are
    /// not part of GetShopGoods.
    /// </summary>
    private readonly List<IShopGoodEntity> _dynamicGoods = new List<IShopGoodEntity>();


    /// <summary>
    /// Returns only the static data goods; dynamic goods are left out.
    /// </summary>
    public override List<IShopGoodEntity> GetShopGoods()
    {
      return DataHelper.Shop.GetAllGoods();
    }

    /// <summary>
    /// The only bookkeeping on purchase here is reporting the good to the new-goods tracker.
    /// </summary>
    public override void InternalPurchaseCompleted(IShopGoodEntity shopGood)
    {
      ShopManager.NewGoods.Purchased(shopGood);
    }


    /// <summary>
    /// Each strategy factory returns the same Instance object on every call rather than a new one.
    /// </summary>
    public override IPurchaseStrategy CreateSimpleStrategy()
    {
      return NormalPurchaseStrategy.Instance;
    }

    public override IPurchaseStrategy CreateRoomStrategy()
    {
      return RoomPurchaseStrategy.Instance;
    }

    public override IPurchaseStrategy CreateAutoClickerStrategy()
    {
      return AutoClickerPurchaseStrategy.Instance;
    }

    public override IPurchaseStrategy CreateRelativeResourceStrategy()
    {
      return RelativeResourcePurchaseStrategy.Instance;
    }

    public override IPurchaseStrategy CreatePremiumStrategy()
    {
      return PremiumPurchaseStrategy.Instance;
    }

    /// <summary>
    /// Sorting happens on the wrapped pairs; only the goods are kept, in sorted order.
    /// </summary>
    public IList<IShopGoodEntity> GetSortedGoodsFromCategory(CategoryType category)
    {
      return GetSortedGoodsFromCategoryInner(category).Select((shopGoodWithOrder) => shopGoodWithOrder.ShopGood).ToList();
    }

    /// <summary>
    /// Unlike the sorted path, this has no category filter and no location check, and the result is
    /// not sorted: static goods come first, then dynamic ones.
    /// </summary>
    public IList<IShopGoodEntity> GetAllVisibleGoods()
    {
      var goodsList = DataHelper.Shop.GetGoods(good => good.IsVisibleGood()).ToList();
      goodsList.AddRange(_dynamicGoods.Where(good => good.IsVisibleGood()));
      return goodsList;
    }

    private IList<ShopGoodWithSortOrder> GetSortedGoodsFromCategoryInner(CategoryType category)
    {
      var shopGoodsWithSortOrder = new List<ShopGoodWithSortOrder>();

      var sortOrder = 0;
      var goods = DataHelper.Shop.GetInCategory(category);
      foreach (var good in goods)
      {
        // Outside the normal location a static good is kept only if it is both in DIAMOND_CATEGORY
        // and a DiamondGoodEntity; every other good is skipped.
        if (Game.IsNotOurNormalLocation()
          && !(good.GetCategory() == CategoryType.DIAMOND_CATEGORY && good is DiamondGoodEntity))
        {
          continue;
        }
        if (!good.IsVisibleGood())
        {
          continue;
        }

        // Incremented only for kept goods, so the visible static goods get gap-free orders 1, 2,
        // 3….
        sortOrder++;
        var shopGoodWithOrder = new ShopGoodWithSortOrder
        {
          ShopGood = good,
          SortOrder = sortOrder
        };
        shopGoodsWithSortOrder.Add(shopGoodWithOrder);
      }

      // Dynamic orders count down from -1, so with all else equal they sort before every static
      // good, and later entries in the list come first: the second dynamic good gets -2 and
      // precedes the first one at -1.
      sortOrder = -1;
      foreach (var good in _dynamicGoods)
      {
        // Outside the normal location no dynamic good is shown in any category.
        if (Game.IsNotOurNormalLocation())
        {
          continue;
        }
        if (!good.IsInCategory(category) || !good.IsVisibleGood())
        {
          continue;
        }

        var shopGoodWithOrder = new ShopGoodWithSortOrder
        {
          ShopGood = good,
          SortOrder = sortOrder
        };
        shopGoodsWithSortOrder.Add(shopGoodWithOrder);

        sortOrder--;
      }

      // Every sort order is distinct, so the final tiebreak fixes the order of any two different
      // entries.
      shopGoodsWithSortOrder.Sort(SortShopGoods);
      return shopGoodsWithSortOrder;
    }

    private struct ShopGoodWithSortOrder
    {
      public IShopGoodEntity ShopGood;
      public int SortOrder;
    }

    /// <summary>
    /// Precedence is: ALL_CATEGORIES goods first; then, unless good1 is in CHEST_CATEGORY, new
    /// goods before old and buyable before unbuyable; then rooms by first allowed throne level;
    /// then by sort order.
    /// </summary>
    private static int SortShopGoods(ShopGoodWithSortOrder good1,
      ShopGoodWithSortOrder good2)
    {
      // goods of ALL_CATEGORIES go to the top of the list,
      // whatever their sortOrder
      var isGood1All = good1.ShopGood.GetCategory() == CategoryType.ALL_CATEGORIES;
      var isGood2All = good2.ShopGood.GetCategory() == CategoryType.ALL_CATEGORIES;
      if (isGood1All != isGood2All)
      {
        return isGood1All ? -1 : 1;
      }

      if (good1.ShopGood.GetCategory() != CategoryType.CHEST_CATEGORY)
      {
        var good1IsNew = ShopManager.NewGoods.IsNewGood(good1.ShopGood);
        var good2IsNew = ShopManager.NewGoods.IsNewGood(good2.ShopGood);
        if (good1IsNew != good2IsNew)
        {
          if (good1IsNew)
          {
            return -1;
          }
          return 1;
        }

        var good1Available = good1.ShopGood.CanBuy();
        var good2Available = good2.ShopGood.CanBuy();
        if (good1Available != good2Available)
        {
          if (good1Available)
          {
            return -1;
          }
          return 1;
        }
      }

      int compareBySortIndex = GetSortByRoomCountLimit(good1.ShopGood, good2.ShopGood);
      if (compareBySortIndex != 0)
      {
        return compareBySortIndex;
      }
      // Values stay small, so the subtraction cannot overflow; for example 3 - (-1) = 4 puts the
      // dynamic good with order -1 ahead of the static one with order 3.
      return good1.SortOrder - good2.SortOrder;
    }

    /// <summary>
    /// Returns 0 unless both goods are rooms; otherwise the room needing the lower throne level
    /// comes first, so levels 2 and 5 give -1 and good1 comes first.
    /// </summary>
    private static int GetSortByRoomCountLimit(IShopGoodEntity good1, IShopGoodEntity good2)
    {
      if (good1.GetShopGoodType() != ShopGoodContentType.Room)
      {
        return 0;
      }
      if (good2.GetShopGoodType() != ShopGoodContentType.Room)
      {
        return 0;
      }

      // Relies on every good with Room content type being a RoomGoodEntity; any other type would
      // throw InvalidCastException here.
      int roomId1 = ((RoomGoodEntity)good1).GetRoomId();
      int roomId2 = ((RoomGoodEntity)good2).GetRoomId();

      int firstLevel1 = GetFirstAllowedThroneLevel(roomId1);
      int firstLevel2 = GetFirstAllowedThroneLevel(roomId2);

      if (firstLevel2 == firstLevel1)
      {
        return 0;
      }

      if (firstLevel2 > firstLevel1)
      {
        return -1;
      }

      return 1;
    }

    /// <summary>
    /// Counts the existing rooms of this id at the current throne grade and asks for the first
    /// throne level that allows one more, so 2 existing rooms asks about the third.
    /// </summary>
    private static int GetFirstAllowedThroneLevel(int roomId)
    {
      var throneLevel = Game.Instance.Location.Rooms.GetThroneRoomGrade();
      var roomsCount = Sh.Rooms.ThroneRoomSettings.GetCountForArticle(roomId, throneLevel);//existed rooms of that type
      return Sh.Rooms.ThroneRoomSettings.GetFirstValidThroneLevelForRoom(roomId, roomsCount+1);
    }

    /// <summary>
    /// Contains uses equality, so a duplicate is logged and ignored without raising the event;
    /// ALL_CATEGORIES goods are not registered as new.
    /// </summary>
    public void AddDynamicShopGood(IShopGoodEntity newGood)
    {
      if (_dynamicGoods.Contains(newGood))
      {
        Log.Logger.Error("ShopManager.Add already contains good");
        return;
      }

      _dynamicGoods.Add(newGood);
      if (newGood.GetCategory() != CategoryType.ALL_CATEGORIES)
      {
        ShopManager.NewGoods.Add(newGood);
      }
      // The check avoids a NullReferenceException when nothing has subscribed.
      if (DynamicGoodsChanged != null)
      {
        DynamicGoodsChanged();
      }
    }

    /// <summary>
    /// A good that is not in the list is logged and ignored; otherwise it is also removed from
    /// NewGoods, even if it is an ALL_CATEGORIES good that was never added there.
    /// </summary>
    public void RemoveDynamicShopGood(IShopGoodEntity good)
    {
      if (!_dynamicGoods.Contains(good))
      {
        Log.Logger.Error("ShopManager.Remove does not contain good");
        return;
      }

      _dynamicGoods.Remove(good);

      ShopManager.NewGoods.Remove(good);
      if (DynamicGoodsChanged != null)
      {
        DynamicGoodsChanged();
      }
    }
  }
}
