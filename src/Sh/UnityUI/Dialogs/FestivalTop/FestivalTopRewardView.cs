/*
 * Shows one reward tier of the festival top: a localized label with the tier's minimum and maximum
 * place and its list of rewards, drawn at 0.9 scale, and then makes the view visible.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.AdminMessages;
using Sh.Data;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.FestivalTop
{
	public class FestivalTopRewardView : MonoBehaviour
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
