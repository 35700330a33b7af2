/*
 * Global-shop form of the purchase steps. A good with a real purchase uses the wrapped action's
 * server request. Any other good is bought through GlobalShopCommands with the shop's id and the
 * good's id. Only ApplyChangesAfterPurchase is delegated; NotifyAboutPurchase keeps the empty base
 * version.
 */
using Sh.Shop.Shops;

namespace Sh
{
    public class GlobalShopPurchaseAction : PurchaseAction
    {
        /// <summary>
        /// The shop whose id is sent to the server, given by the caller rather than read from the
        /// good.
        /// </summary>
        private readonly IGlobalShop _shop;
        private readonly IShopGoodEntity _shopGood;
        private readonly IPurchaseAction _normalPurchaseAction;

        public GlobalShopPurchaseAction(IGlobalShop shop, IShopGoodEntity shopGood, IPurchaseAction normalPurchaseAction)
        {
            _shop = shop;
            _shopGood = shopGood;
            _normalPurchaseAction = normalPurchaseAction;
        }

        public override void SendPurchaseToServer()
        {
            if (_shopGood.GetRealPurchase() != null)
            {
                _normalPurchaseAction.SendPurchaseToServer();
            }
            else
            {
                ServerInteraction.GlobalShopCommands.SendBuyShopGood(_shop.GetShopId().Value, _shopGood.GetId().AsInt());
            }
        }

        public override void ApplyChangesAfterPurchase()
        {
           _normalPurchaseAction.ApplyChangesAfterPurchase();
        }
    }
}
