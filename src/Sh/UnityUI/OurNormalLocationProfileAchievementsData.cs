/*
 * Wraps the achievements container for the player's own location, passing its progress counters
 * through and opening the achievement dialog initialized with that same container.
 */
using Sh.UnityUI.Dialogs.Achievements;

namespace Sh.UnityUI
{
	public class OurNormalLocationProfileAchievementsData : IProfileAchievementsData
	{
		private readonly AchievementsContainer _data;

		public OurNormalLocationProfileAchievementsData()
		{
			_data = AchievementsContainer.CreateForOurLocation();
		}

		public int CurrentProgress
		{
			get { return _data.CurrentProgress; }
		}
		public int TotalProgress
		{
			get { return _data.TotalProgress; }
		}

		public void OpenAchievementsDialog()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<AchievementDialog>();
			dialog.Init(_data);
		}
	}
}
