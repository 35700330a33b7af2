/*
 * Performs diamond purchases with no resource check and returns true in both branches. When
 * GoogleCouponDialog.ShouldShow() holds, the purchase is deferred behind the coupon dialog;
 * otherwise it runs at once.
 */
namespace Sh
{
    public class DiamondPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly DiamondPurchaseStrategy Instance = new DiamondPurchaseStrategy();

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            if (UnityUI.GoogleCouponDialog.ShouldShow())
            {
                var googleCouponDialog = Main.Instance.GuiManager.ShowDialog<UnityUI.GoogleCouponDialog>();
                // Perform is passed as a delegate, so the purchase runs only when the dialog
                // invokes it.
                googleCouponDialog.Init(purchase.Perform);
            }
            else
            {
                purchase.Perform();
            }

            return true;
        }
    }
}
