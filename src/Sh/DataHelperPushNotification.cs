/*
 * Gives access to the push notification settings, which are read as a lazily loaded list. Get
 * returns the first entry of the requested type, or null when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh
{
  /// <summary>
  /// Класс предоставляет доступ к сообщениям типа PushNotification.
  /// </summary>
  public class DataHelperPushNotification : IDataHelperElement
  {
    private readonly IMessagesCollection<PushNotification> _data;

    public DataHelperPushNotification()
    {
      _data = MessagesReaderFactory.CreateForRepeated(PushNotification.DefaultInstance, 594u);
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

    public PushNotification Get(PushNotificationType type)
    {
      // If several entries share a type, only the first one in list order is returned.
      return _data.GetCollection().FirstOrDefault(item => item.Type == type);
    }

    public IList<PushNotification> All()
    {
      return _data.GetCollection();
    }
  }
}
