/*
 * Routes chest purchases according to the chest's animal. A chest whose GetAnimal() returns null
 * goes through the strategy given to the constructor. A chest with an animal is passed to its own
 * TryProcessPurchaseWithSimpleStrategy and reported as handled.
 */
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class ChestPurchaseStrategy : IPurchaseStrategy
    {
        /// <summary>
        /// Fallback strategy supplied by the caller, used only for chests without an animal.
        /// </summary>
        private readonly IPurchaseStrategy _defaultPurchaseStrategy;

        public ChestPurchaseStrategy(IPurchaseStrategy strategy)
        {
            _defaultPurchaseStrategy = strategy;
        }

        public bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var chestGoodEntity = shopGood as ChestGoodEntity;
            if (chestGoodEntity == null)
            {
                Log.Logger.ErrorFormat("ShopGood {0} is not ChestGood", shopGood);
                return false;
            }

            if (chestGoodEntity.GetAnimal() == null)
            {
                return _defaultPurchaseStrategy.TryPerformPurchase(shopGood, purchase);
            }

            // The outcome of TryProcessPurchaseWithSimpleStrategy is not inspected; true is
            // returned after the call either way.
            chestGoodEntity.TryProcessPurchaseWithSimpleStrategy();
            return true;
        }
    }
}
