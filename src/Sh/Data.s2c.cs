/*
 * Defines an immutable protocol-buffer lite message that pairs a good id with a count. An entry is
 * built either from two ints or by parsing a coded input stream. The parsing constructor fills the
 * readonly fields through out parameters. WriteTo emits field 1 and then field 2 as int32, and
 * SerializedSize recomputes both sizes on every call. Equality compares both ints.
 */
using pb = global::Google.ProtocolBuffers;
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.IO;
using global::System.Text;
using global::Google.ProtocolBuffers;
using global::Google.ProtocolBuffers.Descriptors;
using global::Google.ProtocolBuffers.Collections;
using global::Sh.Data;

namespace Sh {

   namespace ServerInteraction {
    #region Messages

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ShopGoodCountEntry : GeneratedMessageLite<ShopGoodCountEntry> {
      private static readonly ShopGoodCountEntry defaultInstance;

      private readonly int goodId_;
      private readonly int count_;

      private ShopGoodCountEntry() { }

      public ShopGoodCountEntry(int _goodId, int _count)
      {
        this.goodId_ = _goodId;
        this.count_ = _count;
      }

      /// <summary>
      /// Reads tags until the stream ends. Tag 8 is field 1 as a varint (1&lt;&lt;3|0), and tag 16
      /// is field 2 (2&lt;&lt;3|0). Tag 0 throws. An end-group tag checks the last tag and returns
      /// early. Any other tag goes to ParseUnknownField. Fields absent from the input stay 0.
      /// </summary>
      public ShopGoodCountEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            case 8: {
              input.ReadInt32(out goodId_);
              break;
            }
            case 16: {
              input.ReadInt32(out count_);
              break;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      /// <summary>
      /// The default instance is the (0,0) entry. Reading Shop.Descriptor runs Shop's static
      /// initialization, and the comparison result is discarded.
      /// </summary>
      static ShopGoodCountEntry() {
        defaultInstance = new ShopGoodCountEntry(0, 0);
        object.ReferenceEquals(Shop.Descriptor, null);
      }

      /// <summary>
      /// Parses a fresh entry from input, so any existing instance can produce new ones.
      /// </summary>
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new ShopGoodCountEntry(input, extensionRegistry);
      }

      public static ShopGoodCountEntry DefaultInstance {
        get { return defaultInstance; }
      }
      public override ShopGoodCountEntry DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public int GoodId {
        get { return goodId_; }
      }

      public int Count {
        get { return count_; }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        // These field numbers must match tags 8 and 16 in the parsing constructor.
        output.WriteInt32(1, goodId_);
        output.WriteInt32(2, count_);
      }

      public override int SerializedSize {
        get {
          return CalcSerializedSize();
        }
      }

      private int CalcSerializedSize() {
        int size = 0;
        // For goodId 5 this is one tag byte plus one varint byte, so 2 bytes. A negative int32
        // such as -1 encodes as a 10-byte varint, so it costs 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, goodId_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
        return size;
      }

      /// <summary>
      /// Returns 0 for every instance, which still gives equal entries equal hashes as Equals
      /// requires.
      /// </summary>
      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        ShopGoodCountEntry other = obj as ShopGoodCountEntry;
        if (other == null) return false;
        if (goodId_ != other.goodId_) return false;
        if (count_ != other.count_) return false;
        return true;
      }

      /// <summary>
      /// Both fields print even when zero.
      /// </summary>
      public override void PrintTo(System.Text.StringBuilder writer) {
        PrintField("goodId", true, goodId_, writer);
        PrintField("count", true, count_, writer);
      }
    }

    #endregion
  }
}
