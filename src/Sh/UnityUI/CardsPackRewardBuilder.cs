/*
 * Builds a card-pack slot that can absorb other card-pack builders, showing the range of cards
 * across every pack it holds.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Rewards.Helpers;
using UnityEngine;
using Reward = Sh.Settings.Reward;

namespace Sh.UnityUI
{
	public class CardsPackRewardBuilder : IRewardSlotBuilder, IRewardShortDescription
	{
		private readonly List<Reward> _rewards;

		public CardsPackRewardBuilder(Reward reward)
		{
			_rewards = new List<Reward> { reward };
		}

		public Rarity GetRarity()
		{
			return Rarity.COMMON;
		}

		public Reward.Types.Type GetRewardType()
		{
			return Reward.Types.Type.CARD_PACK_REWARD;
		}

		public bool TryMerge(IRewardSlotBuilder builder)
		{
			if (!(builder is CardsPackRewardBuilder cardsPackRewardBuilder))
			{
				return false;
			}
			// Merging moves the other builder's rewards into this list, so a single slot covers
			// all merged packs.
			_rewards.AddRange(cardsPackRewardBuilder._rewards);
			return true;
		}

		public void Build(BaseRewardSlot slot)
		{
			if (slot is CardsPackRewardSlot cardsPackRewardSlot)
			{
				// The minimum and maximum card counts are computed over every merged pack.
				IntRange minAndMaxCardsCountFromPacks = CardsPackRewardHelper.GetMinAndMaxCardsCountFromPacks(_rewards);
				cardsPackRewardSlot.Init(minAndMaxCardsCountFromPacks.Min, minAndMaxCardsCountFromPacks.Max);
			}
			else
			{
				// Any slot other than CardsPackRewardSlot is left as it is, and an error is
				// logged.
				Sh.Utils.Log.Logger.Error("CardsPackRewardBuilder.Build wrong slot");
			}
		}

		public IList<Reward> GetAllRewards()
		{
			return _rewards;
		}
	}
}
