using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Settings;

namespace Sh.ServerInteraction
{
	/// <summary>
	/// Rewards the server rolled for a bought random-reward or reward-list good: they are given
	/// here, and the purchase views waiting for them are told.
	/// </summary>
	public static class RandomRewardCommand
	{
		public static event Action<ReadOnlyCollection<Reward>> OnRandomRewardGoodResponse;
		public static event Action<ReadOnlyCollection<Reward>> OnRewardListResponse;

		public static void ProcessRandomReward(BaseResponse data)
		{
			var response = data.GetExtension(RandomRewardGoodResponse.Cmd);
			var rewards = response.RewardsList.Count > 0 || response.Reward == null
				? response.RewardsList
				: new List<Reward> { response.Reward }.AsReadOnly();
			Give(rewards);
			if (OnRandomRewardGoodResponse != null)
			{
				OnRandomRewardGoodResponse(rewards);
			}
		}

		public static void ProcessRewardList(BaseResponse data)
		{
			var rewards = data.GetExtension(RewardsListGoodResponse.Cmd).RewardsList;
			Give(rewards);
			if (OnRewardListResponse != null)
			{
				OnRewardListResponse(rewards);
			}
		}

		private static void Give(IList<Reward> rewards)
		{
			if (Game.IsOurNormalLocation())
			{
				RewardsManager.GiveWithoutCheck(rewards);
			}
		}
	}
}
