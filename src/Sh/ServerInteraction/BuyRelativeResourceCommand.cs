using Sh.Settings;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Buys a share (percentage) of a resource's storage, the given amount of it.
    /// </summary>
    public static class BuyRelativeResourceCommand
    {
        public static void Send(ShopGood shopGood, RelativeResourceGood.Types.Percentage percentage, int resourceCount)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<BuyRelativeResourceRequest>(BaseRequest.Types.Type.BUY_RELATIVE_RESOURCE,
                BuyRelativeResourceRequest.Cmd, new BuyRelativeResourceRequest(shopGood.Id, percentage, resourceCount)));
        }
    }
}
