/*
 * Builds global shop requests and applies shop states from replies to the matching global shop of
 * the session. A single-state reply and an all-shops reply both go through SetState. SetState
 * drops null states, and also drops states for shops the session's ShopManager does not return.
 */
using System;
using Sh.Data;

namespace Sh.ServerInteraction
{
	/// <summary>
	/// Global shop requests, and the shop states handed to the session's global shops.
	/// </summary>
	public static class GlobalShopCommands
	{
		public static void ProcessShopState(BaseResponse data)
		{
			var response = data.GetExtension(GlobalShopStateResponse.Cmd);
			SetState(response.ShopState);
		}

		public static void ProcessAllAvailableShopStates(BaseResponse data)
		{
			var response = data.GetExtension(AllAvailableGlobalShopsResponse.Cmd);
			foreach (var state in response.ShopStatesList)
			{
				SetState(state);
			}
		}

		private static void SetState(GlobalShopState state)
		{
			if (state == null)
			{
				return;
			}
			// The shop id is first resolved to its shop data through DataHelper, and the
			// ShopManager is then asked for the shop built from that data.
			var shop = Main.Instance.Session.ShopManager.GetGlobalShop(DataHelper.GlobalShop.GetShop(state.ShopId), false);
			if (shop != null)
			{
				shop.SetServerState(state);
			}
		}

		public static void SendGetShopState(int shopId, Action<BaseResponse> onResult)
		{
			var request = new ExtendedGameRequest<GetGlobalShopStateRequest>(BaseRequest.Types.Type.GET_GLOBAL_SHOP_STATE,
				GetGlobalShopStateRequest.Cmd, new GetGlobalShopStateRequest(shopId));
			if (onResult != null)
			{
				// The error handler is empty, so a failed request reaches no caller code; only a
				// reply reaches onResult.
				request.SetAnyResponseCompleteDelegate(onResult, error => { });
			}
			ServerConnector.Instance.Send(request);
		}

		public static void SendBuyShopGood(int shopId, int shopGoodId)
		{
			var request = new ExtendedGameRequest<BuyGlobalShopGoodRequest>(BaseRequest.Types.Type.BUY_GLOBAL_SHOP_GOOD,
				BuyGlobalShopGoodRequest.Cmd, new BuyGlobalShopGoodRequest(shopId, shopGoodId));
			ServerConnector.Instance.Send(request);
		}
	}
}
