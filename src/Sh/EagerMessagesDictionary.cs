/*
 * Parses a repeated protobuf field into an id-keyed dictionary as soon as a reader is supplied,
 * and keeps a read-only snapshot of its values. Before any reader is set, queries report no keys
 * and a zero count, and return the ReadOnlyCollectionsCache fallback and the default instance.
 * Clear and PreloadRange do nothing, so parsed data stays until the next SetDataReader.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BattleEmulation;
using Google.ProtocolBuffers;

namespace Sh
{
    public class EagerMessagesDictionary<TProtoMessage> : IMessagesDictionary<TProtoMessage>, IDataHelperElement
		where TProtoMessage : class, IMessageLite
	{
		private readonly TProtoMessage _defaultInstance;
		private readonly uint _tag;
		private Dictionary<int, TProtoMessage> _dictionary;
		private ReadOnlyCollection<TProtoMessage> _values;

		public EagerMessagesDictionary(TProtoMessage defaultInstance, uint tag)
		{
			_defaultInstance = defaultInstance;
			_tag = tag;
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			try
			{
				_dictionary = reader.ReadMessagesDictionary(_defaultInstance, _tag);
				_values = new ReadOnlyCollection<TProtoMessage>(_dictionary.Values.ToList());
			}
			catch (System.Exception ex)
			{
				BattleEmulation.PortableLog.Warning("Cannot parse settings: " + ex);
				throw;
			}
		}

		public void Clear()
		{
		}

		public ReadOnlyCollection<TProtoMessage> GetValues()
		{
			return _values ?? ReadOnlyCollectionsCache.Get<TProtoMessage>();
		}

		public bool ContainsKey(int id)
		{
			return _dictionary != null && _dictionary.ContainsKey(id);
		}

		public bool TryGetValue(int id, out TProtoMessage result)
		{
			result = _defaultInstance;
			// When a dictionary exists, a miss leaves result null because Dictionary.TryGetValue
			// overwrites it; the default instance remains only when nothing was parsed.
			return _dictionary != null && _dictionary.TryGetValue(id, out result);
		}

		public int GetCount()
		{
			return _dictionary != null ? _dictionary.Count : 0;
		}

		public void PreloadRange(List<int> ids)
		{
		}

		public TProtoMessage GetFirstOrDefault()
		{
			// Returns the first entry in dictionary order, or the default instance when nothing
			// was parsed or the dictionary is empty.
			return (_dictionary != null ? _dictionary.FirstOrDefault().Value : null) ?? _defaultInstance;
		}

		public bool IsReady()
		{
			return _dictionary != null;
		}
    }
}
