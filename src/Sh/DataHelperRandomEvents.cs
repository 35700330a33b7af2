using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Settings;

namespace Sh
{
  /// <summary>
  /// Класс для хранения данных по случайным событиям
  /// </summary>
  [UsedImplicitlyAttribute]
  public class DataHelperRandomEvents : IDataHelperElement
  {
    private readonly IMessageWrapper<RandomEvents> _data;

    public DataHelperRandomEvents()
    {
      _data = MessagesReaderFactory.CreateForMessage(RandomEvents.DefaultInstance, 386u);
    }

    /// <summary>
    /// Устанавливает ссылку на читалку
    /// </summary>
    /// <param name="reader">Читалка</param>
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
    /// Возвращает список всех событий
    /// </summary>
    public IList<RandomEvents.Types.RandomRoomEvent> GetRandomEvents()
    {
      // Returns the list exactly as configured, including its order and any repeated ids.
      return _data.GetMessage().RoomEventsList;
    }

    /// <summary>
    /// Возвращает случайное событие, связанное с замком, по ID
    /// </summary>
    [CanBeNull]
    public RandomEvents.Types.RandomRoomEvent GetRandomEvent(int randomEventId)
    {
      foreach (RandomEvents.Types.RandomRoomEvent roomEvent in _data.GetMessage().RoomEventsList)
      {
        if (roomEvent.Id == randomEventId)
        {
          return roomEvent;
        }
      }

      return null;
    }
  }
}
