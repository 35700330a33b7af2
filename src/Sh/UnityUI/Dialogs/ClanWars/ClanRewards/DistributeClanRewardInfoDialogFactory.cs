using System.Linq;
using Sh.Clans.ClanResource;
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
	/// <summary>
	/// Shows the info dialog for one clan reward. Resources open the resources info dialog with the
	/// clan-distribution provider (its first resource value); any other reward opens the dialog
	/// its reward type normally uses. The result is null when that dialog cannot host the
	/// distribution content (or when no dialog was shown).
	/// </summary>
	public static class DistributeClanRewardInfoDialogFactory
	{
		public static IDistributeClanRewardInfoDialog ShowAndPrepareDialog(ClanResourceRewardElement rewardElement)
		{
			Reward reward = rewardElement.GetReward();
			if (reward.Type == Reward.Types.Type.RESOURCES_REWARD)
			{
				var values = reward.GetExtension(Sh.ServerInteraction.ResourcesReward.Ext).Resources.ValuesList;
				if (values.Count > 0)
				{
					RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
					dialog.Init(new DistributeClanResourcesInfoProvider(values.First()));
					return dialog;
				}
			}

			return RewardsHelper.ShowForReward(reward, ShowRewardDialogContext.CreateDefault()) as IDistributeClanRewardInfoDialog;
		}
	}
}
