/*
 * A shop behaviour that hides goods whose integer IDs are on a hide list and blocks their
 * purchase. Visibility and purchasability use the same test. The session, game-time and
 * purchase-completed hooks do nothing.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sh
{
    public class HiddenGoodShopBehaviour : BaseShopBehaviour
    {
        #region Fields

        /// <summary>
        /// The list can hold duplicates. Contains scans it in order, so each check takes longer as
        /// the list grows.
        /// </summary>
        private readonly List<int> _shopGoodsToHide = new List<int>();

        #endregion

        #region Constructors

        public HiddenGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) 
            : base(shop, eventsDispatcher) { }

        #endregion

        #region ShopBehaviourBase

        public override void OnRecreateSession()
        {
        }

        public override void UpdateGameTime()
        {
        }

        public override bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            return !_shopGoodsToHide.Contains(shopGood.GetId().AsInt());
        }

        public override void PurchaseCompleted(IShopGoodEntity shopGood)
        {
        }

        public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
        {
            return CanPerformPurchase(shopGood);
        }
        #endregion

        /// <summary>
        /// Adds the IDs to the end of the list without clearing it, so hidden IDs build up across
        /// calls and nothing here removes them.
        /// </summary>
        public void AddRange(IEnumerable<int> ids)
        {
            _shopGoodsToHide.AddRange(ids);
        }
    }
}
