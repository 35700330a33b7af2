/*
 * Holds profile display settings: history lengths, tournament cup icons, and a table of aggression
 * levels chosen by the ratio of attacks to defences. SetDataReader reads the message at once, and
 * PreloadData copies its values into fields that the getters then use. Clear drops only the
 * wrapped message and leaves those copies in place. Each configured aggression level becomes a
 * range running from the previous level's ratio up to its own, and GetAggression returns the level
 * of the first range that contains the ratio.
 */
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh
{
  /// <summary>
  /// Храннит настройки, требуемые для показа профиля
  /// </summary>
  public class DataHelperProfile : IDataHelperElement
  {
    private readonly IMessageWrapper<ProfileSettings> _data;

    /// <summary>
    /// Built in config order. Entry i spans from the ratio of level i-1 (0 for the first entry) up
    /// to the ratio of level i.
    /// </summary>
    private readonly System.Collections.Generic.List<AggressionWithRange> _aggressions =
      new System.Collections.Generic.List<AggressionWithRange>();

    private string _firstCupIcon;
    private string _secondCupIcon;
    private string _thirdCupIcon;
    private int _aggressionHistoryMaxLength;

    public DataHelperProfile()
    {
      _data = MessagesReaderFactory.CreateForMessage(ProfileSettings.DefaultInstance, 626u);
    }

    public int KillsAndDeathsHistoryMaxLength { get; private set; }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _data.SetDataReader(reader);
      PreloadData();
    }

    /// <summary>
    /// Очищает данные.
    /// </summary>
    public void Clear()
    {
      _data.Clear();
    }

    private void PreloadData()
    {
      ProfileSettings data = _data.GetMessage();
      _aggressionHistoryMaxLength = data.AggressionHistoryMaxLength;
      KillsAndDeathsHistoryMaxLength = data.KillsAndDeathsHistoryMaxLength;
      int aggressionCount = data.AggressionSettingsList.Count;
      const int minAggression = 0;
      _aggressions.Clear();
      if (aggressionCount > 0)
      {
        // The first range starts at 0 because it has no previous level. All ranges are bounded by
        // 0 and the aggression history length.
        _aggressions.Add(new AggressionWithRange(null, data.AggressionSettingsList[0], minAggression, _aggressionHistoryMaxLength));
      }

      for (int i = 1; i < aggressionCount; i++)
      {
        _aggressions.Add(new AggressionWithRange(data.AggressionSettingsList[i - 1],
                                                 data.AggressionSettingsList[i],
                                                 minAggression,
                                                 _aggressionHistoryMaxLength));
      }

      _firstCupIcon = data.TourneyAchievementSettings.FirstIcon;
      _secondCupIcon = data.TourneyAchievementSettings.SecondIcon;
      _thirdCupIcon = data.TourneyAchievementSettings.ThirdIcon;
    }

    /// <summary>
    /// Получение данных про агрессию
    /// </summary>
    /// <param name="attacks">Текущие победы</param>
    /// <param name="defences">Текущие поражения</param>
    /// <returns>Данные для локализации</returns>
    public Aggression GetAggression(int attacks, int defences)
    {
      // Both counts are raised to at least 1, so there is no division by zero. For example, 0
      // attacks and 4 defences give 1/4 = 0.25, and 6 attacks and 0 defences give 6.
      float ratio = Mathf.Max(attacks, 1.0f) / Mathf.Max(defences, 1.0f);
      foreach (AggressionWithRange aggression in _aggressions)
      {
        if (aggression.Contains(ratio))
        {
          return aggression.GetAggression();
        }
      }


      Utils.Log.Logger.WarningFormat("Cant find aggression for attacks {0} and defences {1}", attacks, defences);
      // When no range matches, for example a ratio above the last level, the first level is used.
      // If no levels are configured at all, an empty Aggression is returned.
      return _aggressions.Count > 0 ? _aggressions[0].GetAggression() : new Aggression();
    }

    public string GetFirstCupIcon()
    {
      return _firstCupIcon;
    }

    public string GetSecondCupIcon()
    {
      return _secondCupIcon;
    }

    public string GetThirdCupIcon()
    {
      return _thirdCupIcon;
    }

    /// <summary>
    /// Класс агрессии с границами
    /// </summary>
    private class AggressionWithRange
    {
      private readonly float _from;
      private readonly float _to;
      private readonly Aggression _aggression;

      public AggressionWithRange(global::Sh.Settings.Aggression from, global::Sh.Settings.Aggression to, int clampFrom, int clampTo)
      {
        _from = from == null ? 0.0f : from.ToRatio;
        _to = to.ToRatio;
        // Bounds outside [clampFrom, clampTo], or a lower bound above the upper one, are logged
        // and each bound is clamped into that interval.
        if (_from < clampFrom || _from > clampTo || _to < clampFrom || _to > clampTo || _from > _to)
        {
          Utils.Log.Logger.WarningFormat("wrong aggression range: {0}-{1}", _from, to);
          _from = Mathf.Clamp(_from, clampFrom, clampTo);
          _to = Mathf.Clamp(_to, clampFrom, clampTo);
        }
        
        _aggression = new Aggression(to);
      }

      public bool Contains(float ratio)
      {
        // A range is open at the bottom and closed at the top, so a ratio equal to a level's value
        // belongs to that level. With ranges 0–1 and 1–3, a ratio of 1.0 goes to the first and 1.5
        // to the second. A ratio of exactly 0 matches a range that starts at 0.
        return _from < ratio && ratio <= _to || (_from == 0f && ratio == 0f);
      }

      public Aggression GetAggression()
      {
        return _aggression;
      }
    }

    /// <summary>
    /// Класс агрессии, который можно оттображать на экране
    /// </summary>
    public class Aggression
    {
      [NotNull] private readonly string _icon;
      [NotNull] private readonly string _description;

      public Aggression(global::Sh.Settings.Aggression data)
      {
        _icon = data.Icon;
        _description = data.Description;
      }

      public Aggression()
      {
        _icon = string.Empty;
        _description = string.Empty;
      }

      /// <summary>
      /// Иконка
      /// </summary>
      [NotNull]
      public string Icon
      {
        get { return _icon; }
      }

      /// <summary>
      /// Описание, требующее локализации
      /// </summary>
      [NotNull]
      public string LocalizedDescription
      {
        // The stored description is a localization key, and the text is looked up through
        // Localization on every read.
        get { return Localization.Get(_description); }
      }
    }
  }
}
