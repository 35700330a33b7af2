/*
 * Exposes fake social network data: characters as a plain collection and wallposts as a dictionary
 * keyed by id, both read lazily through the reader given to SetDataReader.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh
{
  public class DataHelperFakeSocialNetwork : IDataHelperElement
  {
    public DataHelperFakeSocialNetwork()
    {
      _characters = MessagesReaderFactory.CreateForRepeated<FakeSocialCharacter>(FakeSocialCharacter.DefaultInstance, 490u);
      _wallposts = MessagesReaderFactory.CreateForRepeatedWithId<FakeWallpost>(FakeWallpost.DefaultInstance, 498u);
    }
    
    public void SetDataReader(LazyCodedInputStreamReader reader)
    {
      _characters.SetDataReader(reader);
      _wallposts.SetDataReader(reader);
    }
    
    public void Clear()
    {
      _characters.Clear();
      _wallposts.Clear();
    }

    public IList<FakeSocialCharacter> GetAllCharacters()
    {
      return _characters.GetCollection();
    }
    
    public FakeWallpost GetWallpostById(int id)
    {
      FakeWallpost wallpost;
      // Unlike the diamond lookup, a missing wallpost yields null without logging.
      if (!_wallposts.TryGetValue(id, out wallpost))
      {
        return null;
      }
      
      return wallpost;
    }
    
    
    readonly IMessagesCollection<FakeSocialCharacter> _characters;
    readonly IMessagesDictionary<FakeWallpost> _wallposts;
  }
}
