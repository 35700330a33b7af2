/*
 * Gives achievement progress as current and total counts, plus a call that opens the achievements
 * dialog.
 */
namespace Sh.UnityUI
{
	public interface IProfileAchievementsData
	{
		int CurrentProgress { get; }
		int TotalProgress { get; }

		void OpenAchievementsDialog();
	}
}
