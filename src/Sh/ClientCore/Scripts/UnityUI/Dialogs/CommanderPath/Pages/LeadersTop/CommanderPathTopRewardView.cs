/*
 * Shows one reward tier of the leaders top, then activates the row. Its label is localized from
 * the tier's minimum and maximum place, and its rewards are drawn by a NewsItemRewards at 0.9
 * scale.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.AdminMessages;
using Sh.ClientCore.Scripts.Data;
using UnityEngine;
using UnityEngine.UI;
using Sh.Data;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.CommanderPath.Pages.LeadersTop
{
    public class CommanderPathTopRewardView : MonoBehaviour
    {
        [SerializeField] private Text _placesRangeLabel;
        [SerializeField] private NewsItemRewards _rewards;

        public void Init(RewardPerPlaces rewards)
        {
            _placesRangeLabel.text = Localization.Get("LID.TourneyDialog.SeasonTopPage.Rewards$1$2", 
                rewards.PlacesRange.Min, rewards.PlacesRange.Max);
            
            _rewards.Init(rewards.Rewards.ToList());
            _rewards.SetRewardsScale(0.9f);
            gameObject.SetActive(true);
        }
    }
}
