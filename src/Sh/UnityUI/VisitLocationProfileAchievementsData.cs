/*
 * Builds achievement progress for a visited location from server entries. Each fully completed
 * level counts toward the current total, and every level of each achievement counts toward the
 * overall total. The result is exposed the same way as the own-location variant.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Achievements;

namespace Sh.UnityUI
{
	public class VisitLocationProfileAchievementsData : IProfileAchievementsData
	{
		private readonly AchievementsContainer _data;

		public VisitLocationProfileAchievementsData(ReadOnlyCollection<AchievementEntry> achievements)
		{
			int currentAchievements = 0;
			int totalAchievements = 0;

			var list = achievements.ToList();

			foreach (var achievement in list)
			{
				var current = DataHelper.Achievements.GetAchievement(achievement.Id);
				// The current level counts as done only when progress equals that level's limit,
				// and all earlier levels always count. Example: level 3 of 5 at its limit adds 1 +
				// 2 = 3 to current and 5 to total.
				var completed = achievement.Progress > 0 && current.LevelsList[achievement.Level - 1].Limit == achievement.Progress;
				currentAchievements += completed ? 1 : 0;
				currentAchievements += achievement.Level - 1;
				totalAchievements += current.LevelsList.Count;
			}

			_data = AchievementsContainer.CreateForVisitedLocation(list, currentAchievements, totalAchievements);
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
