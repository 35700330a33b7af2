/*
 * Static helpers that build merchant requests and pass them to ServerConnector.Instance.Send, plus
 * a handler for merchant state responses. Only the state query and the real-purchase reservation
 * attach completion callbacks; the resummon and buy requests are sent with none.
 * ProcessMerchantState takes the same Action<BaseResponse> shape as SendGetMerchantState's
 * callback. It does nothing while Game.IsNotOurNormalLocation() holds; otherwise it reads the
 * MerchantStateResponse extension and refreshes the current location's merchant.
 */
using System;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
	public static class MerchantCommands
	{
		public static void SendGetMerchantState(Action<BaseResponse> onResult)
		{
			var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_MERCHANT_STATE);
			// Errors are only logged here; the caller's onResult runs for the successful response.
			request.SetAnyResponseCompleteDelegate(onResult, error => Logger.ErrorFormat("MerchantCommands.SendGetMerchantState error: {0}", error));
			ServerConnector.Instance.Send(request);
		}

		public static void SendResummonMerchant()
		{
			ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.RESUMMON_MERCHANT));
		}

		public static void SendReserveRealPurchaseGood(int shopGoodId, string sku, Action<BaseResponse> onSuccess, Action<string> onError)
		{
			var realPurchaseGoodRequest = new ExtendedGameRequest<ReserveRealPurchaseGoodRequest>(
					BaseRequest.Types.Type.RESERVE_REAL_PURCHASE_GOOD,
					ReserveRealPurchaseGoodRequest.Cmd,
					new ReserveRealPurchaseGoodRequest(shopGoodId, sku));

			realPurchaseGoodRequest.SetAnyResponseCompleteDelegate(onSuccess, onError);
			ServerConnector.Instance.Send(realPurchaseGoodRequest);
		}

		public static void SendBuyMerchantShopGood(int shopGoodId)
		{
			var buyMerchantGoodRequest = new ExtendedGameRequest<BuyMerchantGoodRequest>(
				BaseRequest.Types.Type.BUY_MERCHANT_GOOD,
				BuyMerchantGoodRequest.Cmd,
				new BuyMerchantGoodRequest(shopGoodId));

			ServerConnector.Instance.Send(buyMerchantGoodRequest);
		}

		public static void ProcessMerchantState(BaseResponse response)
		{
			if (Game.IsNotOurNormalLocation())
			{
				return;
			}

			MerchantStateResponse merchantResponse = response.GetExtension(MerchantStateResponse.Cmd);
			Game.Instance.Location.Merchant.RefreshState(merchantResponse.Merchant);
		}
	}
}
