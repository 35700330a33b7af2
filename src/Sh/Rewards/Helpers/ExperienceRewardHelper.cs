/*
 * Implements IRewardHelper for experience rewards with placeholder behaviour. There is no info
 * dialog, no chest entry and no slot builder, and error logs are written for the name, icon, slot
 * builders and clan ordering. Callers get null, empty strings, an empty sprite, an empty list or
 * 20000 rather than an exception.
 */
namespace Sh.Rewards.Helpers
{
	using System.Collections.Generic;
	using ServerInteraction;
	using Settings;
	using Sh.UI.Helpers;
	using Sh.UnityUI;
	using UnityEngine.UI;
	using Utils.Log;

	public class ExperienceRewardHelper : IRewardHelper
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
			Logger.Error("ExperienceRewardHelper.GetName not implemented");
			return string.Empty;
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		/// <summary>
		/// Adds nothing, so a chest listing leaves experience rewards out.
		/// </summary>
		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
		}

		public int GetClanResourceRewardsOrder(Reward reward)
		{
			Logger.ErrorFormat("ExperienceRewardHelper.GetClanResourceRewardsOrder unexpected reward type {0}", reward.Type);
			return 20000;
		}

		public bool ShouldBeRenderedInBigAdminMessage()
		{
			return false;
		}

		public SpriteWithScale GetSmallIcon(Reward reward)
		{
			Logger.Error("ExperienceRewardHelper.GetSprite not implemented");
			return SpriteWithScale.Empty();
		}

		public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
		{
			Logger.Error("ExperienceRewardHelper.CreateSlotBuilders not implemented");
			return new List<IRewardSlotBuilder>();
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
