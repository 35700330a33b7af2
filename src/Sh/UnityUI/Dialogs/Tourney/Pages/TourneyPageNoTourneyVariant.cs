/*
 * Draws the reward section for one participation type. It rebuilds the holder with one preview
 * panel per ranked-award entry, with separators between them, and enables scrolling beyond five
 * entries. It opens the chains animation for ticket or free participation, closes it for food, and
 * shows the guaranteed badge total. LoadChestImage separately loads the super chest icon behind a
 * throbber.
 */
using System;
using System.Linq;

using Sh.Data;
using Sh.ServerInteraction;
using Sh.UI;

using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneyPageNoTourneyVariant : MonoBehaviour
	{
		[SerializeField]
		private ScrollRect _rewardsScrollRect;
		[SerializeField]
		private Animator _chainsAnimator;
		[SerializeField]
		private RectTransform _rewardsHolder;
		[SerializeField]
		private Image _superChestImage;
		[SerializeField]
		private GameObject _superChestThrobber;
		[SerializeField]
		private Text _allBonusesText;

		private const String ChainsAnimatorOpenParameter = "Opened";
		private const String ChainsAnimatorOpenedAnimation = "Opened";
		private const String ChainsAnimatorClosedAnimation = "Closed";

		public void LoadChestImage()
		{
			// The throbber shows until the load callback swaps it for the chest image.
			this._superChestThrobber.SetActive(true);
			this._superChestImage.gameObject.SetActive(false);

			Sh.ResourceLoading.Icons.RawIconLoader.Load(this._superChestImage, "chestGradeTournament", () =>
			{
				this._superChestImage.preserveAspect = true;
				this._superChestImage.gameObject.SetActive(true);
				this._superChestThrobber.SetActive(false);
			});
		}

		public void RefreshRewards(Boolean immediate, TourneyRewardsByParticipate settings, TourneyRewardsPreviewPanel rewardsPreviewPanelPrefab, GameObject rewardsSeparatorPrefab)
		{
			this._rewardsHolder.DestroyChildren();

			TourneyParticipationType participationType = settings.ParticipationType;
			// RankedAwards must not be empty, because Max throws on an empty sequence. The largest
			// reward count is passed to every panel as a common width.
			Int32 maxAccountIconsCount = settings.RankedAwards.Max(item => item.Rewards.Count);

			Int32 iconsCount = 0;
			for (Int32 i = 0; i < settings.RankedAwards.Count; i++)
			{
				RewardPerPlaces element = settings.RankedAwards[i];

				TourneyRewardsPreviewPanel panel = UnityEngine.Object.Instantiate(rewardsPreviewPanelPrefab, this._rewardsHolder);
				panel.Init(element.PlacesRange, element.Rewards, maxAccountIconsCount);
				// Separators go only between panels; for example, 3 entries give 3 panels and 2
				// separators.
				if (i != settings.RankedAwards.Count - 1)
				{
					UnityEngine.Object.Instantiate(rewardsSeparatorPrefab, this._rewardsHolder);
				}

				iconsCount++;
			}

			const Int32 visibleCount = 5;
			// iconsCount counts entries, so 6 entries enable scrolling and 5 do not.
			this._rewardsScrollRect.enabled = iconsCount > visibleCount;

			Boolean isDefaultTourney = participationType == TourneyParticipationType.TOURNEY_TICKET || participationType == TourneyParticipationType.FREE;

			this.RefreshChainsAnimation(immediate, isDefaultTourney);

			this._allBonusesText.text = StringUtils.FormatInt(settings.GetGuaranteedTourneyBadgesForAllBattles());
		}

		private void RefreshChainsAnimation(Boolean immediate, Boolean shouldBeOpened)
		{
			this._chainsAnimator.SetBool(ChainsAnimatorOpenParameter, shouldBeOpened);
			if (immediate)
			{
				// Playing at normalized time 1 on layer 0 jumps straight to the end of the opened
				// or closed clip instead of animating.
				this._chainsAnimator.Play(shouldBeOpened ? ChainsAnimatorOpenedAnimation : ChainsAnimatorClosedAnimation, 0, 1);
			}
		}
	}
}
