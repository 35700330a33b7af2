/*
 * Shop contract that also creates purchase strategies. It exposes a nullable id, an event
 * dispatcher, and behaviours for periodic chests and for limited, replaceable, generated
 * equipment, rotated and festival goods. Goods can be listed in full or filtered by predicate,
 * then checked for visibility, purchasability and restrictions, and finally completed or processed
 * as real purchases. The shop can also request its state from the server, react to a recreated
 * session, update game time, and report whether it is expired or locked for sale.
 */
using System;
using System.Collections.Generic;
using Sh.Restrictions;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
    public interface IShop : IPurchaseStrategyFactory
    {
        /// <summary>
        /// Returns a nullable int, so a shop may have no id.
        /// </summary>
        int? GetShopId();

        ShopEventsDispatcher Events { get; }

        PeriodicChestShopBehaviour PeriodicChests { get; }

        LimitedGoodShopBehaviour LimitedGoods { get; }

        ReplaceableGoodShopBehaviour ReplaceableGoods { get; }

        GeneratedEquipmentGoodShopBehaviour GeneratedEquipmentGoods { get; }

        RotatedGoodShopBehaviour RotatedGoods { get; }

        FestivalShopBehavior FestivalGoods { get; }

        /// <summary>
        /// The onResult parameter defaults to null, so the state can be requested without a
        /// callback.
        /// </summary>
        void RequestState(Action<BaseResponse> onResult = null);

        void OnRecreateSession();

        List<IShopGoodEntity> GetShopGoods();

        List<IShopGoodEntity> GetShopGoods(Func<IShopGoodEntity, bool> predicate);

        IShopGoodEntity GetFirstShopGood(Func<IShopGoodEntity, bool> predicate);

        bool IsShopGoodVisibleByCustomLogic(IShopGoodEntity shopGood);

        void UpdateGameTime();

        bool CanPerformPurchase(IShopGoodEntity shopGood);

        void PurchaseCompleted(IShopGoodEntity shopGood);

        void ProcessRealPurchaseGood(IShopGoodEntity shopGood, RealPurchase realPurchase);

        bool IsExpired();

        bool LockedForSale();

        bool CheckRestrictions(IShopGoodEntity shopGood, RestrictionsCollection shopGoodRestrictions);
    }
}
