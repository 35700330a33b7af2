/*
 * Wraps an ordinary purchase action: the server gets a merchant-specific buy request carrying the
 * good's integer id. Applying post-purchase changes and sending the notification are both handed
 * to the wrapped action unchanged.
 */
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
	public class MerchantPurchaseAction : PurchaseAction
	{
		private readonly IShopGoodEntity _shopGood;
		private readonly IPurchaseAction _normalPurchaseAction;

		public MerchantPurchaseAction(IShopGoodEntity shopGood, IPurchaseAction normalPurchaseAction)
		{
			_shopGood = shopGood;
			_normalPurchaseAction = normalPurchaseAction;
		}

		public override void SendPurchaseToServer()
		{
			MerchantCommands.SendBuyMerchantShopGood(_shopGood.GetId().AsInt());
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
