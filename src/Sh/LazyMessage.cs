/*
 * Wraps one protobuf message that is parsed from the reader on first access and kept until Clear
 * or a new reader. Unlike the eager wrapper, GetMessage returns null when the reader has no entry
 * for the tag, and it tries to read again on each call.
 */
using System;
using Google.ProtocolBuffers;

namespace Sh
{
    public class LazyMessage<TProtoMessage> : IMessageWrapper<TProtoMessage>, IDataHelperElement
		where TProtoMessage : class, IMessageLite
	{
		private readonly TProtoMessage _defaultInstance;
		private readonly uint _tag;

		private TProtoMessage _element;
		private LazyCodedInputStreamReader _reader;

		public LazyMessage(TProtoMessage defaultInstance, uint tag)
		{
			_defaultInstance = defaultInstance;
			_tag = tag;
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			Clear();
			_reader = reader;
		}

		public TProtoMessage GetMessage()
		{
			TryLoad();
			return _element;
		}

		public void Clear()
		{
			_element = null;
		}

		public bool IsReady()
		{
			return (_reader != null) && (_element != null);
		}

		private void TryLoad()
		{
			if (IsReady())
			{
				return;
			}

			try
			{
				_element = _reader.ReadMessage(_defaultInstance, _tag);
			}
			catch (Exception ex)
			{
				BattleEmulation.PortableLog.Warning("Cannot parse settings: " + ex);
				throw;
			}
		}
    }
}
