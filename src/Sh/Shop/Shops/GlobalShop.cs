/*
 * A server-driven shop that creates an entity for every good in its data once, in the constructor.
 * Each server state picks the groups whose id matches, splits their goods into simple, rotated and
 * counted lists, and pushes them into GlobalGoods, RotatedGoods and LimitedGoods, with one
 * OnChanged notification at the end. Until a state arrives, throne room upgrades can trigger a
 * single state request when a throne restriction passes. Dispose detaches the upgrade listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Data;
using Sh.Restrictions.Context;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils;
using Log = Sh.Utils.Log;


namespace Sh.Shop.Shops
{
  public class GlobalShop : BaseShop, IGlobalShop
  {
    /// <summary>
    /// Every entity, sorted; the per-group lists below are resolved from it by id.
    /// </summary>
    private readonly List<IShopGoodEntity> _allGoods = new List<IShopGoodEntity>();
    private readonly List<IShopGoodEntity> _allSimpleGoods = new List<IShopGoodEntity>();
    private readonly List<IShopGoodEntity> _allRotatedGoods = new List<IShopGoodEntity>();
    /// <summary>
    /// Goods from rotated slots that have a count, so each of them is also in the rotated list.
    /// </summary>
    private readonly List<IShopGoodEntity> _allCountedGoods = new List<IShopGoodEntity>();

    private readonly RoomGradeListener _throneRoomGradeListener;
    private readonly IDataHelperGlobalShop _shopData;

    /// <summary>
    /// Null until a state arrives whose group id matches a group in the data.
    /// </summary>
    private GroupsByRestriction _currentGroup;
    private bool _alreadyAskedStateOnThroneRoomGrade;

    private readonly LockableVoidEvent _onChanged;

    /// <summary>
    /// Set only to true in this class, so once any state arrives, throne upgrades no longer request
    /// one.
    /// </summary>
    private bool _hasServerState;
    /// <summary>
    /// Starts true, is cleared by SetServerState and is set again by RequestState.
    /// </summary>
    private bool _waitingForServerState = true;

    private readonly GlobalShopPurchaseStrategy _simpleStrategy;


    public GlobalShop(IDataHelperGlobalShop shopData)
    {
      _shopData = shopData;
      _simpleStrategy = new GlobalShopPurchaseStrategy(this);
      _throneRoomGradeListener = RoomGradeListener.CreateForThroneRoom();
      _throneRoomGradeListener.RoomUpgraded += OnRoomUpgraded;

      foreach (var data in shopData.GetShopGoods())
      {
        _allGoods.Add(ShopGoodEntitiesFactory.CreateShopGoodEntity(data, this));
      }
      ShopGoodsHelper.SortGoods(_allGoods);

      _onChanged = new LockableVoidEvent();
    }

    public LockableVoidEvent OnChanged => _onChanged;

    public void Dispose()
    {
      _throneRoomGradeListener.RoomUpgraded -= OnRoomUpgraded;
      _throneRoomGradeListener.Dispose();
    }

    /// <summary>
    /// Requests state at most once, on the first upgrade for which any throne room restriction
    /// passes.
    /// </summary>
    private void OnRoomUpgraded(RoomBase room)
    {
      // prevent multiple requests
      if (_hasServerState || _alreadyAskedStateOnThroneRoomGrade)
      {
        return;
      }

      RestrictionContext context = RestrictionContext.Simple;
      foreach (var data in _shopData.GetThroneRoomRestrictions())
      {
        var restriction = Restrictions.BaseRestriction.Create(data);
        if (restriction.Check(context))
        {
          _alreadyAskedStateOnThroneRoomGrade = true;
          RequestState();
          return;
        }
      }
    }

    public override int? GetShopId()
    {
      return _shopData.GetShopId();
    }

    /// <summary>
    /// A null or mismatched state still counts as received and ends the waiting, but changes no
    /// goods and raises no OnChanged.
    /// </summary>
    public void SetServerState(GlobalShopState state)
    {
      _hasServerState = true;
      _waitingForServerState = false;
      if (state == null)
      {
        return;
      }

      if (state.ShopId != _shopData.GetShopId())
      {
        Log.Logger.ErrorFormat("Wrong GlobalShop state: expected {0}, actual {1}", state.ShopId, _shopData.GetShopId());
        return;
      }

      // The three updates happen between Lock and Unlock and are followed by an explicit Call, so
      // subscribers are notified after all of the lists have been updated.
      OnChanged.Lock();
      RefreshGroup(state.GroupId);
      // Counted goods are initialised from the server list, with an empty list as the second
      // argument.
      LimitedGoods.Init(state.CountedGoodsList, new List<ShopGoodCountEntry>());
      RotatedGoods.SetCurrentGoods(state.PeriodicGoodsList);
      OnChanged.Unlock();
      OnChanged.Call();
    }

    /// <summary>
    /// Rebuilds the three lists from every group whose id matches; if several match, their goods
    /// accumulate and the last one becomes current, and category types other than the two handled
    /// here are ignored.
    /// </summary>
    private void RefreshGroup(int groupId)
    {
      _allSimpleGoods.Clear();
      _allRotatedGoods.Clear();
      _allCountedGoods.Clear();

      foreach (var group in _shopData.GetShop().GroupsByRestrictionList)
      {
        if (group.GroupId != groupId)
        {
          continue;
        }

        foreach (var categoryProto in group.CategoriesList)
        {
          switch (categoryProto.Type)
          {
            case GoodsCategory.Types.Type.SIMPLE:
              var simpleCategories = categoryProto.GetExtension(SimpleCategories.Ext);
              _allSimpleGoods.AddRange(simpleCategories.ShopGoodIdsList.Select(id => ShopGoodsHelper.SelectById(_allGoods, id)));
              break;
            case GoodsCategory.Types.Type.ROTATED_WITH_SAME_TIME:
              var rotatedCategories = categoryProto.GetExtension(RotatedWithCommonTimeCategory.Ext);
              foreach (var slot in rotatedCategories.SlotsList)
              {
                _allRotatedGoods.AddRange(slot.ShopGoodIdsList.Select(id => ShopGoodsHelper.SelectById(_allGoods, id)));
              }
              foreach (var slot in rotatedCategories.SlotsList.Where(e => e.HasCount))
              {
                _allCountedGoods.AddRange(slot.ShopGoodIdsList.Select(id => ShopGoodsHelper.SelectById(_allGoods, id)));
              }
              break;
          }
        }

        _currentGroup = group;
      }

      // _currentGroup is assigned only on a match, so this error is logged only if no group has
      // matched in this refresh or in an earlier one.
      if (_currentGroup == null)
      {
        Log.Logger.ErrorFormat("Group {0} not found", groupId);
      }

      ShopGoodsHelper.SortGoods(_allSimpleGoods);
      ShopGoodsHelper.SortGoods(_allRotatedGoods);
      ShopGoodsHelper.SortGoods(_allCountedGoods);

      // Simple goods are passed both as the full set and as the current set.
      GlobalGoods.SetAllGoods(_allSimpleGoods);
      GlobalGoods.SetCurrentGoods(_allSimpleGoods);
      RotatedGoods.SetAllRotatedGoods(_allRotatedGoods);
    }

    /// <summary>
    /// Marks the shop as waiting before sending; .Value throws InvalidOperationException if the
    /// data has no shop id.
    /// </summary>
    public override void RequestState(Action<BaseResponse> onResult = null)
    {
      _waitingForServerState = true;
      GlobalShopCommands.SendGetShopState(GetShopId().Value, onResult);
    }

    public bool IsWaitingForServer()
    {
      return _waitingForServerState;
    }

    /// <summary>
    /// Without a current group, an empty wrapper is returned instead of null.
    /// </summary>
    public AdditionalShopWrapper GetWrapper()
    {
      if (_currentGroup == null)
      {
        Log.Logger.Error("Current group is null!");
        return new AdditionalShopWrapper(new List<AdditionalShopCategoryWrapper>());
      }

      return _shopData.GetShopWrapper(_currentGroup.CategoriesList, _allGoods);
    }

    /// <summary>
    /// Returns the internal list itself, so changes made by callers affect this shop.
    /// </summary>
    public override List<IShopGoodEntity> GetShopGoods()
    {
      return _allGoods;
    }

    public override IPurchaseStrategy CreateSimpleStrategy()
    {
      return _simpleStrategy;
    }
  }
}
