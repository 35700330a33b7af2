/*
 * Read-only collection of protobuf messages filled through the data helper reader, with a check
 * for whether it is ready.
 */
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;

namespace Sh
{
    public interface IMessagesCollection<TProtoMessage> : IDataHelperElement where TProtoMessage : IMessageLite
    {
        ReadOnlyCollection<TProtoMessage> GetCollection();

        bool IsReady();
    }
}
