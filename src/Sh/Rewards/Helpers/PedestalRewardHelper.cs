/*
 * Implements IRewardHelper for pedestal rewards, with placeholder behaviour in every member. No
 * dialog, chest entry or slot builder is produced. The name, icon, slot builders and clan ordering
 * log errors and return empty values or 20000.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.UI.Helpers;
	using Sh.UnityUI;
	using Sh.Utils.Log;

	public class PedestalRewardHelper : IRewardHelper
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
			Logger.Error("PedestalRewardHelper.GetName not implemented");
			return string.Empty;
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		/// <summary>
		/// Adds nothing to the list.
		/// </summary>
		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
		}

		public int GetClanResourceRewardsOrder(Reward reward)
		{
			Logger.ErrorFormat("PedestalRewardHelper.GetClanResourceRewardsOrder unexpected reward type {0}", reward.Type);
			return 20000;
		}

		public bool ShouldBeRenderedInBigAdminMessage()
		{
			return false;
		}

		public SpriteWithScale GetSmallIcon(Reward reward)
		{
			Logger.Error("PedestalRewardHelper.GetSmallIcon not implemented");
			return SpriteWithScale.Empty();
		}

		/// <summary>
		/// Logs an error and returns an empty list, so no reward slot is built for pedestals.
		/// </summary>
		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			Logger.Error("PedestalRewardHelper.CreateSlotBuilders not implemented");
			return new List<IRewardSlotBuilder>();
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
