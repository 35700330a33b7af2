/*
 * Runs festival-shop purchases in three stages. First comes a commander-path currency redirect.
 * Then the shared resource check runs with TryPurchase as its callback; TryPurchase reads the good
 * from _shopGoodToCheck, so that field must be set before the check. On success a
 * FestivalPurchaseAction is performed. Only goods without a real purchase are reported to the shop
 * and return true.
 */
using System.Linq;
using Sh.Checkers;
using Sh.Festivals;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh
{
    public class FestivalPurchaseStrategy : IPurchaseStrategy
    {
        private readonly FestivalShop _shop;
        /// <summary>
        /// Holds the good for the TryPurchase callback, which takes no parameter. It is overwritten
        /// each time a check passes the currency stage.
        /// </summary>
        private IShopGoodEntity _shopGoodToCheck;

        public FestivalPurchaseStrategy(FestivalShop shop)
        {
            _shop = shop;
        }

        private bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            var prices = shopGood.GetPrice();
            var currencyShop = _shop.CurrencyShopSettings;

            // The redirect needs settings, CommanderPathId above 0, a non-null price and a
            // shortfall in the shop's own resource type. Example: the price has 50 of
            // ShopResourceType and the player holds 30, so the currency shop dialog opens and
            // false is returned.
            if (currencyShop != null
                && currencyShop.CommanderPathId > 0
                && prices != null
                && prices.Any(r => r.Key == currencyShop.ShopResourceType 
                                   && !Game.Instance.Location.OurResources.HasEnoughResource(r.Key, r.Value)))
            {
                Main.Instance.GuiManager.ShowDialog<CurrencyShopDialog>().Init(currencyShop.CommanderPathId);
                return false;
            }

            // Assigned before the check because the check may invoke TryPurchase, which reads this
            // field.
            _shopGoodToCheck = shopGood;
            return shopGood.CheckForHasEnoughResourcesAndShowDialog(TryPurchase);
        }

        private void TryPurchase()
        {
            // TryPurchaseWithResult may return null when no dialog is produced; DecorateShopGood
            // ignores that case.
            var dialog = _shopGoodToCheck.TryPurchaseWithResult();
            DecorateShopGood(dialog);
        }

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            if (!CanPerformPurchase(shopGood))
            {
                return false;
            }

            var festivalPurchaseAction = new FestivalPurchaseAction(shopGood, purchase);
            festivalPurchaseAction.Perform();

            // Goods with a real purchase were sent through the wrapped action, so completion is
            // not reported here and false is returned.
            if (shopGood.GetRealPurchase() == null)
            {
                shopGood.GetShop().PurchaseCompleted(shopGood);
            }

            return shopGood.GetRealPurchase() == null;
        }

        /// <summary>
        /// For a good locked for sale, hides the dialog's purchase button and adds the
        /// commander-path content instead.
        /// </summary>
        private void DecorateShopGood(IPurchaseInfoDialog dialog)
        {
            if (dialog == null)
            {
                return;
            }

            if (_shopGoodToCheck.LockedForSale())
            {
                dialog.GetPurchaseButton().gameObject.SetActive(false);
                CommanderPathShopGoodPurchaseContent.Decorate(dialog);
            }
        }
    }
}
