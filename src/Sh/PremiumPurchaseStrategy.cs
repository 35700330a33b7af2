/*
 * Opens premium dialogs and never buys here: every branch returns false and the purchase argument
 * is unused. An expired good gets an info dialog with its bottom button disabled. A good locked
 * for sale gets an info dialog set to its premium id plus commander-path decoration. Any other
 * good opens the premium shop dialog.
 */
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Premium;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class PremiumPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly PremiumPurchaseStrategy Instance = new PremiumPurchaseStrategy();

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var premiumGoodEntity = shopGood as PremiumGoodEntity;
            if (premiumGoodEntity == null)
            {
                Log.Logger.ErrorFormat("ShopGood {0} is not PremiumGood", shopGood);
                return false;
            }

            // Expiry is tested before the lock, so an expired good that is also locked shows the
            // expired dialog.
            if (premiumGoodEntity.PurchaseExpired())
            {
                var shopGoodPurchaseDialog = Main.Instance.GuiManager.ShowDialog<PremiumInfoDialog>();
                shopGoodPurchaseDialog.DisableBottomButton("LID.CommanderPath.EventComplete");
            }
            else if (premiumGoodEntity.LockedForSale())
            {
                var dialog = Main.Instance.GuiManager.ShowDialog<PremiumInfoDialog>();
                dialog.Init(premiumGoodEntity.GetPremiumId());
                CommanderPathShopGoodPurchaseContent.Decorate(dialog);
            }
            else
            {
                var premiumShopDialog = Main.Instance.GuiManager.ShowDialog<PremiumShopDialog>();
                premiumShopDialog.Init(premiumGoodEntity);
            }

            // False in every branch, including the one that opens the shop dialog.
            return false;
        }
    }
}
