/*
 * Gives daily quest point rewards a slot builder and neutral answers for every other reward helper
 * query. Those answers are no dialog, an empty name and parameter, no resources, no chest entries,
 * a fallback clan order of 20000 and an empty icon. The dialog, name, chest list, clan order and
 * icon requests each log an error as they return.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UI.Helpers;
using Sh.Utils.Log;

namespace Sh.Rewards.Helpers
{
    public class DailyQuestPointsRewardHelper : IRewardHelper
    {
        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            Logger.Error("DailyQuestPointsRewardHelper.GetSmallIcon not implemented");
            return null;
        }

        public string GetName(Reward reward, bool full)
        {
            Logger.Error("DailyQuestPointsRewardHelper.GetName not implemented");
            return string.Empty;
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
            Logger.Error("DailyQuestPointsRewardHelper.AddChestRewardsToList not implemented");
        }

        public int GetClanResourceRewardsOrder(Reward reward)
        {
            Logger.Error("DailyQuestPointsRewardHelper.GetClanResourceRewardsOrder not implemented");
            return 20000;
        }

        public bool ShouldBeRenderedInBigAdminMessage()
        {
            return false;
        }

        public SpriteWithScale GetSmallIcon(Reward reward)
        {
            Logger.Error("DailyQuestPointsRewardHelper.GetSmallIcon not implemented");
            return SpriteWithScale.Empty();
        }

        public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
        {
            // Building the DailyQuestPointsRewardBuilder is the only query here that uses the
            // reward it is given.
            return new List<IRewardSlotBuilder> { new DailyQuestPointsRewardBuilder(reward) };
        }
   }
}
