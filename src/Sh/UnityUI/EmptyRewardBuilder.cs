/*
 * Acts as one shared builder for a missing reward: it reports no reward type, common rarity and an
 * empty reward list, and it never merges.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils.Log;


namespace Sh.UnityUI
{
	public class EmptyRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		static EmptyRewardBuilder _instance;

		EmptyRewardBuilder()
		{
		}

		/// <summary>
		/// The instance is created on first access and reused after that.
		/// </summary>
		public static EmptyRewardBuilder Instance { get { return _instance ?? (_instance = new EmptyRewardBuilder()); } }

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			return false;
		}

		/// <summary>
		/// This method only logs an error and does not fill the slot.
		/// </summary>
		public void Build(BaseRewardSlot slot)
		{
			Logger.Error("EmptyRewardBuilder.Build should not be called");
		}

		public IList<Reward> GetAllRewards()
		{
			return new List<Reward>();
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.NO_REWARD;
		}
	}
}
