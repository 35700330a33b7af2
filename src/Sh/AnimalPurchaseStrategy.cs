/*
 * Guards animal purchases before handing them to the normal check-and-perform flow. A good that is
 * not an AnimalGoodEntity is logged and refused. So is any attempt made while ShopManager reports
 * a diamond purchase in progress; in that case the transaction-in-progress message is shown.
 */
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class AnimalPurchaseStrategy : NormalPurchaseStrategy
    {
        public static readonly AnimalPurchaseStrategy Instance = new AnimalPurchaseStrategy();

        public override bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase)
        {
            var animalGoodEntity = shopGood as AnimalGoodEntity;
            if (animalGoodEntity == null)
            {
                Log.Logger.ErrorFormat("ShopGood {0} is not AnimalGood", shopGood);
                return false;
            }

            // This test comes after the type test, so a wrong-type good is logged instead of
            // showing the in-progress message.
            if (ShopManager.DiamondPurchaseInProgress)
            {
                MRGSWrapper.DisplayTransactionInProgressMessage();
                return false;
            }

            return base.TryPerformPurchase(shopGood, purchase);
        }
    }
}
