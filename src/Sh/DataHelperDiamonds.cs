/*
 * Holds diamond settings as a dictionary keyed by id, read lazily from a repeated message, and
 * returns either the full list or a single diamond by id.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
  public class DataHelperDiamonds : IDataHelperElement
  {
    public DataHelperDiamonds()
    {
      _data = MessagesReaderFactory.CreateForRepeatedWithId<Diamond>(Diamond.DefaultInstance, 298u);
    }
    
    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _data.SetDataReader(reader);
    }
    
    public void Clear()
    {
      _data.Clear();
    }
    
    public IList<Diamond> GetDiamondsList()
    {
      return _data.GetValues();
    }

    public Diamond GetDiamond(int id)
    {
      Diamond diamond;
      // A missing id is logged as an error and returns null.
      if (!_data.TryGetValue(id, out diamond))
      {
        Logger.Error("No diamond " + id);
        return null;
      }
      
      return diamond;
    }
    
    readonly IMessagesDictionary<Diamond> _data;
  }
}
