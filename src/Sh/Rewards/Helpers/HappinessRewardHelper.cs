/*
 * Implements IRewardHelper for happiness rewards with minimal behaviour. The one real piece is a
 * slot builder for display. The info dialog is null, chest listing adds nothing, and the name,
 * icon and clan ordering log errors and return empty values or 20000.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.UI.Helpers;
	using Sh.UnityUI;
	using Utils.Log;

	public class HappinessRewardHelper : IRewardHelper
	{
		/// <summary>
		/// Returns null without reading the reward or the context.
		/// </summary>
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			Logger.Error("HappinessRewardManager.GetName not implemented");
			return string.Empty;
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
		}

		/// <summary>
		/// Logs the reward's Type on each call, and callers receive 20000.
		/// </summary>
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

		/// <summary>
		/// Unlike the experience and pedestal helpers, this returns a real builder, so happiness
		/// rewards still get a slot.
		/// </summary>
		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			return new List<IRewardSlotBuilder>()
			{
				new HappinesRewardBuilder(reward)
			};
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
