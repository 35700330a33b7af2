/*
 * Draws a BackToCrusadeNewsMessage by passing it and the claim callback to an embedded
 * AdvancedRewardsNewsMessageContent.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class BackToCrusadeNewsMessageContent : CustomNewsMessageContent<BackToCrusadeNewsMessage>
    {
        [SerializeField] private AdvancedRewardsNewsMessageContent _internalContent;

        protected override void RefreshContent()
        {
            _internalContent.Show(Message, ClaimRewardAction);
        }
    }
}
