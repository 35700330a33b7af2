/*
 * Builds the list of achievement view models, together with crown progress, either for the
 * player's own location or for a visited one. The private constructor fixes the ownership flag and
 * progress numbers, and the two factory methods then fill the list. For the own location, every
 * configured achievement becomes an own AchievementData that loads its entry from the session. For
 * a visited location, each supplied entry is paired with its configured achievement.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using System.Collections.Generic;
using System.Linq;

namespace Sh.UnityUI.Dialogs.Achievements
{
  public class AchievementsContainer
  {
    private readonly List<AchievementData> _achievements;
    private readonly bool _isOurAchievements;
    private readonly int _currentProgress;
    private readonly int _totalProgress;

    private AchievementsContainer(bool isOur, int current, int total)
    {
      _isOurAchievements = isOur;
      _currentProgress = current;
      _totalProgress = total;
      _achievements = new List<AchievementData>();
    }

    public List<AchievementData> AchievementList
    {
      get
      {
        return _achievements;
      }
    }

    public int CurrentProgress
    {
      get
      {
        return _currentProgress;
      }
    }

    public int TotalProgress
    {
      get
      {
        return _totalProgress;
      }
    }

    public bool IsOurAchievements
    {
      get
      {
        return _isOurAchievements;
      }
    }

    public static AchievementsContainer CreateForOurLocation()
    {
      AchievementsContainer achievementDataContainer = new AchievementsContainer(true, Main.Instance.Session.Achievements.GetCurrentCrowns(), DataHelper.Achievements.GetTotalCrowns());
      // Passes a null entry because an own AchievementData fetches its entry itself in its
      // constructor.
      achievementDataContainer.AchievementList.AddRange(DataHelper.Achievements.GetAchievementList().Select<Achievement, AchievementData>(achievement => new AchievementData(achievement, null, true)));
      return achievementDataContainer;
    }

    public static AchievementsContainer CreateForVisitedLocation(IEnumerable<AchievementEntry> achievements, int currentProgress, int totalProgress)
    {
      AchievementsContainer achievementDataContainer = new AchievementsContainer(false, currentProgress, totalProgress);
      // Entries are looked up by id among the configured achievements; the progress numbers are
      // taken as given, not computed.
      achievementDataContainer.AchievementList.AddRange(achievements.Select<AchievementEntry, AchievementData>(entry => new AchievementData(DataHelper.Achievements.GetAchievement(entry.Id), entry, false)));
      return achievementDataContainer;
    }
  }
}
