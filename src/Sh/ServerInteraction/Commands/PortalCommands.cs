/*
 * Builds portal requests and hands each portal reply, taken from its BaseResponse extension, to
 * the Portal of the session's travel map. The replies are the portal state, the first winners of a
 * level and the farmers top. Requests with nothing to send go out as an EmptyGameRequest that
 * carries only a type.
 */
namespace Sh.ServerInteraction
{
	/// <summary>
	/// Portal requests, and the portal responses handed to the travel map's portal.
	/// </summary>
	public static class PortalCommands
	{
		public static void ProcessPortalState(BaseResponse data)
		{
			var response = data.GetExtension(PortalResponse.Cmd);
			Main.Instance.Session.TravelMap.Portal.InitWithResponse(response);
		}

		public static void ProcessPortalLevelWins(BaseResponse data)
		{
			var response = data.GetExtension(FirstPortalLevelWinsResponse.Cmd);
			Main.Instance.Session.TravelMap.Portal.OnLevelWinnersResponse(response);
		}

		public static void ProcessRatingTop(BaseResponse data)
		{
			var response = data.GetExtension(PortalFarmersTopResponse.Cmd);
			Main.Instance.Session.TravelMap.Portal.OnRatingTopResponse(response);
		}

		public static void SendGetPortalState()
		{
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_PORTAL));
		}

		public static void SendGetPortalLevelWins(int level)
		{
			// The level is the request's only field.
			var request = new ExtendedGameRequest<PortalLevelRequest>(BaseRequest.Types.Type.GET_FIRST_PORTAL_LEVEL_WINS,
				PortalLevelRequest.Cmd, new PortalLevelRequest(level));
			ServerConnector.Instance.Send(request);
		}

		public static void SendGetRatingTop()
		{
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.GET_PORTAL_FARMERS_TOP));
		}

		public static void SendBuyShopGood(int shopGoodId)
		{
			// Only the good id is sent, with no shop id, unlike the global shop and festival
			// purchases.
			var request = new ExtendedGameRequest<BuyShopGoodRequest>(BaseRequest.Types.Type.BUY_PORTAL_SHOP_GOOD,
				BuyShopGoodRequest.Cmd, new BuyShopGoodRequest(shopGoodId));
			ServerConnector.Instance.Send(request);
		}
	}
}
