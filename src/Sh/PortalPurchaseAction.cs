/*
 * Portal form of the purchase steps. The server request goes through PortalCommands with the
 * good's id as an int. Applying changes and notifying are delegated to the wrapped action, so only
 * the server call differs from it.
 */
using Sh.ServerInteraction;

namespace Sh
{
    public class PortalPurchaseAction : PurchaseAction
    {
        private readonly IShopGoodEntity _shopGood;
        private readonly IPurchaseAction _normalPurchaseAction;

        public PortalPurchaseAction(IShopGoodEntity shopGood, IPurchaseAction normalPurchaseAction)
        {
            _shopGood = shopGood;
            _normalPurchaseAction = normalPurchaseAction;
        }

        public override void SendPurchaseToServer()
        {
            PortalCommands.SendBuyShopGood(_shopGood.GetId().AsInt());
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
