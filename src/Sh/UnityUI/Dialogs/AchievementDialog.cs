/*
 * Shows the achievements screen: Start subscribes to the session's achievement manager, fills the
 * carousel once the manager is ready and updates the overall crown progress bar. Any change
 * refreshes the list, and claiming a reward also animates that achievement's crown before
 * scrolling to the next claimable one. OnDestroy removes both handlers again.
 */
using System.Collections;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;
using UnityEngine;

namespace Sh.UnityUI.Dialogs
{
	public class AchievementDialog : BaseDialog
	{
        [SerializeField] private AchievementCarousel _carousel;
	    [SerializeField] private GameObject _googlePlayButton;
        [SerializeField] private GameObject _gameCenterButton;
        [SerializeField] private ValueProgressBar _overallProgress;

        private AchievementsManager achievementsManager;

		protected void Awake()
		{
            _googlePlayButton.SetActive(true);
            _gameCenterButton.SetActive(false);
		}

		protected void Start()
        {
            achievementsManager = Main.Instance.Session.Achievements;
            achievementsManager.ChangedEvent.Add(Refresh);
            achievementsManager.ClaimRewardEvent += RefreshAndScrollToFirstAvailableAchievement;
            if (achievementsManager.IsInited())
            {
                // A null achievement means no crown animation, only a scroll to the first
                // claimable entry.
                RefreshAndScrollToFirstAvailableAchievement(null);
            }

            UpdateOverallProgress();
		}

	    private void UpdateOverallProgress()
	    {
	        int totalCrowns = DataHelper.Achievements.GetTotalCrowns();
            int currentCrowns = Main.Instance.Session.Achievements.GetCurrentCrowns();

	        _overallProgress.SetProgress(totalCrowns, currentCrowns);
	    }

		protected void OnDestroy()
		{
		    // Removing the handlers added in Start stops the manager from calling into this
		    // destroyed dialog.
		    achievementsManager.ChangedEvent.Remove(Refresh);
		    achievementsManager.ClaimRewardEvent -= RefreshAndScrollToFirstAvailableAchievement;
        }

        private void Refresh()
        {
            // The carousel uses this list only on its first load; later calls just re-initialise
            // the shown panels.
            _carousel.Init(DataHelper.Achievements.GetAchievementList());
            UpdateOverallProgress();
        }

        private void RefreshAndScrollToFirstAvailableAchievement(Achievement achievement)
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

        private IEnumerator AnimateLastCrownAndScrollToFirstAvailableAchievement(Achievement achievement)
        {
            // Unity's null check turns false once the carousel is destroyed, so these checks cover
            // the dialog closing during the one-second wait.
            if (_carousel != null)
                _carousel.AnimateSuitableItem(achievement);
            yield return new WaitForSeconds(1.0f);
            if (_carousel != null)
                _carousel.TryScrollToFirstAvailableAchievement();
        }

        public void OpenPlatformAchievements()
        {
            AchievementsHelper.OpenAchievements();
        }
    }
}
