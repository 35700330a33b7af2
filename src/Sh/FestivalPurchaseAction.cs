/*
 * Festival form of the purchase steps. A good with a real purchase attached uses the wrapped
 * action's server request. Any other good is bought through FestivalsCommands with the festival
 * shop id and good id. Applying changes and notifying always go through the wrapped action.
 */
using Sh.ServerInteraction.Commands;

namespace Sh
{
    public class FestivalPurchaseAction : PurchaseAction
    {
        private readonly IShopGoodEntity _shopGood;
        private readonly IPurchaseAction _normalPurchaseAction;
        /// <summary>
        /// Captured once in the constructor. Stays 0 when the good's shop is not an IFestivalShop,
        /// and that 0 is then what SendBuyFestivalShopGood receives.
        /// </summary>
        private readonly int _shopId;

        public FestivalPurchaseAction(IShopGoodEntity shopGood, IPurchaseAction normalPurchaseAction)
        {
            _shopGood = shopGood;
            _normalPurchaseAction = normalPurchaseAction;
            var shop = shopGood.GetShop() as IFestivalShop;
            if (shop != null)
            {
                _shopId = shop.Id;
            }
        }

        public override void SendPurchaseToServer()
        {
            // The same GetRealPurchase test in FestivalPurchaseStrategy decides whether completion
            // is reported, so both sides split goods the same way.
            if (_shopGood.GetRealPurchase() != null)
            {
                _normalPurchaseAction.SendPurchaseToServer();
            }
            else
            {
                FestivalsCommands.SendBuyFestivalShopGood(_shopId, _shopGood.GetId().AsInt());
            }
        }

        public override void ApplyChangesAfterPurchase()
        {
            _normalPurchaseAction.ApplyChangesAfterPurchase();
        }

        public override void NotifyAboutPurchase()
        {
            _normalPurchaseAction.NotifyAboutPurchase();
        }
    }
}
