/*
 * Declares a purchase dialog with bottom content, a purchase button and a hide-on-purchase call.
 */
namespace Sh.UnityUI
{
	public interface IPurchaseInfoDialog : IDialogWithBottomContent
	{
		BuyShopGoodEntityButton GetPurchaseButton();

		void HideOnPurchase();
	}
}
