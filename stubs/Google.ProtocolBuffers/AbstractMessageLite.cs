// Stand-in for the protocol-buffers runtime (not shipped with the project): bases of the builder-style generated messages.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// A builder that a parser can fill without knowing its message type.
    /// </summary>
    public interface IBuilderLite
    {
        /// <summary>
        /// This stub's builder interface declares only these three members, while the library's
        /// IBuilderLite also declares weak clear, clone, build and merge members, among them
        /// merging from another message or from a ByteString.
        /// </summary>
        bool IsInitialized { get; }
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
        IMessageLite WeakBuildPartial();
    }

    /// <summary>
    /// A message built through a builder (TBuilder) and read through it.
    /// </summary>
    public abstract class AbstractMessageLite<TMessage, TBuilder> : IMessageLite<TMessage>, IBuilderMessage
        where TBuilder : IBuilderLite
    {
        public abstract TMessage DefaultInstanceForType { get; }

        public IMessageLite WeakDefaultInstanceForType
        {
            get { return (IMessageLite) DefaultInstanceForType; }
        }

        public abstract bool IsInitialized { get; }

        public abstract void WriteTo(ICodedOutputStream output);

        public abstract int SerializedSize { get; }

        public abstract TBuilder CreateBuilderForType();

        public abstract TBuilder ToBuilder();

        public abstract void PrintTo(TextWriter writer);

        public void PrintTo(StringBuilder writer)
        {
            PrintTo(new StringWriter(writer));
        }

        /// <summary>
        /// Parses through a new builder; missing required fields are let through, as for nested
        /// messages.
        /// </summary>
        public virtual IMessageLite Create(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            TBuilder builder = CreateBuilderForType();
            builder.WeakMergeFrom(input, extensionRegistry);
            return builder.WeakBuildPartial();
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

        public override string ToString()
        {
            StringWriter text = new StringWriter();
            PrintTo(text);
            return text.ToString();
        }
    }

    public abstract class GeneratedMessageLite<TMessage, TBuilder> : AbstractMessageLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage ThisMessage { get; }

        protected static void PrintField(string name, bool hasValue, object value, TextWriter writer)
        {
            MessagePrinter.PrintField(name, hasValue, value, writer);
        }

        protected static void PrintField<T>(string name, IEnumerable<T> list, TextWriter writer)
        {
            MessagePrinter.PrintList(name, list, writer);
        }
    }

    public abstract class ExtendableMessageLite<TMessage, TBuilder> : GeneratedMessageLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        internal readonly ExtensionSet extensions = new ExtensionSet();

        public bool HasExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            return extensions.Has(extension);
        }

        public TExtension GetExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            object value = extensions.Get(extension);
            return value == null ? extension.DefaultValue : (TExtension) value;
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

        protected ExtensionWriter CreateExtensionWriter(ExtendableMessageLite<TMessage, TBuilder> message)
        {
            return new ExtensionWriter(message.extensions);
        }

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
            ExtendableMessageLite<TMessage, TBuilder> other = obj as ExtendableMessageLite<TMessage, TBuilder>;
            return other != null && extensions.Equals(other.extensions);
        }

        public override int GetHashCode()
        {
            return extensions.GetHashCode();
        }

        public override void PrintTo(TextWriter writer)
        {
            extensions.PrintTo(writer);
        }
    }

    public abstract class AbstractBuilderLite<TMessage, TBuilder> : IBuilderLite
        where TBuilder : AbstractBuilderLite<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }

        public abstract bool IsInitialized { get; }

        public abstract TBuilder Clear();

        public abstract TBuilder Clone();

        public abstract TMessage Build();

        public abstract TMessage BuildPartial();

        public abstract TMessage DefaultInstanceForType { get; }

        public abstract TBuilder MergeFrom(IMessageLite other);

        public abstract TBuilder MergeFrom(ICodedInputStream input);

        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        public virtual TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.RawBytes, extensionRegistry);
        }

        public virtual TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            MergeFrom(input, extensionRegistry);
            input.CheckLastTagZero();
            return ThisBuilder;
        }

        public virtual TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream codedInput = CodedInputStream.CreateInstance(input);
            MergeFrom(codedInput, extensionRegistry);
            codedInput.CheckLastTagZero();
            return ThisBuilder;
        }

        public virtual TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(MessageStreams.ReadDelimited(input), extensionRegistry);
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(input, extensionRegistry);
        }

        IMessageLite IBuilderLite.WeakBuildPartial()
        {
            return (IMessageLite) BuildPartial();
        }
    }

    public abstract class ExtendableBuilderLite<TMessage, TBuilder> : GeneratedBuilderLite<TMessage, TBuilder>
        where TMessage : ExtendableMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected override bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return MessageBeingBuilt.extensions.ParseField(typeof(TMessage), input, extensionRegistry, tag);
        }

        protected void MergeExtensionFields(ExtendableMessageLite<TMessage, TBuilder> other)
        {
            MessageBeingBuilt.extensions.MergeFrom(other.extensions);
        }

        public bool HasExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            return MessageBeingBuilt.HasExtension(extension);
        }

        public TExtension GetExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            return MessageBeingBuilt.GetExtension(extension);
        }

        public TBuilder SetExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension, TExtension value)
        {
            MessageBeingBuilt.extensions.Set(extension, value);
            return ThisBuilder;
        }

        public TBuilder ClearExtension<TExtension>(GeneratedExtensionLite<TMessage, TExtension> extension)
        {
            MessageBeingBuilt.extensions.Clear(extension);
            return ThisBuilder;
        }
    }
}
