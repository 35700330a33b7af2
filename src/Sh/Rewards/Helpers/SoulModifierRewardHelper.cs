/*
 * Fills the reward-helper contract for soul modifier rewards with fixed results: no info dialog,
 * no chest entries, an empty name and icon, and the 20000 order fallback. Errors are logged for
 * the name, icon and order. Only CreateSlotBuilders produces something.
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
	public class SoulModifierRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			Logger.Error("SoulModifierRewardManager.GetName not implemented");
			return string.Empty;
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		/// <summary>
		/// Adds nothing to outList and, unlike the name, order and icon members, logs nothing.
		/// </summary>
		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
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
			// The builder comes from a factory that takes no reward, so every soul modifier reward
			// gets the same slot whatever its data.
			return new List<IRewardSlotBuilder> { ResourceMultiplierRewardBuilder.CreateOfferSoulModifier() };
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
