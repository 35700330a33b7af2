// Stand-in for the protocol-buffers runtime (not shipped with the project): one extension field.
using System;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// An extension of TContainingType at a field number, holding a TExtensionType.
    /// </summary>
    public class GeneratedExtensionLite<TContainingType, TExtensionType> : IGeneratedExtensionLite, IExtensionContainingType
        where TContainingType : IMessageLite
    {
        private readonly TContainingType containingTypeDefaultInstance;
        private readonly TExtensionType defaultValue;
        private readonly IMessageLite messageDefaultInstance;
        private readonly ExtensionDescriptorLite descriptor;

        public GeneratedExtensionLite(string fullName, TContainingType containingTypeDefaultInstance, TExtensionType defaultValue,
            IMessageLite messageDefaultInstance, IEnumLiteMap enumTypeMap, int number, FieldType type)
        {
            this.containingTypeDefaultInstance = containingTypeDefaultInstance;
            this.defaultValue = defaultValue;
            this.messageDefaultInstance = messageDefaultInstance;
            descriptor = new ExtensionDescriptorLite(fullName, enumTypeMap, number, type);
        }

        public int Number
        {
            get { return descriptor.FieldNumber; }
        }

        public object ContainingType
        {
            get { return containingTypeDefaultInstance; }
        }

        Type IExtensionContainingType.ContainingClrType
        {
            get { return typeof(TContainingType); }
        }

        public IMessageLite MessageDefaultInstance
        {
            get { return messageDefaultInstance; }
        }

        public IFieldDescriptorLite Descriptor
        {
            get { return descriptor; }
        }

        public TExtensionType DefaultValue
        {
            get { return defaultValue; }
        }

        private sealed class ExtensionDescriptorLite : IFieldDescriptorLite
        {
            private readonly string fullName;
            private readonly IEnumLiteMap enumTypeMap;
            private readonly int number;
            private readonly FieldType type;

            public ExtensionDescriptorLite(string fullName, IEnumLiteMap enumTypeMap, int number, FieldType type)
            {
                this.fullName = fullName;
                this.enumTypeMap = enumTypeMap;
                this.number = number;
                this.type = type;
            }

            public string FullName { get { return fullName; } }
            public int FieldNumber { get { return number; } }
            public FieldType FieldType { get { return type; } }
            /// <summary>
            /// This stub has no repeated extensions, so the value is always false; the library
            /// supports repeated extensions.
            /// </summary>
            public bool IsRepeated { get { return false; } }
            public bool IsExtension { get { return true; } }
            public IEnumLiteMap EnumType { get { return enumTypeMap; } }
        }
    }
}
