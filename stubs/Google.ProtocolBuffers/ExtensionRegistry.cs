// Stand-in for the protocol-buffers runtime (not shipped with the project): extensions known to a parser.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Extensions by the message type they extend and their field number. A parser given a
    /// registry reads a registered extension into the message; any other field is skipped.
    /// A value type, so that a generated constructor called with two nulls means the field
    /// values and not the parsing constructor; its default value is an empty registry.
    /// </summary>
    public struct ExtensionRegistry
    {
        private readonly Dictionary<KeyValuePair<Type, int>, IGeneratedExtensionLite> extensions;

        private ExtensionRegistry(Dictionary<KeyValuePair<Type, int>, IGeneratedExtensionLite> extensions)
        {
            this.extensions = extensions;
        }

        public static ExtensionRegistry Empty
        {
            get { return default(ExtensionRegistry); }
        }

        public static ExtensionRegistry CreateInstance()
        {
            return new ExtensionRegistry(new Dictionary<KeyValuePair<Type, int>, IGeneratedExtensionLite>());
        }

        public void Add(IGeneratedExtensionLite extension)
        {
            if (extensions == null)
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
                IGeneratedExtensionLite extension = null;
                if (extensions != null)
                {
                    extensions.TryGetValue(new KeyValuePair<Type, int>(containingType, fieldNumber), out extension);
                }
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
