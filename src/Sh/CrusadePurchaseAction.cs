/*
 * Crusade form of the purchase steps. The server request goes through CrusadeCommands with the
 * good's id as an int. Applying local changes and notifying are delegated to the wrapped action.
 * PurchaseAction.Perform runs them as send, apply, notify.
 */
using Sh.ServerInteraction.Commands;

namespace Sh
{
    public class CrusadePurchaseAction : PurchaseAction
    {
        private readonly IShopGoodEntity _shopGood;
        private readonly IPurchaseAction _normalPurchaseAction;

        public CrusadePurchaseAction(IShopGoodEntity shopGood, IPurchaseAction normalPurchaseAction)
        {
            _shopGood = shopGood;
            _normalPurchaseAction = normalPurchaseAction;
        }

        public override void SendPurchaseToServer()
        {
            CrusadeCommands.SendBuyShopGood(_shopGood.GetId().AsInt());
        }

        public override void ApplyChangesAfterPurchase()
        {
           // Only the server request differs from the wrapped action; local effects stay the same.
           _normalPurchaseAction.ApplyChangesAfterPurchase();
        }

        public override void NotifyAboutPurchase()
        {
           _normalPurchaseAction.NotifyAboutPurchase();
        }
    }
}
