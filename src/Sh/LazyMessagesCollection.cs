/*
 * Parses a repeated protobuf field on first access and caches it, tracking the load with a flag
 * rather than a null check. Until loaded, and after Clear, the collection is the one from
 * ReadOnlyCollectionsCache.Get.
 */
using System;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;

namespace Sh
{
    public class LazyMessagesCollection<TProtoMessage> : IMessagesCollection<TProtoMessage>, IDataHelperElement
		where TProtoMessage : IMessageLite
	{
		private readonly TProtoMessage _defaultInstance;
		private readonly uint _tag;

		private LazyCodedInputStreamReader _reader;
		private ReadOnlyCollection<TProtoMessage> _array;

		public LazyMessagesCollection(TProtoMessage defaultInstance, uint tag)
		{
			_defaultInstance = defaultInstance;
			_tag = tag;
			_array = ReadOnlyCollectionsCache.Get<TProtoMessage>();
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			Clear();
			_reader = reader;
		}

		private void TryLoad()
		{
			if (IsReady())
			{
				return;
			}

			try
			{
				_array = _reader.ReadMessageArray(_defaultInstance, _tag);
			}
			catch (Exception ex)
			{
				BattleEmulation.PortableLog.Warning("Cannot parse settings: " + ex);
				throw;
			}

			// Set even when the tag is absent, because ReadMessageArray then returns the cached
			// fallback collection, so a missing field is not read again until Clear.
			_loaded = true;
		}

		public ReadOnlyCollection<TProtoMessage> GetCollection()
		{
			TryLoad();
            return _array;
        }

		public void Clear()
		{
			_loaded = false;
            _array = ReadOnlyCollectionsCache.Get<TProtoMessage>();
        }

		public bool IsReady()
		{
			return _reader != null && _loaded;
		}

		private bool _loaded;
    }
}
