/*
 * Supplies the reward-helper behaviour for rewards carrying a RandomVisualReward extension. Only
 * the info dialog and the slot builder do real work, and the info dialog is chosen by the
 * extension's Type. The other members return fixed empty, false or 20000 values or add nothing,
 * and several of them log an error first.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Gemstones.ItemInfo;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System.Collections.Generic;

namespace Sh.Rewards.Helpers
{
	public class RandomVisualRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			RandomVisualReward randomVisualReward = reward.GetExtension<RandomVisualReward>(RandomVisualReward.Ext);

			// The extension is read without a null check, so the reward must carry
			// RandomVisualReward. Equipment dialogs get the rarity plus the custom description,
			// while gemstone dialogs get the rarity only.
			switch (randomVisualReward.Type)
			{
				case RandomVisualReward.Types.Type.EQUIPMENT_VISUAL_REWARD:
					var equipmentDialog = Main.Instance.GuiManager.ShowDialog<RandomEquipmentRewardInfoDialog>();
					equipmentDialog.Init(randomVisualReward.Rarity, randomVisualReward.CustomDescription);
					return equipmentDialog;
				case RandomVisualReward.Types.Type.GEMSTONE_VISUAL_REWARD:
					var gemstoneDialog = Main.Instance.GuiManager.ShowDialog<GenericGemstoneInfoDialog>();
					gemstoneDialog.Init(randomVisualReward.Rarity);
					return gemstoneDialog;
			}

			// Any other Type falls out of the switch, is logged, and gets null, so callers must
			// cope with no dialog.
			Logger.Error("RandomVisualRewardHelper.TryShowInfoDialog default switch");
			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			Logger.Error("RandomVisualRewardHelper.GetName not implemented");
			return string.Empty;
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			// Adds nothing to outList and only logs the reward type.
			Logger.ErrorFormat("Unexpected reward type for chest {0}", reward.Type);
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
			Logger.Error("RewardHelper.GetSprite not implemented");
			return SpriteWithScale.Empty();
		}

		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			// Every reward gets one slot builder wrapping the whole reward, whatever its Type.
			return new List<IRewardSlotBuilder> { new RandomRewardSlotBuilder(reward) };
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
