/*
 * Protobuf messages keyed by int id and fed through the data helper reader. It offers key lookup,
 * a count, read-only values, the first entry or a default, and preloading of a given id list, plus
 * a check for whether it is ready.
 */
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;

namespace Sh
{
    public interface IMessagesDictionary<TProtoMessage> : IDataHelperElement where TProtoMessage : IMessageLite
    {
        ReadOnlyCollection<TProtoMessage> GetValues();

        bool ContainsKey(int id);

        bool TryGetValue(int id, out TProtoMessage result);

        int GetCount();

        void PreloadRange(System.Collections.Generic.List<int> ids);

        TProtoMessage GetFirstOrDefault();

        bool IsReady();
    }
}
