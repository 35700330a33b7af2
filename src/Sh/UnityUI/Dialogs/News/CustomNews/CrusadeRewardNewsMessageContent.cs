/*
 * Draws a crusade reward message: a fixed chest icon set once in Awake, and either the claim
 * button or the claimed label depending on the message's claim state.
 */
using System.Linq;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class CrusadeRewardNewsMessageContent : CustomNewsMessageContent<CrusadeRewardsNewsMessage>
    {
        [SerializeField] private Text _headerText;
        [SerializeField] private Text _description;

        [SerializeField] private Image _chestImage;
        
        [SerializeField] private Button _claimButton;
        [SerializeField] private Text _claimedLabel;

        private void Awake()
        {
            _chestImage.sprite = Main.Instance.ResourcesManager.Icons.Get("chestGradeOctopus");
        }

        public void OnClaimRewardsClick()
        {
            // The callback runs only when there are rewards. The check "this != null" is Unity's
            // destroyed-object test, so no refresh is attempted if the claim led to this component
            // being destroyed.
            if (ClaimRewardAction != null && Message.Rewards.Any())
            {
                ClaimRewardAction(Message);
            } 
            if (this != null)
            {
                RefreshContent();
            }
        }

        protected override void RefreshContent()
        {
            gameObject.SetActive(true);

            // The button and the label always have opposite visibility.
            _claimButton.gameObject.SetActive(!Message.RewardWasClaimed);
            _claimedLabel.gameObject.SetActive(Message.RewardWasClaimed);
        }
    }
}
