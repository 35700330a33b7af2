/*
 * Factory for purchase strategies. It picks one strategy from a ShopGood and also has direct
 * creators for the simple, room, auto-clicker, relative resource, premium and animal strategies.
 */
using Sh.Settings;

namespace Sh
{
    public interface IPurchaseStrategyFactory
    {
        IPurchaseStrategy CreatePurchaseStrategy(ShopGood shopGood);

        IPurchaseStrategy CreateSimpleStrategy();

        IPurchaseStrategy CreateRoomStrategy();

        IPurchaseStrategy CreateAutoClickerStrategy();

        IPurchaseStrategy CreateRelativeResourceStrategy();

        IPurchaseStrategy CreatePremiumStrategy();

        IPurchaseStrategy CreateAnimalStrategy();
    }
}
