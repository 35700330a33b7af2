namespace Sh.ServerInteraction
{
    /// <summary>
    /// Gifts between friends: sending one to a friend of a social network, taking a received one;
    /// the gifts state and a newly delivered gift go to the session's gifts manager.
    /// </summary>
    public static class FriendsGiftsCommand
    {
        public static void SendGift(int targetGameId, AccountType accountType, string accountId)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<SendGiftRequest>(BaseRequest.Types.Type.SEND_GIFT,
                SendGiftRequest.Cmd, new SendGiftRequest(targetGameId, new AccountData(accountId, accountType, string.Empty))));
        }

        public static void TakeGift(int donorGameId)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<TakeGiftRequest>(BaseRequest.Types.Type.TAKE_GIFT,
                TakeGiftRequest.Cmd, new TakeGiftRequest(donorGameId)));
        }

        public static void ProcessGiftsState(BaseResponse response)
        {
            GiftsStateResponse state = response.GetExtension(GiftsStateResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.GiftsManager.Init(state);
            }
        }

        public static void ProcessNewGift(BaseResponse response)
        {
            NewGiftWasDeliveredResponse gift = response.GetExtension(NewGiftWasDeliveredResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.GiftsManager.ReceivedGift(gift);
            }
        }
    }
}
