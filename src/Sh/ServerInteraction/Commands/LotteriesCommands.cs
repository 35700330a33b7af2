using System;
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.ServerInteraction.Commands
{
	/// <summary>
	/// Lottery requests, and the lottery state responses handed to the session's lotteries.
	/// </summary>
	public static class LotteriesCommands
	{
		public static void ProcessLotteryState(BaseResponse data)
		{
			var response = data.GetExtension(LotteryStateResponse.Cmd);
			if (!Main.Instance.Session.Lotteries.HasLottery(response.LotteryId))
			{
				Utils.Log.Logger.Warning("LotteriesCommands.ProcessLotteryState unknown lottery " + response.LotteryId);
				return;
			}
			Main.Instance.Session.Lotteries.HandleLotteryState(response);
		}

		public static void GetLotteryState(int lotteryId)
		{
			var request = new ExtendedGameRequest<GetLotteryStateRequest>(BaseRequest.Types.Type.GET_LOTTERY_STATE,
				GetLotteryStateRequest.Cmd, new GetLotteryStateRequest(lotteryId));
			ServerConnector.Instance.Send(request);
		}

		/// <summary>
		/// A spin paid with diamonds or with another resource. onResult gets the spin's result, or
		/// null when the server answered otherwise or could not be reached.
		/// </summary>
		public static void SendSpinLotteryForResource(int lotteryId, int price, ResourceType resourceType, Action<SpinLotteryRewardResponse> onResult)
		{
			var spin = resourceType == ResourceType.DIAMOND
				? new SpinLotteryRequest(lotteryId, null, price)
				: new SpinLotteryRequest(lotteryId, new Resources(new List<Resources.Types.ResourceValue> { new Resources.Types.ResourceValue(resourceType, price) }), null);
			var request = new ExtendedGameRequest<SpinLotteryRequest>(BaseRequest.Types.Type.SPIN_LOTTERY, SpinLotteryRequest.Cmd, spin);
			request.SetCustomCompleteDelegate(SpinLotteryRewardResponse.Cmd, onResult, error => onResult(null), response => onResult(null));
			ServerConnector.Instance.Send(request);
		}

		public static void ApplyPrize(int lotteryId)
		{
			var request = new ExtendedGameRequest<ApplyLotteryRewardRequest>(BaseRequest.Types.Type.APPLY_LOTTERY_REWARD,
				ApplyLotteryRewardRequest.Cmd, new ApplyLotteryRewardRequest(lotteryId));
			ServerConnector.Instance.Send(request);
		}
	}
}
