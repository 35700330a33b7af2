using Google.ProtocolBuffers;

namespace Sh
{
    /// <summary>
    /// Builds the readers through which the data helpers take their part of the settings file:
    /// a single message and a repeated field are read lazily on first use, a repeated field with
    /// ids is read into a dictionary when the data reader is set.
    /// </summary>
    public static class MessagesReaderFactory
    {
        public static IMessageWrapper<TProtoMessage> CreateForMessage<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
            where TProtoMessage : class, IMessageLite
        {
            return new LazyMessage<TProtoMessage>(defaultInstance, tag);
        }

        public static IMessagesCollection<TProtoMessage> CreateForRepeated<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
            where TProtoMessage : class, IMessageLite
        {
            return new LazyMessagesCollection<TProtoMessage>(defaultInstance, tag);
        }

        public static IMessagesDictionary<TProtoMessage> CreateForRepeatedWithId<TProtoMessage>(TProtoMessage defaultInstance, uint tag)
            where TProtoMessage : class, IMessageLite
        {
            return new EagerMessagesDictionary<TProtoMessage>(defaultInstance, tag);
        }
    }
}
