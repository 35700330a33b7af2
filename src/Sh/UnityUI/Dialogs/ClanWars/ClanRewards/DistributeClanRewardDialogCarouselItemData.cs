/*
 * Holds one carousel row for the distribute dialog: either a clan member paired with the reward
 * element, or a divider row. The private constructor leaves both fields null for a divider, so
 * IsDivider tests only the member. The place is unset at creation and is assigned by the dialog
 * after sorting.
 */
using Sh.ServerInteraction;
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	public class DistributeClanRewardDialogCarouselItemData
	{
		readonly PretenderForClanReward _character;
		readonly ClanResourceRewardElement _rewardElement;
		int _place;

		DistributeClanRewardDialogCarouselItemData(PretenderForClanReward character, ClanResourceRewardElement rewardElement)
		{
			_character = character;
			_rewardElement = rewardElement;
		}

		public static DistributeClanRewardDialogCarouselItemData CreateForCharacter(PretenderForClanReward character, ClanResourceRewardElement rewardElement)
		{
			return new DistributeClanRewardDialogCarouselItemData(character, rewardElement);
		}

		public static DistributeClanRewardDialogCarouselItemData CreateDivider()
		{
			return new DistributeClanRewardDialogCarouselItemData(null, null);
		}

		public bool IsDivider()
		{
			return _character == null;
		}

		/// <summary>
		/// On a divider this logs an error and returns null instead of throwing.
		/// </summary>
		public PretenderForClanReward GetPretender()
		{
			if (IsDivider())
			{
				Logger.Error("DistributeClanRewardDialogCarouselItemData.GetCharacter on divider");
				return null;
			}
			return _character;
		}

		public void SetPretenderPlace(int place)
		{
			_place = place;
		}

		public int GetPretenderPlace()
		{
			return _place;
		}

		public ClanResourceRewardElement GetReward()
		{
			return _rewardElement;
		}
	}
}
