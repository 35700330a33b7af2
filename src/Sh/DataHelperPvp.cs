/*
 * Reads the PvP settings as one lazily loaded message. The opponent-change price and cooldown for
 * a throne grade are found by scanning the per-grade settings list. Both lookups take the first
 * entry whose grade matches exactly, and grades in between are not interpolated.
 */
using System.Collections.Generic;
using Sh.Utils.Log;
using Sh.Settings;

namespace Sh
{
  /// <summary>
  /// Класс помогает перекапывать настройки PVP.
  /// Класс Lazy.
  /// </summary>
  public class DataHelperPvp : IDataHelperElement
  {
    private readonly IMessageWrapper<PvpSettings> _data;

    public DataHelperPvp()
    {
      _data = MessagesReaderFactory.CreateForMessage(PvpSettings.DefaultInstance, 170u);
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _data.SetDataReader(reader);
    }

    /// <summary>
    /// Очищает данные.
    /// </summary>
    public void Clear()
    {
      _data.Clear();
    }

    /// <summary>
    /// Возвращает настройки Дуэлей.
    /// </summary>
    public PvpSettings GetPvpSettings()
    {
      return _data.GetMessage();
    }

    /// <summary>
    /// Cтоимость еды просмотра соперника
    /// </summary>
    public KeyValuePair<ResourceType, int> GetChangePvpOpponentPrice(int throneGrade)
    {
      // The price is always in food. An unmatched grade is logged and gives a price of 0 food.
      foreach (var settingsForThroneGrade in _data.GetMessage().SettingsByThroneGradeList)
      {
        if (settingsForThroneGrade.ThroneGrade == throneGrade)
        {
          return new KeyValuePair<ResourceType, int>(ResourceType.FOOD, settingsForThroneGrade.ChangeOpponentInfo.FoodPrice);
        }
      }

      Utils.Log.Logger.Warning("can not find change opponent cooldown for throne " + throneGrade);
      return new KeyValuePair<ResourceType, int>(ResourceType.FOOD, 0);
    }

    /// <summary>
    /// Длительность кулдауна - времени недоступности просмотра соперника
    /// </summary>
    public int GetChangePvpOpponentCooldown(int throneGrade)
    {
      // An unmatched grade is logged and gives a cooldown of 0 seconds.
      foreach (var settingsForThroneGrade in _data.GetMessage().SettingsByThroneGradeList)
      {
        if (settingsForThroneGrade.ThroneGrade == throneGrade)
        {
          return settingsForThroneGrade.ChangeOpponentInfo.CooldownSec;
        }
      }

      Utils.Log.Logger.Warning("can not find change opponent cooldown for throne " + throneGrade);
      return 0;
    }
  }
}
