using Sh.Clans.ClanResource;
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.ClanWars.ClanRewards
{
    /// <summary>
    /// One clan reward in the rewards carousel: the reward, its owner once it is distributed,
    /// and where it stands in the chest-opening animation chain.
    /// </summary>
    public class ClanRewardDialogCarouselItemInfo
    {
        public ClanRewardDialogCarouselItemInfo(ClanResourceRewardElement rewardElement, int animationIndex = 0)
        {
            RewardElement = rewardElement;
            AnimationIndex = animationIndex;
            ShouldShowOwnerPanel = true;
        }

        public ClanResourceRewardElement RewardElement { get; private set; }

        /// <summary>
        /// The item's place in the opening animation chain.
        /// </summary>
        public int AnimationIndex { get; private set; }

        /// <summary>
        /// Set once the item's chest has begun to open, so a reused cell shows it opened.
        /// </summary>
        public bool AnimationStarted { get; set; }

        public bool ShouldShowOwnerPanel { get; set; }

        public Sh.Settings.Reward GetReward()
        {
            return RewardElement.GetReward();
        }

        public bool HasOwner()
        {
            return RewardElement.HasOwner();
        }

        public Character GetOwner()
        {
            return RewardElement.GetOwner();
        }
    }
}
