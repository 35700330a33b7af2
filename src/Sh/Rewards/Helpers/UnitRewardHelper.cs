/*
 * Covers rewards with a UnitReward extension, mostly with fixed results: no info dialog, no
 * resources, and the logged 20000 order fallback. The name, a unit chest entry and a
 * UnitRewardBuilder slot are the members that produce content.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using System.Collections.Generic;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Rewards.Helpers
{
	public class UnitRewardHelper : IRewardHelper
	{
		public BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
		{
			return null;
		}

		public string GetName(Reward reward, bool full)
		{
			// Only the full form reads the extension, formatting the unit's name into the
			// RewardInfo.Unit text. The short form is the same new-unit string for every unit.
			if(full)
			{
				UnitReward extensionNewUnit = reward.GetExtension<UnitReward>(UnitReward.Ext);
				return Localization.Get("LID.RewardInfo.Unit", extensionNewUnit.Unit.Name);
			}
			return Localization.Get("LID.Reward.NewUnit");
		}

		public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
		{
			return false;
		}

		public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
		{
			// The chest entry is created without passing the reward.
			outList.Add(new UnitChestReward());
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
			return new List<IRewardSlotBuilder>{ new UnitRewardBuilder(reward) };
		}

		public string GetOptionalLocalizationParameter(Reward reward)
		{
			return string.Empty;
		}
	}
}
