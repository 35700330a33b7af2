/*
 * Strategy that tries to purchase a shop good through a purchase action and returns whether it
 * did.
 */
namespace Sh
{
    public interface IPurchaseStrategy
    {
        bool TryPerformPurchase(IShopGoodEntity shopGood, IPurchaseAction purchase);
    }
}
