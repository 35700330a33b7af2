namespace Sh.ServerInteraction
{
    /// <summary>
    /// Auto clickers: bought from the shop for some working time, or cancelled.
    /// </summary>
    public static class AutoClickerCommands
    {
        public static void SendBuy(int shopGoodId, int workingSeconds)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<BuyAutoClickerRequest>(BaseRequest.Types.Type.BUY_AUTO_CLICKER,
                BuyAutoClickerRequest.Cmd, new BuyAutoClickerRequest(shopGoodId, workingSeconds)));
        }

        public static void SendCanceled(int autoClickerId)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<CancelAutoClickerRequest>(BaseRequest.Types.Type.CANCEL_AUTO_CLICKER,
                CancelAutoClickerRequest.Cmd, new CancelAutoClickerRequest(autoClickerId)));
        }
    }
}
