/*
 * Wraps one protobuf message that is parsed as soon as a reader is supplied. If the reader has no
 * entry for the tag, nothing is stored, GetMessage falls back to the default instance and IsReady
 * stays false.
 */
using Google.ProtocolBuffers;

namespace Sh
{
    public class EagerMessage<TProtoMessage> : IMessageWrapper<TProtoMessage>, IDataHelperElement
		where TProtoMessage : class, IMessageLite
	{
		private readonly TProtoMessage _defaultInstance;
		private readonly uint _tag;
		private TProtoMessage _element;

		public EagerMessage(TProtoMessage defaultInstance, uint tag)
		{
			_defaultInstance = defaultInstance;
			_tag = tag;
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			try
			{
				_element = reader.ReadMessage(_defaultInstance, _tag);
			}
			catch (System.Exception ex)
			{
				BattleEmulation.PortableLog.Warning("Cannot parse settings: " + ex);
				// The parse failure is logged and then rethrown to the caller.
				throw;
			}
		}

		public void Clear()
		{
		}

		public TProtoMessage GetMessage()
		{
			return _element ?? _defaultInstance;
		}

		public bool IsReady()
		{
            return _element != null;
		}
    }
}
