// Stand-in for the protocol-buffers runtime (not shipped with the project): base of the immutable generated messages.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// An immutable message: it parses in its constructor from an ICodedInputStream and writes
    /// itself with WriteTo.
    /// </summary>
    public abstract class GeneratedMessageLite<TMessage> : IMessageLite<TMessage>
        where TMessage : IMessageLite
    {
        public abstract IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        public abstract TMessage DefaultInstanceForType { get; }

        public IMessageLite WeakDefaultInstanceForType
        {
            get { return DefaultInstanceForType; }
        }

        public abstract void WriteTo(ICodedOutputStream output);

        public abstract int SerializedSize { get; }

        /// <summary>
        /// A message overrides one of the two PrintTo forms.
        /// </summary>
        public virtual void PrintTo(StringBuilder writer)
        {
            PrintTo(new StringWriter(writer));
        }

        public virtual void PrintTo(TextWriter writer)
        {
        }

        public virtual bool IsInitialized
        {
            get { return true; }
        }

        /// <summary>
        /// A field that the message does not know is skipped.
        /// </summary>
        protected virtual bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag)
        {
            return input.SkipField();
        }

        public void WriteTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        public void WriteDelimitedTo(Stream output)
        {
            MessageStreams.WriteDelimited(this, output);
        }

        public byte[] ToByteArray()
        {
            return MessageStreams.ToByteArray(this);
        }

        public ByteString ToByteString()
        {
            return ByteString.Attach(ToByteArray());
        }

        protected static void PrintField(string name, bool hasValue, object value, StringBuilder writer)
        {
            StringWriter text = new StringWriter(writer);
            MessagePrinter.PrintField(name, hasValue, value, text);
        }

        protected static void PrintField<T>(string name, IEnumerable<T> list, StringBuilder writer)
        {
            StringWriter text = new StringWriter(writer);
            MessagePrinter.PrintList(name, list, text);
        }

        protected static void PrintField(string name, bool hasValue, object value, TextWriter writer)
        {
            MessagePrinter.PrintField(name, hasValue, value, writer);
        }

        protected static void PrintField<T>(string name, IEnumerable<T> list, TextWriter writer)
        {
            MessagePrinter.PrintList(name, list, writer);
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            PrintTo(text);
            return text.ToString();
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public static Builder CreateBuilder(TMessage prototype)
        {
            return new Builder().MergeFrom(prototype);
        }

        /// <summary>
        /// Builds a message by merging whole messages: their bytes are concatenated and parsed
        /// once, so a later scalar wins and repeated fields add up, as on the wire. A message
        /// that needs field setters declares its own Builder.
        /// </summary>
        public class Builder : IBuilderLite
        {
            private readonly MemoryStream merged = new MemoryStream();
            private TMessage single;
            private int count;
            private ExtensionRegistry registry = ExtensionRegistry.Empty;

            public virtual Builder MergeFrom(TMessage other)
            {
                if (other != null)
                {
                    byte[] bytes = other.ToByteArray();
                    merged.Write(bytes, 0, bytes.Length);
                    single = other;
                    count++;
                }
                return this;
            }

            /// <summary>
            /// This is always true in this stub, unlike the library's builders, which report
            /// whether required fields are set.
            /// </summary>
            public bool IsInitialized
            {
                get { return true; }
            }

            /// <summary>
            /// One merged message is returned as it is, extensions included.
            /// </summary>
            public virtual TMessage BuildPartial()
            {
                if (count == 1)
                {
                    return single;
                }
                return (TMessage) DefaultInstanceOf().Create(CodedInputStream.CreateInstance(merged.ToArray()), registry);
            }

            /// <summary>
            /// This returns BuildPartial with no check, so missing required fields never throw
            /// here; the library's Build throws UninitializedMessageException in that case.
            /// </summary>
            public TMessage Build()
            {
                return BuildPartial();
            }

            IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
            {
                registry = extensionRegistry;
                MergeFrom((TMessage) DefaultInstanceOf().Create(input, extensionRegistry));
                return this;
            }

            IMessageLite IBuilderLite.WeakBuildPartial()
            {
                return BuildPartial();
            }

            private static IMessageLite DefaultInstanceOf()
            {
                return (IMessageLite) typeof(TMessage).GetProperty("DefaultInstance").GetValue(null, null);
            }
        }
    }

    /// <summary>
    /// An immutable message that also carries extension fields, read by field number through the
    /// registry given to the parser.
    /// </summary>
    public abstract class ExtendableMessageLite<TMessage> : GeneratedMessageLite<TMessage>
        where TMessage : IMessageLite
    {
        private readonly ExtensionSet extensions = new ExtensionSet();

        protected override bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag)
        {
            return extensions.ParseField(typeof(TMessage), input, extensionRegistry, tag);
        }

        public bool HasExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            return extensions.Has(extension);
        }

        /// <summary>
        /// The extension's value, or its default (null for a message) when the message lacks it.
        /// </summary>
        public TExtension GetExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            object value = extensions.Get(extension);
            return value == null ? extension.DefaultValue : (TExtension) value;
        }

        /// <summary>
        /// This stub changes the message itself and returns it, whereas in the library messages are
        /// immutable and extensions are set through a builder.
        /// </summary>
        public TMessage SetExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension, TExtension value)
        {
            extensions.Set(extension, value);
            return (TMessage) (object) this;
        }

        public int ExtensionCount
        {
            get { return extensions.Count; }
        }

        protected bool ExtensionsAreInitialized
        {
            get { return extensions.IsInitialized; }
        }

        protected int ExtensionsSerializedSize
        {
            get { return extensions.SerializedSize; }
        }

        protected ExtensionWriter CreateExtensionWriter(ExtendableMessageLite<TMessage> message)
        {
            return new ExtensionWriter(message.extensions);
        }

        /// <summary>
        /// Writes the extensions in field-number order, each call those below the given number.
        /// </summary>
        public sealed class ExtensionWriter
        {
            private readonly ExtensionSet extensions;
            private int next;

            internal ExtensionWriter(ExtensionSet extensions)
            {
                this.extensions = extensions;
            }

            public void WriteUntil(int end, ICodedOutputStream output)
            {
                next = extensions.WriteRange(next, end, output);
            }
        }

        public override bool Equals(object obj)
        {
            ExtendableMessageLite<TMessage> other = obj as ExtendableMessageLite<TMessage>;
            return other != null && extensions.Equals(other.extensions);
        }

        public override int GetHashCode()
        {
            return extensions.GetHashCode();
        }

        public override void PrintTo(StringBuilder writer)
        {
            extensions.PrintTo(new StringWriter(writer));
        }
    }

    internal static class MessageStreams
    {
        public static byte[] ToByteArray(IMessageLite message)
        {
            MemoryStream bytes = new MemoryStream();
            CodedOutputStream output = CodedOutputStream.CreateInstance(bytes);
            message.WriteTo(output);
            output.Flush();
            return bytes.ToArray();
        }

        public static void WriteDelimited(IMessageLite message, Stream output)
        {
            byte[] bytes = ToByteArray(message);
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            codedOutput.WriteRawVarint32((uint) bytes.Length);
            codedOutput.WriteRawBytes(bytes);
            codedOutput.Flush();
        }

        /// <summary>
        /// Reads a varint length and that many bytes from the stream.
        /// </summary>
        public static byte[] ReadDelimited(Stream input)
        {
            int length = 0;
            for (int shift = 0; ; shift += 7)
            {
                int b = input.ReadByte();
                if (b < 0)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                if (shift >= 35)
                {
                    throw InvalidProtocolBufferException.MalformedVarint();
                }
                length |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    break;
                }
            }
            byte[] bytes = new byte[length];
            int read = 0;
            while (read < length)
            {
                int count = input.Read(bytes, read, length - read);
                if (count <= 0)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                read += count;
            }
            return bytes;
        }
    }
}
