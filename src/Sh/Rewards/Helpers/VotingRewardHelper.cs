/*
 * Supplies reward-helper behaviour for voting rewards. The info dialog, name and icon come from
 * fixed voting content rather than from the reward's data. The chest entry and slot builder wrap
 * the reward itself.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System.Collections.Generic;

namespace Sh.Rewards.Helpers
{
	public class VotingRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			// The VotingRewardsInfoProvider takes no reward, so the dialog content does not depend
			// on which voting reward was passed.
			RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
			dialog.Init(new VotingRewardsInfoProvider());

			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			return Localization.Get("LID.RewardInfo.Voting");
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			outList.Add(new VotingChestReward(reward));
		}

		public int GetClanResourceRewardsOrder(Reward reward)
		{
			Logger.ErrorFormat("ClanResourceRewardElement.CalculateRarity unexpected reward type {0}", reward.Type);
			return 20000;
		}

		public bool ShouldBeRenderedInBigAdminMessage()
		{
			return false;
		}

		public SpriteWithScale GetSmallIcon(Reward reward)
		{
			// Unlike most helpers here, this one gives a real small icon: the dedicated voting
			// sprite at default scale.
			return SpriteWithScale.ForDefaultScale(Main.Instance.SpriteStorages.VotingIconSprite);
		}

		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			return new List<IRewardSlotBuilder> { new VotingRewardSlotBuilder(reward) };
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
