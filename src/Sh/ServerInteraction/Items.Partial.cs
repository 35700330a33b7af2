/*
 * An immutable protocol-buffer-lite message holding an item entry with an optional index and
 * count, built either from values or by parsing a coded stream. Fields 1, 2 and 3 are read by the
 * parsing constructor and written in that order by WriteTo, and the presence flags decide whether
 * index and count go on the wire. Equality compares the item and compares index and count only
 * when they are present. The size calculation mirrors WriteTo field for field.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class StoredItem : pb::GeneratedMessageLite<StoredItem>
    {
        private static readonly StoredItem defaultInstance;

        private readonly Sh.Settings.ItemEntry item_;
        private readonly bool hasIndex;
        private readonly int index_;
        private readonly bool hasCount;
        /// <summary>
        /// Defaults to 1, so a message without field 3 reports Count 1 while HasCount stays false.
        /// </summary>
        private readonly int count_ = 1;

        private StoredItem()
        {
        }

        /// <summary>
        /// A null index or count leaves its flag false, so index stays 0 and count stays 1.
        /// </summary>
        public StoredItem(Sh.Settings.ItemEntry _item, int? _index, int? _count)
        {
            item_ = _item;
            if (_index.HasValue)
            {
                index_ = _index.Value;
                hasIndex = true;
            }
            if (_count.HasValue)
            {
                count_ = _count.Value;
                hasCount = true;
            }
        }

        public StoredItem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            uint tag;
            while (input.ReadTag(out tag))
            {
                // Each tag is the field number shifted left by three, combined with the wire type:
                // 10 is field 1 length-delimited, 16 is field 2 varint, and 24 is field 3 varint.
                switch (tag)
                {
                    case 0:
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                    default:
                        {
                            // An end-group tag ends parsing when this message is nested as a
                            // group. Any other unrecognised tag is handed to ParseUnknownField.
                            if (pb::WireFormat.IsEndGroupTag(tag))
                            {
                                input.CheckLastTagZero();

                                return;
                            }
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                    case 10:
                        {
                            item_ = input.ReadMessage<Sh.Settings.ItemEntry>(Sh.Settings.ItemEntry.DefaultInstance, extensionRegistry);
                            break;
                        }
                    case 16:
                        {
                            // The presence flag takes the read's result rather than being set to
                            // true unconditionally.
                            hasIndex = input.ReadInt32(out index_);
                            break;
                        }
                    case 24:
                        {
                            hasCount = input.ReadInt32(out count_);
                            break;
                        }
                }
            }
            input.CheckLastTagZero();
        }

        static StoredItem()
        {
            // The default instance has a null item, index 0 with HasIndex true, and count 1 with
            // HasCount true, because 0 and 1 reach the constructor as non-null nullable ints.
            defaultInstance = new StoredItem(null, 0, 1);
            // This line only touches the descriptor; the comparison's result is discarded.
            object.ReferenceEquals(Sh.ServerInteraction.Proto.StoredItem.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            return new StoredItem(input, extensionRegistry);
        }

        public static StoredItem DefaultInstance {
            get { return defaultInstance; }
        }

        public override StoredItem DefaultInstanceForType {
            get { return DefaultInstance; }
        }

        public Sh.Settings.ItemEntry Item {
            get { return item_; }
        }

        public bool HasIndex {
            get { return hasIndex; }
        }
        public int Index {
            get { return index_; }
        }

        public bool HasCount {
            get { return hasCount; }
        }
        public int Count {
            get { return count_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output)
        {
            CalcSerializedSize();
            if (item_ != null) { output.WriteMessage(1, item_); }
            if (hasIndex)
            {
                output.WriteInt32(2, index_);
            }
            if (hasCount)
            {
                output.WriteInt32(3, count_);
            }
        }

        public override int SerializedSize {
            get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize()
        {
            int size = 0;
            // Each present field adds its tag size plus its payload size. With a null item and
            // both flags false, the size is 0.
            if (item_ != null) { size += pb::CodedOutputStream.ComputeMessageSize(1, item_); }
            if (hasIndex)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(2, index_);
            }
            if (hasCount)
            {
                size += pb::CodedOutputStream.ComputeInt32Size(3, count_);
            }
            return size;
        }

        public override int GetHashCode()
        {
            // A constant hash is consistent with Equals, since any two equal messages return the
            // same value.
            return 0;
        }

        public override bool Equals(object obj)
        {
            StoredItem other = obj as StoredItem;
            if (other == null)
            {
                return false;
            }
            // Items are compared through the item's own Equals, and two null items count as equal.
            if (item_ == null && other.item_ != null || item_ != null && !item_.Equals(other.item_))
            {
                return false;
            }
            // Index values are compared only when both messages carry one, so a difference in
            // presence alone makes them unequal.
            if (hasIndex != other.hasIndex || (hasIndex && !index_.Equals(other.index_)))
            {
                return false;
            }
            if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_)))
            {
                return false;
            }
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer)
        {
            // The item is passed as always present, while index and count pass their flags.
            PrintField("item", true, item_, writer);
            PrintField("index", hasIndex, index_, writer);
            PrintField("count", hasCount, count_, writer);
        }
    }
}
