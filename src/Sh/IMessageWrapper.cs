/*
 * Wraps one protobuf message that is read through the data helper reader, with a check for whether
 * it is ready.
 */
using Google.ProtocolBuffers;

namespace Sh
{
    public interface IMessageWrapper<TProtoMessage> : IDataHelperElement
        where TProtoMessage : IMessageLite
    {
        TProtoMessage GetMessage();

        bool IsReady();
    }
}
