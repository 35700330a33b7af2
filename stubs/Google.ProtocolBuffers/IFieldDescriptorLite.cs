// Stand-in for the protocol-buffers runtime (not shipped with the project): what an extension field declares.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface IFieldDescriptorLite
    {
        string FullName { get; }
        int FieldNumber { get; }
        FieldType FieldType { get; }
        bool IsRepeated { get; }
        bool IsExtension { get; }
        IEnumLiteMap EnumType { get; }
    }
}
