/*
 * Handles auto-clicker goods by opening AutoClickerPurchaseInfoDialog, initialised with the good,
 * instead of buying anything here. The IPurchaseAction argument is not used, so any further step
 * is left to that dialog.
 */
using Sh.UnityUI.Dialogs;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class AutoClickerPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly AutoClickerPurchaseStrategy Instance = new AutoClickerPurchaseStrategy();

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var autoCickerGoodEntity = shopGood as AutoClickerGoodEntity;
            if (autoCickerGoodEntity == null)
            {
                Log.Logger.ErrorFormat("ShopGood {0} is not AutoClickerGood", shopGood);
                return false;
            }

            var anAutoClickerPurchaseInfoDialog = Main.Instance.GuiManager.ShowDialog<AutoClickerPurchaseInfoDialog>();
            anAutoClickerPurchaseInfoDialog.Init(autoCickerGoodEntity);
            // True here means the info dialog was opened, not that a purchase was performed.
            return true;
        }
    }
}
