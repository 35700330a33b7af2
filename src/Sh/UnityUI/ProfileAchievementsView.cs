/*
 * Profile section for achievements: it takes the achievements part of the profile data, fills a
 * progress bar and a localized "current of total" text, and forwards clicks to the data object,
 * which opens the dialog.
 */
using Sh.UnityUI.ProgressBars;
using UnityEngine;

namespace Sh.UnityUI
{
	public class ProfileAchievementsView : ProfileView<IProfileAchievementsData>
	{
		[SerializeField] private ValueProgressBar _achievementProgress;

		protected override IProfileAchievementsData GetData(ProfileData data)
		{
			return data.Achievements;
		}

		protected override void Init()
		{
			// SetProgress takes the total first, then the current value.
			_achievementProgress.SetProgress(Data.TotalProgress, Data.CurrentProgress);
			_achievementProgress.SetText(Localization.Get("LID.Profile.Achievements.Progress", StringUtils.FormatInt(Data.CurrentProgress), StringUtils.FormatInt(Data.TotalProgress)));
		}

		public void OnAchievementsClicked()
		{
			Data.OpenAchievementsDialog();
		}
	}
}
