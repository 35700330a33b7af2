/*
 * Stateless singleton that stands for a reward with nothing in it, returning a neutral value for
 * each query without logging.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UI.Helpers;

namespace Sh.Rewards.Helpers
{
    public class EmptyRewardHelper : IRewardHelper
    {
        /// <summary>
        /// The private constructor keeps this the only instance, so callers reach it through
        /// Instance.
        /// </summary>
        public static readonly EmptyRewardHelper Instance = new EmptyRewardHelper();

        private EmptyRewardHelper()
        {
        }

        public UnityUI.BaseDialog TryShowInfoDialog(Reward reward, ShowRewardDialogContext context)
        {
            return null;
        }

        public string GetName(Reward reward, bool full)
        {
            // The reward argument is ignored; every empty reward gets the same localized label.
            return Localization.Get("LID.RewardInfo.Empty");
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
            return 20000;
        }

        public bool ShouldBeRenderedInBigAdminMessage()
        {
            return false;
        }

        public SpriteWithScale GetSmallIcon(Reward reward)
        {
            return SpriteWithScale.Empty();
        }

        public List<IRewardSlotBuilder> CreateSlotBuilders(Reward reward)
        {
            // Each call creates a new list, but the list always holds the shared
            // EmptyRewardBuilder.Instance.
            return new List<IRewardSlotBuilder> { EmptyRewardBuilder.Instance };
        }

        public string GetOptionalLocalizationParameter(Reward reward)
        {
            return string.Empty;
        }
    }
}
