using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using LevelInfo = Sh.Settings.Achievement.Types.LevelInfo;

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

    public int Id
    {
      get { return Data.Id; }
    }

    public Achievement Achievement
    {
      get { return Data; }
    }

    public int Level
    {
      get { return Entry.Level; }
    }

    public int Progress
    {
      get { return Entry.Progress; }
    }

    public int GetMaxLevel()
    {
      return _achievementsManager.GetMaxAchievementLevel(Data);
    }

    /// <summary>
    /// The settings of the level at that index (level - 1).
    /// </summary>
    public LevelInfo GetLevelInfo(int index)
    {
      return Data.LevelsList[index];
    }

    /// <summary>
    /// The level whose reward the panel shows: the lowest one waiting to be collected, else the
    /// next level to reach (the last one once all are reached).
    /// </summary>
    public LevelInfo GetRewardedLevelInfo()
    {
      if (CanClaimReward())
      {
        int pendingLevel = Entry.LevelRewardsList.Min(reward => reward.Level);
        LevelInfo pending = Data.LevelsList.FirstOrDefault(level => level.Level == pendingLevel);
        if (pending != null)
          return pending;
      }
      return Data.LevelsList[System.Math.Min(Entry.Level, Data.LevelsList.Count - 1)];
    }

    public bool IsAchievementComplete()
    {
      return Entry.Level >= GetMaxLevel();
    }

    public bool CanClaimReward()
    {
      return IsOurAchievement && _achievementsManager.CanClaimReward(Data, Entry);
    }

    /// <summary>
    /// A reached level whose reward no longer waits to be collected.
    /// </summary>
    public bool IsRewardClaimed(int level)
    {
      return level <= Entry.Level && Entry.LevelRewardsList.All(reward => reward.Level != level);
    }

    public void Refresh()
    {
      // Visited entries are fixed snapshots, so Refresh leaves them unchanged.
      if (!IsOurAchievement)
        return;
      Entry = _achievementsManager.GetSuitableAchievementEntry(Data);
    }
  }
}
