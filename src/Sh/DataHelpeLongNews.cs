/*
 * Holds repeated LongNews messages read through a lazy stream reader. SetDataReader and Clear pass
 * straight through to the collection, and GetAllNews copies the current collection into a new list
 * on each call.
 */
using System.Linq;
using Sh.Settings;

namespace Sh
{
    public class DataHelpeLongNews : IDataHelperElement
    {
        private readonly IMessagesCollection<LongNews> _data;
        public DataHelpeLongNews()
        {
            _data = MessagesReaderFactory.CreateForRepeated(LongNews.DefaultInstance, 978);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _data.SetDataReader(reader);
        }

        public void Clear()
        {
            _data.Clear();
        }

        public System.Collections.Generic.List<LongNews> GetAllNews()
	    {
            return _data.GetCollection().ToList();
	    }
    }
}
