/*
 * Reports wish outcomes for a unit and adds new wishes from the server to the session. A success
 * carries the server time read at the moment of sending. A failure carries the start time supplied
 * by the caller.
 */
namespace Sh.ServerInteraction {
	public static class WishCommands {
		public static void SendSuccess(int unitId) {
			GameRequest gameRequest =
				new ExtendedGameRequest<WishSuccessRequest>(BaseRequest.Types.Type.WISH_SUCCESS, WishSuccessRequest.Cmd,
				                                            new WishSuccessRequest(GameTime.ServerTime, unitId));
			ServerConnector.Instance.Send(gameRequest);
		}

		public static void SendFail(int unitId, int startTime) {
			GameRequest gameRequest =
				new ExtendedGameRequest<WishFailRequest>(BaseRequest.Types.Type.WISH_FAIL, WishFailRequest.Cmd,
				                                         new WishFailRequest(unitId, startTime));
			ServerConnector.Instance.Send(gameRequest);
		}


		public static void ProcessNewWishes(BaseResponse response) {
			var newWishesResponse = response.GetExtension(NewWishesResponse.Cmd);
			Main.Instance.Session.Wishes.AddWishes(newWishesResponse.WishEntriesList);
		}
	}
}
