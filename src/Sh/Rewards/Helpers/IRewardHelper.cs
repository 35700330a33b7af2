/*
 * Per-reward helper: an info dialog attempt returning a dialog, names, a localization parameter, a
 * resource check that can look into chests, chest reward expansion into a caller-given list, clan
 * resource order, a big admin message flag, a small icon and slot builders.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UI.Helpers;
using Sh.UnityUI;

namespace Sh.Rewards.Helpers
{
    public interface IRewardHelper
    {
        BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context);
        string GetName(Reward reward, bool full);
        string GetOptionalLocalizationParameter(Reward reward);
        bool ContainsResources(Reward reward, ResourceType resourceType, bool parseChests);
        void AddChestRewardsToList(Reward reward, IList<BaseChestReward> outList);
        int GetClanResourceRewardsOrder(Reward reward);
        bool ShouldBeRenderedInBigAdminMessage();
        SpriteWithScale GetSmallIcon(Reward reward);
        List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward);
    }
}
