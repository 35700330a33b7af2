/*
 * Holds quests and chapters keyed by id, plus the daily-quest settings: the ad quest, the reward
 * chests keyed by id and the minimum throne grade. SetDataReader gives the same reader to all
 * three wrappers and then runs PreloadData, which copies the daily-quest values into fields.
 * PreloadData therefore needs a reader to be set first. Clear drops the wrapped data but not those
 * copies. Quest and chapter lookups log an error and return null for unknown ids.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Utils.Log;
using Sh.Settings;

namespace Sh
{
  /// <summary>
  /// Класс помогает перекапывать квесты.
  /// Класс Lazy.
  /// </summary>
  public class DataHelperQuests : IDataHelperElement
  {
    private readonly IMessagesDictionary<Quest> _quests;
    private readonly IMessagesDictionary<Chapter> _chapters;
    private readonly IMessageWrapper<DailyQuests> _dailyQuestsData;

    [CanBeNull]
    private DailyQuests.Types.AdsQuest _adsQuest;

    /// <summary>
    /// This is null until PreloadData runs, so GetDailyQuestReward must not be called before a
    /// reader is set.
    /// </summary>
    [CanBeNull]
    private Dictionary<int, DailyQuests.Types.QuestPointsChest> _dailyQuestRewards;
    
    private int _minThroneRoomGrade;

    public DataHelperQuests()
    {
      _quests = MessagesReaderFactory.CreateForRepeatedWithId(Quest.DefaultInstance, 234u);
      _chapters = MessagesReaderFactory.CreateForRepeatedWithId(Chapter.DefaultInstance, 242u);
      _dailyQuestsData = MessagesReaderFactory.CreateForMessage(DailyQuests.DefaultInstance, 250u);
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _quests.SetDataReader(reader);
      _chapters.SetDataReader(reader);
      _dailyQuestsData.SetDataReader(reader);
      PreloadData();
    }

    /// <summary>
    /// Очищает данные.
    /// </summary>
    public void Clear()
    {
      _quests.Clear();
      _chapters.Clear();
      _dailyQuestsData.Clear();
    }

    public void PreloadData()
    {
      _adsQuest = _dailyQuestsData.GetMessage().AdsQuest;
      // ToDictionary throws if two chests share an id.
      _dailyQuestRewards = _dailyQuestsData.GetMessage().QuestPointsChestsList.ToDictionary(p => p.Id, p => p);
      _minThroneRoomGrade = _dailyQuestsData.GetMessage().MinDailyQuestThroneGrade;
    }

    /// <summary>
    /// Получает квест по его идентификатору.
    /// </summary>
    /// <param name="id">Идентификатор квеста.</param>
    /// <returns>Экземпляр класса Quest или null, если квест не найден.</returns>
    public Quest GetQuest(int id)
    {
      Quest result;
      if (!_quests.TryGetValue(id, out result))
      {
        Utils.Log.Logger.Error(string.Format("quest with id {0} not found!", id));
        return null;
      }

      return result;
    }

    /// <summary>
    /// Определяет является ли квест квестом за рекламу
    /// </summary>
    /// <param name="id">Идентификатор квеста.</param>
    public bool IsAdQuest(int id)
    {
      // When the settings have no ad quest, no id counts as the ad quest.
      return _adsQuest != null && _adsQuest.Id == id;
    }

    public string GetAdQuestPlacement()
    {
      return _adsQuest == null ? string.Empty : _adsQuest.PlacementId;
    }

    /// <summary>
    /// Получает Главу по ее идентификатору.
    /// </summary>
    /// <param name="id">Идентификатор главы.</param>
    /// <returns>Экземпляр класса Chapter или null, если глава не найдена.</returns>
    public Chapter GetChapter(int id)
    {
      Chapter result;
      if (!_chapters.TryGetValue(id, out result))
      {
        Utils.Log.Logger.Error(string.Format("chapter with id {0} not found!", id));
        return null;
      }

      return result;
    }

    public IList<Chapter> GetAllChapters()
    {
      return _chapters.GetValues();
    }

    [CanBeNull]
    public DailyQuests.Types.QuestPointsChest GetDailyQuestReward(int id)
    {
      DailyQuests.Types.QuestPointsChest result;
      // The chest table comes from the last PreloadData run, so Clear alone does not remove chests
      // from it.
      if (!_dailyQuestRewards.TryGetValue(id, out result))
      {
        Utils.Log.Logger.Error(string.Format("QuestPointsReward with id {0} not found!", id));
        return null;
      }

      return result;
    }

    public int GetMinThroneRoomGradeForDailyQuests()
    {
      return _minThroneRoomGrade;
    }
  }
}
