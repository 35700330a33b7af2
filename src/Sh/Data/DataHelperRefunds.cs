using System.Linq;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Data
{
  /// <summary>
  /// Класс, помогающий перекапывать данные по возвращению споров
  /// в соврер
  /// Ленивый класс
  /// </summary>
  public class DataHelperRefunds : IDataHelperElement
  {
    private readonly IMessageWrapper<RefundSettings> _rawData;

    public DataHelperRefunds()
    {
      _rawData = MessagesReaderFactory.CreateForMessage(RefundSettings.DefaultInstance, 690u);
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _rawData.SetDataReader(reader);
    }

    public void Clear()
    {
      _rawData.Clear();
    }

    /// <summary>
    /// Получает уровень предупреждения по номеру споров
    /// </summary>
    /// <param name="refundsCount">Номер поров</param>
    /// <param name="isLargePayingPlayer">Крупный платящий игрок</param>
    /// <returns>Данные. Если нет, то то, что есть в DefaultInstance</returns>
    public RefundSettings.Types.RefundWarningLevel GetWarningLevel(int refundsCount, bool isLargePayingPlayer)
    {
      RefundSettings rawData = _rawData.GetMessage();
      if (rawData == null)
      {
        Utils.Log.Logger.Error("DataHelperRefunds.GetWarningLevel no data");
        return RefundSettings.Types.RefundWarningLevel.DefaultInstance;
      }

      if(isLargePayingPlayer)
      {
        return rawData.LargePayedPlayerLevel;
      }

      if (rawData.LevelsNullOrEmpty)
      {
        Utils.Log.Logger.Error("DataHelperRefunds.GetWarningLevel data is empty");
        return RefundSettings.Types.RefundWarningLevel.DefaultInstance;
      }

      // Takes the highest configured RefundCount not above the given count; counts between configured
      // ones round down and counts beyond the highest are capped.
      RefundSettings.Types.RefundWarningLevel cappedRefundsLevel
        = rawData.LevelsList.Where(level => level.RefundCount <= refundsCount)
          .OrderByDescending(level => level.RefundCount).FirstOrDefault();

      if (cappedRefundsLevel != null)
      {
        return cappedRefundsLevel;
      }

      Utils.Log.Logger.Error("DataHelperRefunds.GetWarningLevel no settings for given level");

      // An unmatched count falls back to the first configured level, in config order.
      return rawData.LevelsList.FirstOrDefault();
    }
  }
}
