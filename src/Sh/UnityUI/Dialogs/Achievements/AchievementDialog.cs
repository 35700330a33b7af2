/*
 * Lists achievements from a container passed to Init, shows an overall progress bar and toggles
 * the platform achievements button. Init has to run before Start, because Start reads the
 * container for the progress bar. Start subscribes to the manager's change and claim events. A
 * change redraws the carousel, and a claim also animates the claimed crown and later scrolls to
 * the next claimable entry.
 */
using System.Collections;
using JetBrains.Annotations;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Achievements
{
	public class AchievementDialog : BaseDialog
	{
		[SerializeField]
		private AchievementCarousel _carousel;
		[SerializeField]
		private GameObject _googlePlayButton;
		[SerializeField]
		private GameObject _gameCenterButton;
		[SerializeField]
		private ValueProgressBar _overallProgress;

		private AchievementsContainer _achievementsContainer;

		public void Init(AchievementsContainer achievementsContainer)
		{
			_achievementsContainer = achievementsContainer;
			bool isOurAchievements = _achievementsContainer.IsOurAchievements;
			_googlePlayButton.SetActive(isOurAchievements);
			_gameCenterButton.SetActive(false);
		}

		protected void Start()
		{
			AchievementsManager achievements = Main.Instance.Session.Achievements;
			achievements.ChangedEvent.Add(Refresh);
			achievements.ClaimRewardEvent += RefreshAndScrollToFirstAvailableAchievement;
			if (achievements.IsInited())
			{
				// Null means there is no crown to animate, so the call only scrolls to the first
				// claimable achievement.
				RefreshAndScrollToFirstAvailableAchievement(null);
			}
			UpdateOverallProgress();
		}

		protected void OnDestroy()
		{
			AchievementsManager achievements = Main.Instance.Session.Achievements;
			if (achievements != null)
			{
				achievements.ChangedEvent.Remove(Refresh);
				achievements.ClaimRewardEvent -= RefreshAndScrollToFirstAvailableAchievement;
			}
		}

		private void UpdateOverallProgress()
		{
			_overallProgress.SetProgress(_achievementsContainer.TotalProgress, _achievementsContainer.CurrentProgress);
		}

		private void Refresh()
		{
			_carousel.Init(_achievementsContainer.AchievementList);
			UpdateOverallProgress();
		}

		private void RefreshAndScrollToFirstAvailableAchievement(AchievementData achievement)
		{
			Refresh();
			if (achievement != null)
			{
				StartCoroutine(AnimateLastCrownAndScrollToFirstAvailableAchievement(achievement));
			}
			else
			{
				_carousel.TryScrollToFirstAvailableAchievement();
			}
		}

		/// <summary>
		/// The one-second wait gives the crown animation time to play. The Unity null check skips
		/// the scroll if the dialog was destroyed in the meantime, and no scroll happens while the
		/// achievement still has a claimable level.
		/// </summary>
		private IEnumerator AnimateLastCrownAndScrollToFirstAvailableAchievement(AchievementData achievement)
		{
			if (_carousel != null)
			{
				_carousel.AnimateSuitableItem(achievement);
			}
			yield return new WaitForSeconds(1f);
			if (_carousel != null && !achievement.CanClaimReward())
			{
				_carousel.TryScrollToFirstAvailableAchievement();
			}
		}

		public void OpenPlatformAchievements()
		{
			AchievementsHelper.OpenAchievements();
		}
	}
}
