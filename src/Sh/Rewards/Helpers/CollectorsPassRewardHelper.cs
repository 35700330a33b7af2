/*
 * Answers the reward helper queries for collector's pass rewards with fixed results that ignore
 * the reward's contents. The results are a constant localized name, no resources, no chest
 * entries, an empty small icon and no slot builders. The info dialog, clan order, icon and slot
 * builder requests also write an error to the log.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UI.Helpers;
using Sh.Utils.Log;

namespace Sh.Rewards.Helpers
{
    public class CollectorsPassRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            Logger.Error("CollectorsPassRewardHelper.TryShowInfoDialog not implemented");
            // Returns null, so callers have no dialog to show or decorate.
            return null;
        }

        public string GetName(Reward reward, bool full)
        {
            return Localization.Get("LID.CollectionsDialog.Shop.CollectorsPass.Name");
        }

        public bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests)
        {
            return false;
        }

        public void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList)
        {
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            Logger.Error("CollectorsPassRewardHelper.GetClanResourceRewardsOrder not implemented");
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
            Logger.Error("CollectorsPassRewardHelper.CreateSlotBuilders not implemented");
            // Returns a new empty list rather than null, so callers that iterate the builders
            // simply get no slots.
            return new List<IRewardSlotBuilder>();
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            return string.Empty;
        }
    }
}
