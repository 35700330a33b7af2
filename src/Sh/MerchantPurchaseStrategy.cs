/*
 * Runs a merchant purchase only after two checks pass. The first is the good's own resource check,
 * which may show a dialog. The second needs a normal location with an active merchant; if that
 * fails, a leave message is shown. It then performs a MerchantPurchaseAction that wraps the given
 * purchase.
 */
using Sh.UnityUI.GuiSystem;

namespace Sh
{
	public class MerchantPurchaseStrategy : IPurchaseStrategy
	{
		public static readonly MerchantPurchaseStrategy Instance = new MerchantPurchaseStrategy();

		public MerchantPurchaseStrategy()
		{
		}

		private static bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return shopGood.CheckForHasEnoughResourcesAndShowDialog(shopGood.TryPurchase);
		}

		public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
		{
			if (!CanPerformPurchase(shopGood))
			{
				return false;
			}

			if (Game.IsNotOurNormalLocation() || !Game.Instance.Location.Merchant.IsActive())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Merchant.Leave"));
				return false;
			}

			var merchantPurchase = new MerchantPurchaseAction(shopGood, purchase);
			merchantPurchase.Perform();

			// A good with a real purchase attached is not reported to its shop here, and the
			// method returns false for it even though the merchant purchase was already performed.
			if (shopGood.GetRealPurchase() == null)
			{
				shopGood.GetShop().PurchaseCompleted(shopGood);
			}

			return shopGood.GetRealPurchase() == null;
		}
	}
}
