/*
 * Shows a reward tier for a range of places. The label is localized with the range's minimum and
 * maximum place, the rewards are listed at 0.9 scale, and the panel is activated. Hide only
 * deactivates it.
 */
namespace Sh.UnityUI.Dialogs.Crusade.Components
{
    using Scripts.UnityUI.Dialogs.AdminMessages;
    using Sh.Settings;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadePeriodRewardPanel : MonoBehaviour
    {
        [SerializeField]
        private Text _placesRangeLabel;
        [SerializeField]
        private NewsItemRewards _rewards;

        public void Hide()
        {
            base.gameObject.SetActive(false);
        }

        public void Show(CrusadePeriodTopCarouselItem.CrusadeTopPlaceReward data)
        {
            this._placesRangeLabel.text = Localization.Get("LID.TourneyDialog.SeasonTopPage.Rewards$1$2", new object[] { data.Places.Min, data.Places.Max });
            this._rewards.Init(data.RewardsList.ToList<Reward>());
            this._rewards.SetRewardsScale(0.9f);
            base.gameObject.SetActive(true);
        }
    }
}
