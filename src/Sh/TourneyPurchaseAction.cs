/*
 * Tourney form of the purchase steps. The server request goes through TourneyCommands with the
 * good's id as an int. Applying changes and notifying are delegated to the wrapped action, so
 * local effects match the normal purchase.
 */
using Sh.ServerInteraction.Commands;

namespace Sh
{
    public class TourneyPurchaseAction : PurchaseAction
    {
        private readonly IShopGoodEntity _shopGood;
        private readonly IPurchaseAction _normalPurchaseAction;

        public TourneyPurchaseAction(IShopGoodEntity shopGood, IPurchaseAction normalPurchaseAction)
        {
            _shopGood = shopGood;
            _normalPurchaseAction = normalPurchaseAction;
        }

        public override void SendPurchaseToServer()
        {
            TourneyCommands.SendBuyShopGood(_shopGood.GetId().AsInt());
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
