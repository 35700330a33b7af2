/*
 * Implements IRewardHelper for present rewards, looking each present up by id in
 * DataHelper.Presents. The static ShowInfoDialog does the work for TryShowInfoDialog and needs
 * only an id. It checks for a missing present before opening any dialog, and a
 * StoredPresentPresenter then fills the dialog. GetName makes the same null check and uses the
 * purchase presenter's localized name.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.UI.Helpers;
	using Sh.Utils.Log;
	using UnityUI;
	using UnityUI.GuiSystem;

	public class PresentRewardHelper : IRewardHelper
	{
		/// <summary>
		/// If the id is unknown, it logs an error and returns null before any dialog is shown.
		/// </summary>
		public static BaseDialog ShowInfoDialog(int presentId)
		{
			IPresentData present = DataHelper.Presents.GetPresent(presentId);
			if (present == null)
			{
				Logger.ErrorFormat("PresentRewardHelper.ShowInfoDialog: present == null ({0})", presentId);
				return null;
			}

			// The dialog is shown first and then filled by the presenter's
			// PrepareStoredDescription.
			StoredPresentDescriptionDialog dialog = Main.Instance.GuiManager.ShowDialog<StoredPresentDescriptionDialog>();
			StoredPresentPresenter presenter = new StoredPresentPresenter(present);
			presenter.PrepareStoredDescription(dialog);
			return dialog;
		}

		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			PresentReward rewardPresent = reward.GetExtension<PresentReward>(PresentReward.Ext);
			return ShowInfoDialog(rewardPresent.PresentId);
		}

		public string GetName(Reward reward, bool full)
		{
			PresentReward rewardPresent = reward.GetExtension<PresentReward>(PresentReward.Ext);
			// A missing present logs an error with its id and yields an empty name instead of a
			// failed lookup.
			IPresentData present = DataHelper.Presents.GetPresent(rewardPresent.PresentId);
			if (present == null)
			{
				Logger.ErrorFormat("PresentRewardHelper.GetName: present == null ({0})", rewardPresent.PresentId);
				return string.Empty;
			}

			// The name comes from PresentsPurchasePresenter, so presents are named as they are in
			// the purchase view.
			return PresentsPurchasePresenter.GetLocalizedName(present);
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			Logger.Error("Implement me!");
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
			Logger.Error("Implement me!");
			return default(SpriteWithScale);
		}

		/// <summary>
		/// Wraps the reward in a single PresentRewardSlotBuilder.
		/// </summary>
		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			return new List<IRewardSlotBuilder>()
			{
				new PresentRewardSlotBuilder(reward)
			};
		}
	}
}
