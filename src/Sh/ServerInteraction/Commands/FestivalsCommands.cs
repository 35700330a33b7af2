/*
 * Pulls festival state and festival content-state replies out of their BaseResponse extensions and
 * passes them to the session's Festival object. It also builds festival requests and sends them
 * through ServerConnector. Each request pairs a request type with the matching Cmd extension and
 * payload. Only the reservation request carries callbacks, and they are set before it is sent.
 */
using System;
using Sh.Settings;

namespace Sh.ServerInteraction.Commands
{
	/// <summary>
	/// Festival requests, and the festival state responses handed to the session's festivals.
	/// </summary>
	public static class FestivalsCommands
	{
		public static void Process(BaseResponse data)
		{
			var response = data.GetExtension(FestivalStateResponse.Cmd);
			Main.Instance.Session.Festival.Init(response);
		}

		public static void ProcessContentState(BaseResponse data)
		{
			var response = data.GetExtension(FestivalContentStateByTypeResponse.Cmd);
			Main.Instance.Session.Festival.ProcessFestivalContentState(response);
		}

		public static void RequestContentState(int festivalId, FestivalContentType contentType)
		{
			// The type value, the Cmd extension and the payload all describe the content-state
			// request, so changing one means changing all three together.
			var request = new ExtendedGameRequest<GetFestivalContentStateByTypeRequest>(BaseRequest.Types.Type.GET_FESTIVAL_CONTENT_STATE_BY_TYPE,
				GetFestivalContentStateByTypeRequest.Cmd, new GetFestivalContentStateByTypeRequest(festivalId, contentType));
			ServerConnector.Instance.Send(request);
		}

		public static void SendBuyFestivalShopGood(int shopId, int shopGoodId)
		{
			var request = new ExtendedGameRequest<BuyFestivalGoodRequest>(BaseRequest.Types.Type.BUY_FESTIVAL_GOOD,
				BuyFestivalGoodRequest.Cmd, new BuyFestivalGoodRequest(shopId, shopGoodId));
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// Reserves a real-money good before the store purchase; the server answers STATUS when the
		/// purchase may go on.
		/// </summary>
		public static void SendReserveRealPurchaseGood(int shopGoodId, string sku, Action<BaseResponse> onAnyResponse, Action<string> onError)
		{
			var request = new ExtendedGameRequest<ReserveRealPurchaseGoodRequest>(BaseRequest.Types.Type.RESERVE_REAL_PURCHASE_GOOD,
				ReserveRealPurchaseGoodRequest.Cmd, new ReserveRealPurchaseGoodRequest(shopGoodId, sku));
			// Both callbacks are attached before Send, so the request already carries them when
			// ServerConnector takes it.
			request.SetAnyResponseCompleteDelegate(onAnyResponse, onError);
			ServerConnector.Instance.Send(request);
		}
	}
}
