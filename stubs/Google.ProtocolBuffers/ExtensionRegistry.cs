// Stand-in for the protocol-buffers runtime (not shipped with the project): extensions known to a parser.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Extensions by the message type they extend and their field number. A parser given a
    /// registry reads a registered extension into the message; any other field is skipped.
    /// </summary>
    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry(true);
        private readonly Dictionary<KeyValuePair<Type, int>, IGeneratedExtensionLite> extensions = new Dictionary<KeyValuePair<Type, int>, IGeneratedExtensionLite>();
        private readonly bool readOnly;

        private ExtensionRegistry(bool readOnly)
        {
            this.readOnly = readOnly;
        }

        public static ExtensionRegistry Empty
        {
            get { return empty; }
        }

        public static ExtensionRegistry CreateInstance()
        {
            return new ExtensionRegistry(false);
        }

        public void Add(IGeneratedExtensionLite extension)
        {
            if (readOnly)
            {
                throw new InvalidOperationException("The empty extension registry cannot be changed.");
            }
            ThrowHelper.ThrowIfNull(extension, "extension");
            extensions[new KeyValuePair<Type, int>(ContainingClrType(extension), extension.Number)] = extension;
        }

        public IGeneratedExtensionLite this[Type containingType, int fieldNumber]
        {
            get
            {
                IGeneratedExtensionLite extension;
                extensions.TryGetValue(new KeyValuePair<Type, int>(containingType, fieldNumber), out extension);
                return extension;
            }
        }

        private static Type ContainingClrType(IGeneratedExtensionLite extension)
        {
            IExtensionContainingType typed = extension as IExtensionContainingType;
            if (typed != null)
            {
                return typed.ContainingClrType;
            }
            return extension.ContainingType.GetType();
        }
    }

    internal interface IExtensionContainingType
    {
        Type ContainingClrType { get; }
    }
}
