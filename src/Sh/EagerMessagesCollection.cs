/*
 * Holds a repeated protobuf field that is parsed into a read-only collection as soon as a reader
 * is supplied. Before that, GetCollection returns the collection from
 * ReadOnlyCollectionsCache.Get. Clear keeps the parsed data.
 */
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;

namespace Sh
{
    public class EagerMessagesCollection<TProtoMessage> : IMessagesCollection<TProtoMessage>, IDataHelperElement
		where TProtoMessage : class, IMessageLite
	{
		private readonly TProtoMessage _defaultInstance;
		private readonly uint _tag;
		private ReadOnlyCollection<TProtoMessage> _array;

		public EagerMessagesCollection(TProtoMessage defaultInstance, uint tag)
		{
			_defaultInstance = defaultInstance;
			_tag = tag;
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			try
			{
				_array = reader.ReadMessageArray(_defaultInstance, _tag);
			}
			catch (System.Exception ex)
			{
				BattleEmulation.PortableLog.Warning("Cannot parse settings: " + ex);
				// The failure is logged and rethrown, and the previously read collection stays in
				// place.
				throw;
			}
		}

		public void Clear()
		{
		}

		public ReadOnlyCollection<TProtoMessage> GetCollection()
		{
			return _array ?? ReadOnlyCollectionsCache.Get<TProtoMessage>();
		}

		public bool IsReady()
		{
			return _array != null;
		}
    }
}
