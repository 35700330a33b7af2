/*
 * Base purchase flow: the resource check, given the good's TryPurchase as its callback, decides.
 * On success the given action is performed and the good's shop is told the purchase completed.
 */
namespace Sh
{
    public class NormalPurchaseStrategy : IPurchaseStrategy
    {
        public static readonly NormalPurchaseStrategy Instance = new NormalPurchaseStrategy();

        private static bool CanPerformPurchase(IShopGoodEntity shopGood)
        {
            return shopGood.CheckForHasEnoughResourcesAndShowDialog(shopGood.TryPurchase);
        }

        /// <summary>
        /// Virtual so a subclass can run its own guards first, as AnimalPurchaseStrategy does, and
        /// then call this.
        /// </summary>
        public virtual bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            if (!CanPerformPurchase(shopGood))
            {
                return false;
            }

            purchase.Perform();
            shopGood.GetShop().PurchaseCompleted(shopGood);
            return true;
        }
    }
}
