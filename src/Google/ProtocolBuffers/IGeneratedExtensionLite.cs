/*
 * Exposes an extension's field number, its containing type, its field descriptor and its default
 * message instance.
 */
namespace Google.ProtocolBuffers
{
    public interface IGeneratedExtensionLite
    {
        int Number { get; }
        object ContainingType { get; }
        IMessageLite MessageDefaultInstance { get; }
        IFieldDescriptorLite Descriptor { get; }
    }
}
