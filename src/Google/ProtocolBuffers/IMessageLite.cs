using System;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Base contract for every message type used in client-server data.
    /// </summary>
    public interface IMessageLite
    {
        /// <summary>
        /// Creates a message read from the given input.
        /// </summary>
        IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>
        ///   Serializes and writes the message using the given
        ///   <see cref="ICodedOutputStream"/>.
        /// </summary>
        void WriteTo(ICodedOutputStream output);

        /// <summary>
        /// Serializes the message and writes it to the given stream, prefixed with its length.
        /// </summary>
        void WriteDelimitedTo(Stream output);

        /// <summary>
        ///   Returns the serialized size of the message.
        /// </summary>
        Int32 SerializedSize { get; }
        
        /// <summary>
        /// Outputs a textual representation of the message into the parameter writer.
        /// </summary>
        void PrintTo(StringBuilder writer);

        ByteString ToByteString();

        byte[] ToByteArray();

        /// <summary>
        /// Writes no length prefix, unlike WriteDelimitedTo, so a reader must know by other means
        /// where the message ends.
        /// </summary>
        void WriteTo(Stream output);

        /// <summary>
        /// Default instance without the generic type, for code that only holds an IMessageLite.
        /// </summary>
        IMessageLite WeakDefaultInstanceForType { get; }
    }

    public interface IMessageLite<TMessage> : IMessageLite
    {
        /// <summary>
        /// Gets the message type's default instance.
        /// </summary>
        TMessage DefaultInstanceForType { get; }
    }
}
