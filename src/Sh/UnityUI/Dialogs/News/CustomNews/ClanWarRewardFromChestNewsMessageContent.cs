/*
 * Draws a chest reward message: the sub-header, background lights that show only while the reward
 * is unclaimed, and the base reward layout. CreateRewards builds a single slot with a convex back
 * for the message's one reward. The slot turns semi-transparent once the reward is claimed and is
 * placed in the base class's container.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarRewardFromChestNewsMessageContent : RewardsNewsMessageContent<ClanWarRewardFromChestNewsMessage>
    {
        [SerializeField] private Text _subHeaderText;

        [SerializeField] private GameObject _lights;
        
        protected override void RefreshContent()
        {
            gameObject.SetActive(true);

            _subHeaderText.text = Message.LocalizedSubHeader;

            _lights.SetActive(!Message.RewardWasClaimed);
            
            // The sub-header and lights are set before the base refresh runs.
            base.RefreshContent();
        }

        protected override void CreateRewards()
        {
            var reward = RewardSlotGenerator.CreateReward(Message.Reward, Dialogs.Components.SlotVisualOptions.Default.SetBackResource(Dialogs.Components.SlotBackResource.Convex));

            if (Message.RewardWasClaimed)
            {
                reward.SetSemiTransparent();
            }

            reward.transform.SetParent(RewardsContainer, false);
        }
    }
}
