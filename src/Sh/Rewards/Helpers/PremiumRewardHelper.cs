/*
 * Implements IRewardHelper for premium rewards, whose PremiumReward extension holds a premium id
 * and a duration in seconds. The context decides the dialog: commander path and global progress
 * rewards get a PremiumInfoDialog with their own decoration, and anything else gets a
 * PremiumRewardDialog that also receives the duration. DateUtils.GetDaysFromSeconds turns the
 * duration into days for both the name and the localization parameter.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.UI.Helpers;
	using Sh.Utils.Log;
	using UnityUI;
	using UnityUI.Dialogs.Premium;
	using UnityUI.GuiSystem;

	public class PremiumRewardHelper : IRewardHelper
	{
		/// <summary>
		/// The commander path flag is checked before global progress, so a context that matches
		/// both gets only the commander path decoration.
		/// </summary>
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			PremiumReward premReward = reward.GetExtension<PremiumReward>(PremiumReward.Ext);
			if (context.IsCommanderPathReward)
			{
				PremiumInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<PremiumInfoDialog>();
				dialog.Init(premReward.PremiumId);
				CommanderPathItemPurchaseContent.Decorate(dialog, context.CommanderPathNode);
				return dialog;
			}

			if (context.IsGlobalProgressReward())
			{
				PremiumInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<PremiumInfoDialog>();
				dialog.Init(premReward.PremiumId);
				context.DecorateGlobalProgressReward(dialog);
				return dialog;
			}

			PremiumRewardDialog premiumDialog = Main.Instance.GuiManager.ShowDialog<PremiumRewardDialog>();
			premiumDialog.Init(premReward.PremiumId, premReward.Duration);
			return premiumDialog;
		}

		public string GetName(Reward reward, bool full)
		{
			if (full)
			{
				PremiumReward premReward = reward.GetExtension<PremiumReward>(PremiumReward.Ext);
				return GetPremiumDaysLocalization(premReward.Duration);
			}

			return Localization.Get("LID.Merchant.PremiumName");
		}

		/// <summary>
		/// Tries a day-specific key first. For example, if GetDaysFromSeconds yields 7, it looks up
		/// "LID.Reward.PremiumDays.7". If no such key exists, it falls back to the generic days
		/// string with 7 passed as its argument.
		/// </summary>
		public static string GetPremiumDaysLocalization(int seconds)
		{
			int days = DateUtils.GetDaysFromSeconds(seconds);
			string idDays = string.Format("{0}.{1}", "LID.Reward.PremiumDays", days);
			if (Localization.HasLocalization(idDays))
			{
				return Localization.Get(idDays);
			}

			return Localization.Get("LID.Reward.PremiumDays.Days", days);
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			outList.Add(new PremiumChestReward(reward));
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
			// Unlike most helpers, premium has a real small icon, taken from the small reward icon
			// storage at a scale of 0.95.
			return SpriteWithScale.ForCustomScale(Main.Instance.SpriteStorages.SmallRewardIcons.GetSprite("lvlPrem"), 0.95f);
		}

		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			return new List<IRewardSlotBuilder>()
			{
				new PremiumRewardSlotBuilder(reward)
			};
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			PremiumReward premReward = reward.GetExtension<PremiumReward>(PremiumReward.Ext);
			// Returns the day count as plain digits, the same number that
			// GetPremiumDaysLocalization formats.
			return DateUtils.GetDaysFromSeconds(premReward.Duration).ToString();
		}
	}
}
