/*
 * Displays a craft-piece reward in a slot and folds later rewards for the same piece into it by
 * adding their counts. The constructor reads the piece id and the count from the reward extension.
 * TryMerge grows the count and the reward list, and Build then gives the slot the looked-up piece
 * and the total count.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.UnityUI
{
	class CraftPieceRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		readonly List<Reward> _rewards;
		readonly CraftPieceReward _craftPieceReward;
		int _count;

		public CraftPieceRewardBuilder(Reward reward)
		{
			_rewards = new List<Reward> {reward};
			_craftPieceReward = reward.GetExtension(CraftPieceReward.Ext);
			_count = _craftPieceReward.Count;
		}

		public Rarity GetRarity()
		{
			return DataHelper.Craft.GetCraftPiece(_craftPieceReward.CraftPieceId).Rarity;
		}

		/// <summary>
		/// Only builders of this class with the same piece id merge. For example, counts of 3 and 2
		/// give 5, and both source rewards stay in the list.
		/// </summary>
		public bool TryMerge(IRewardSlotBuilder builder)
		{
			var craftPieceRewardBuilder = builder as CraftPieceRewardBuilder;
			if (craftPieceRewardBuilder == null || _craftPieceReward.CraftPieceId != craftPieceRewardBuilder._craftPieceReward.CraftPieceId)
			{
				return false;
			}
			_count += craftPieceRewardBuilder._count;
			_rewards.AddRange(builder.GetAllRewards());
			return true;
		}

		public void Build(BaseRewardSlot slot)
		{
			var craftPieceRewardSlot = slot as CraftPieceRewardSlot;
			if (craftPieceRewardSlot == null)
			{
				return;
			}

			CraftPiece piece = DataHelper.Craft.GetCraftPiece(_craftPieceReward.CraftPieceId);
			craftPieceRewardSlot.Init(piece, _count);
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.CRAFT_PIECE_REWARD;
		}
	}
}
