/*
 * Shows one reward band of the season top: a localized label with the band's min and max places,
 * and its rewards list drawn at 0.9 scale.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.AdminMessages;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySeasonTopRewardsPanel : MonoBehaviour
	{
		[SerializeField] private Text _placesRangeLabel;
		[SerializeField] private NewsItemRewards _rewards;

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void Show(Sh.Settings.TourneySeason.Types.TourneySeasonReward data)
		{
			_placesRangeLabel.text = Localization.Get("LID.TourneyDialog.SeasonTopPage.Rewards$1$2", data.Places.Min, data.Places.Max);
			// The reward list is copied into a List for NewsItemRewards.Init.
			_rewards.Init(data.RewardsList.ToList());
			_rewards.SetRewardsScale(0.9f);

			gameObject.SetActive(true);
		}
	}
}
