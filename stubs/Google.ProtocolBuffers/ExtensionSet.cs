// Stand-in for the protocol-buffers runtime (not shipped with the project): the extension values of one message.
using System;
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Extension values by field number, kept in field-number order for writing.
    /// </summary>
    internal sealed class ExtensionSet
    {
        private readonly SortedDictionary<int, KeyValuePair<IGeneratedExtensionLite, object>> fields = new SortedDictionary<int, KeyValuePair<IGeneratedExtensionLite, object>>();

        public int Count
        {
            get { return fields.Count; }
        }

        /// <summary>
        /// Reads the field whose tag was just read into the set when the registry knows it as an
        /// extension of the containing type; skips it otherwise.
        /// </summary>
        public bool ParseField(Type containingType, ICodedInputStream input, ExtensionRegistry registry, uint tag)
        {
            IGeneratedExtensionLite extension = registry[containingType, WireFormat.GetTagFieldNumber(tag)];
            // Only a registered message-typed extension with a length-delimited tag is read here,
            // and every other extension is skipped; the library runtime also parses scalar, enum
            // and repeated extensions.
            if (extension == null || extension.MessageDefaultInstance == null || WireFormat.GetTagWireType(tag) != WireFormat.WireType.LengthDelimited)
            {
                return input.SkipField();
            }
            Set(extension, input.ReadMessage(extension.MessageDefaultInstance, registry));
            return true;
        }

        public bool Has(IGeneratedExtensionLite extension)
        {
            return fields.ContainsKey(extension.Number);
        }

        public object Get(IGeneratedExtensionLite extension)
        {
            KeyValuePair<IGeneratedExtensionLite, object> entry;
            return fields.TryGetValue(extension.Number, out entry) ? entry.Value : null;
        }

        public void Set(IGeneratedExtensionLite extension, object value)
        {
            if (value == null)
            {
                fields.Remove(extension.Number);
            }
            else
            {
                fields[extension.Number] = new KeyValuePair<IGeneratedExtensionLite, object>(extension, value);
            }
        }

        public void Clear(IGeneratedExtensionLite extension)
        {
            fields.Remove(extension.Number);
        }

        public void MergeFrom(ExtensionSet other)
        {
            foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in other.fields)
            {
                // An entry from other replaces any entry at the same field number, whereas the
                // library runtime merges message-valued extensions and appends repeated ones.
                fields[entry.Key] = entry.Value;
            }
        }

        public int SerializedSize
        {
            get
            {
                int size = 0;
                foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in fields)
                {
                    size += CodedOutputStream.ComputeMessageSize(entry.Key, entry.Value.Value as IMessageLite);
                }
                return size;
            }
        }

        public bool IsInitialized
        {
            get
            {
                foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in fields)
                {
                    // Only values that implement IBuilderMessage are checked, and all others count
                    // as initialized, whereas the library runtime asks every message-valued
                    // extension whether it is initialized.
                    IBuilderMessage message = entry.Value.Value as IBuilderMessage;
                    if (message != null && !message.IsInitialized)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Writes, in field-number order, the extensions from number <paramref name="from"/> up to
        /// but not including <paramref name="end"/>; returns where the next call starts.
        /// </summary>
        public int WriteRange(int from, int end, ICodedOutputStream output)
        {
            foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in fields)
            {
                if (entry.Key >= from && entry.Key < end)
                {
                    output.WriteMessage(entry.Key, entry.Value.Value as IMessageLite);
                }
            }
            return end;
        }

        public bool Equals(ExtensionSet other)
        {
            if (other == null || other.fields.Count != fields.Count)
            {
                return false;
            }
            foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in fields)
            {
                KeyValuePair<IGeneratedExtensionLite, object> otherEntry;
                if (!other.fields.TryGetValue(entry.Key, out otherEntry) || !object.Equals(entry.Value.Value, otherEntry.Value))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ExtensionSet);
        }

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in fields)
            {
                hash ^= entry.Key.GetHashCode() ^ entry.Value.Value.GetHashCode();
            }
            return hash;
        }

        public void PrintTo(TextWriter writer)
        {
            foreach (KeyValuePair<int, KeyValuePair<IGeneratedExtensionLite, object>> entry in fields)
            {
                MessagePrinter.PrintField("[" + entry.Value.Key.Descriptor.FullName + "]", true, entry.Value.Value, writer);
            }
        }
    }

    /// <summary>
    /// A builder-style message, which can report missing required fields.
    /// </summary>
    internal interface IBuilderMessage
    {
        bool IsInitialized { get; }
    }

    /// <summary>
    /// Text form of messages, one "name: value" line a field; nested messages in braces.
    /// </summary>
    internal static class MessagePrinter
    {
        public static void PrintField(string name, bool hasValue, object value, TextWriter writer)
        {
            if (!hasValue || value == null)
            {
                return;
            }
            IMessageLite message = value as IMessageLite;
            if (message != null)
            {
                writer.WriteLine(name + " {");
                StringWriter inner = new StringWriter();
                PrintMessage(message, inner);
                foreach (string line in inner.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    writer.WriteLine("  " + line.TrimEnd('\r'));
                }
                writer.WriteLine("}");
            }
            else if (value is string)
            {
                writer.WriteLine(name + ": \"" + ((string) value).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            }
            else if (value is bool)
            {
                writer.WriteLine(name + ": " + ((bool) value ? "true" : "false"));
            }
            else if (value is IFormattable)
            {
                writer.WriteLine(name + ": " + ((IFormattable) value).ToString(null, System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                writer.WriteLine(name + ": " + value);
            }
        }

        public static void PrintList<T>(string name, IEnumerable<T> list, TextWriter writer)
        {
            if (list == null)
            {
                return;
            }
            foreach (T element in list)
            {
                PrintField(name, true, element, writer);
            }
        }

        public static void PrintMessage(IMessageLite message, TextWriter writer)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            message.PrintTo(text);
            writer.Write(text.ToString());
        }
    }
}
