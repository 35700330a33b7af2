/*
 * Looks up reward visualizer settings by id in a lazily read message dictionary. SetDataReader
 * must supply the reader before any lookup, and Clear drops the loaded data.
 */
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.ClientCore.Scripts.Data
{
  public class DataHelperRewardVisualizers : IDataHelperElement
  {
    private readonly IMessagesDictionary<RewardVisualizer> _data;

    public DataHelperRewardVisualizers()
    {
      _data = MessagesReaderFactory.CreateForRepeatedWithId(RewardVisualizer.DefaultInstance, 994u);
    }

    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _data.SetDataReader(reader);
    }

    public void Clear()
    {
      _data.Clear();
    }

    public RewardVisualizer GetById(int visualizerId)
    {
      // A missing id is logged and answered with the shared default instance, so callers never get
      // null from here.
      if (_data.ContainsKey(visualizerId))
      {
        RewardVisualizer result;
        _data.TryGetValue(visualizerId, out result);
        return result;
      }
      Sh.Utils.Log.Logger.Error("Can't find visualizer with id " + visualizerId);
      return RewardVisualizer.DefaultInstance;
    }
  }
}
