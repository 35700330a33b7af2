using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Achievements
{
  public class AchievementData
  {
    private readonly AchievementsManager _achievementsManager;

    public AchievementData(Achievement achievement, AchievementEntry achievementEntry, bool isOurAchievement)
    {
      IsOurAchievement = isOurAchievement;
      _achievementsManager = Main.Instance.Session.Achievements;
      Data = achievement;
      // For the player's own achievements the entry is looked up live and the passed entry is
      // ignored. For a visited player's, the passed entry is used as is.
      if (IsOurAchievement)
        Refresh();
      else
        Entry = achievementEntry;
      // A null entry is only logged, and the object is still built.
      if (Entry != null)
        return;
      Logger.ErrorFormat("[AchievementDialog] AchievementData: entry is null (id={0})!", new object[] { Data.Id });
    }

    public Achievement Data { get; private set; }

    public AchievementEntry Entry { get; private set; }

    public bool IsOurAchievement { get; private set; }

    public void Refresh()
    {
      // Visited entries are fixed snapshots, so Refresh leaves them unchanged.
      if (!IsOurAchievement)
        return;
      Entry = _achievementsManager.GetSuitableAchievementEntry(Data);
    }
  }
}
