using Sh.Settings;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Buys a chest of the shop for the given price.
    /// </summary>
    public static class BuyChestCommand
    {
        public static void Send(ShopGood shopGood, Resources price)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<BuyChestRequest>(BaseRequest.Types.Type.BUY_CHEST,
                BuyChestRequest.Cmd, new BuyChestRequest(shopGood.Id, price)));
        }
    }
}
