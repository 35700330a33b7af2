/*
 * Unity component that draws a reward news message: its header, a header image loaded
 * asynchronously behind a throbber, the description, the reward slots, and either the claim button
 * or the claimed label. Show stores the message and the claim callback and then calls Refresh. A
 * claim click runs the callback and then redraws if the component still exists. Hide deactivates
 * the object and scrolls back to the top.
 */
using System;
using Sh.News;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources;
using static Sh.Settings.Resources.Types;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.News
{
    
public class AdvancedRewardsNewsMessageContent : MonoBehaviour
{
    [SerializeField] private Text _headerText;

    [SerializeField] private Image _headerImage;

    [SerializeField] private GameObject _imageThrobber;

    [SerializeField] private Text _description;

    [SerializeField] private RectTransform _rewardsContainer;

    [SerializeField] private GameObject _claimRewardsBlock;

    [SerializeField] private GameObject _rewardsClaimedText;

    [SerializeField] private GameObject _claimRewardButton;

    [SerializeField] private ScrollRect _scroll;

    private INewsMessage _message;

    /// <summary>
    /// Created lazily by GetIconLoader on the first Refresh and reused after that.
    /// </summary>
    private RawIconLoader _iconLoader = null;

    private Action<INewsMessage> _claimRewardAction;

    public void Show(INewsMessage message, Action<INewsMessage> claimRewardAction)
    {
        gameObject.SetActive(true);

        _claimRewardAction = claimRewardAction;
        _message = message;

        Refresh();
    }

    public void Hide()
    {
        gameObject.SetActive(false);

        if (_scroll != null)
        {
            // A normalized vertical position of 1 is the top, so the next Show starts scrolled up.
            _scroll.verticalNormalizedPosition = 1;
        }
    }

    private void Refresh()
    {
        _headerText.text = _message.LocalizedHeader;

        //update image
        _imageThrobber.SetActive(true);
        // The throbber stays visible and the image stays hidden until the loader calls
        // OnHeaderImageLoaded, which swaps them.
        _headerImage.gameObject.SetActive(false);
        GetIconLoader().Load(_headerImage, OnHeaderImageLoaded, _message.Image);

        _description.text = _message.LocalizedText;

        // The whole claim area is hidden when the message has no rewards; the button and the label
        // are toggled inside it.
        _claimRewardsBlock.SetActive(_message.Rewards.Count > 0);
        bool rewardWasClaimed = _message.RewardWasClaimed;
        _claimRewardButton.gameObject.SetActive(!rewardWasClaimed);
        _rewardsClaimedText.SetActive(rewardWasClaimed);

        // Old slots are removed first so that a second Refresh, for example after a claim, does
        // not add the slots twice.
        UIUtils.DestroyChildren(_rewardsContainer);

        var rewards = RewardSlotGenerator.CreateRewards(_message.Rewards, true);
        // Hero bonus slots exist only for AdvancedRewardsNewsMessage. Each hero reward adds one
        // slot built from the first value of its resource list, so a reward holding three values
        // shows only the first. Rewards with an empty list are skipped.
        if ((_message is AdvancedRewardsNewsMessage))
        {
            var heroRewardsList = (_message as AdvancedRewardsNewsMessage).HeroRewards;
            foreach (var reward in heroRewardsList)
            {
                var heroReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
                if (heroReward.Resources.ValuesList.Count == 0)
                {
                    continue;
                }

                ResourceValue resource = heroReward.Resources.ValuesList[0];
                RewardSlotGenerator.AddHeroBattleBonusSlot(
                    rewards, resource.Type, resource.Value, false, Localization.Get("LID.BattleEnd.HeroBonus.TourneyMailReward")
                );
            }
        }

        foreach (BaseRewardSlot rewardSlot in rewards)
        {
            // Once the reward is claimed, every slot, hero bonuses included, is drawn
            // semi-transparent.
            if (rewardWasClaimed)
            {
                rewardSlot.SetSemiTransparent();
            }

            // Passing false keeps the slot's local layout values instead of preserving its world
            // position.
            rewardSlot.transform.SetParent(_rewardsContainer, false);
        }
    }

    private void OnHeaderImageLoaded()
    {
        _imageThrobber.SetActive(false);
        _headerImage.gameObject.SetActive(true);
    }

    private RawIconLoader GetIconLoader()
    {
        return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
    }

    public void OnClaimRewardsClick()
    {
        _claimRewardAction(_message);
        // Unity's overloaded equality reports a destroyed component as null, so the redraw is
        // skipped if the callback destroyed this component.
        if (this != null)
        {
            Refresh();
        }
    }
}
}
