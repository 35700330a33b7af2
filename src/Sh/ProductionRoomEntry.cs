/*
 * Holds a production room's state as a protobuf-lite message with read-only fields: a Resources
 * value being stored, an integer start timestamp and a Rational remainder. The stream constructor
 * routes tags 10, 16 and 26, fields 1 to 3, into the fields and hands the rest to
 * ParseUnknownField. WriteTo and SerializedSize share the same null checks, so size and output
 * agree. The message rides on a RoomEntry as extension field 101 through Ext.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh {
  namespace ServerInteraction {
    #region Messages

#pragma warning disable 1591

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ProductionRoomEntry : pb::GeneratedMessageLite<ProductionRoomEntry> {
      /// <summary>
      /// Default has both messages null and timestamp 0; null is how this type marks an absent
      /// message, as it has no Has properties.
      /// </summary>
      private static readonly ProductionRoomEntry defaultInstance = new ProductionRoomEntry((global::Sh.Settings.Resources) null, 0, (global::Sh.Settings.Rational) null);
      static ProductionRoomEntry() {
        object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
      }
      private ProductionRoomEntry() {
      }
      public const int ExtFieldNumber = 101;
      public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.ProductionRoomEntry> Ext;
      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new ProductionRoomEntry(input, extensionRegistry);
      }
      /// <summary>
      /// Tags 10 and 26 are length-delimited fields 1 and 3, read as nested messages; tag 16 is
      /// field 2 as a varint. If a message field appears twice, the later read replaces the earlier
      /// one, since each read is assigned to the field. A zero tag throws; an end-group tag returns
      /// at once.
      /// </summary>
      public ProductionRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch (tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            case 10: {
              storing_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
            }
            case 16: {
              input.ReadInt32(out startProductionTimestamp_);
              break;
            }
            case 26: {
              producedRemainder_ = input.ReadMessage<global::Sh.Settings.Rational>(global::Sh.Settings.Rational.DefaultInstance, extensionRegistry);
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
      private readonly global::Sh.Settings.Resources storing_;
      /// <summary>
      /// Arguments are stored as given, nulls included.
      /// </summary>
      public ProductionRoomEntry(global::Sh.Settings.Resources _storing, int _startProductionTimestamp, global::Sh.Settings.Rational _producedRemainder) {
        storing_ = _storing;
        startProductionTimestamp_ = _startProductionTimestamp;
        producedRemainder_ = _producedRemainder;
      }
      public static ProductionRoomEntry DefaultInstance {
        get {return defaultInstance;}
      }
      
      public override ProductionRoomEntry DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      public Sh.Settings.Resources Storing {
        get { return storing_; }
      }
      
      private readonly int startProductionTimestamp_;
      public int StartProductionTimestamp {
        get { return startProductionTimestamp_; }
      }
      
      private readonly global::Sh.Settings.Rational producedRemainder_;
      public Sh.Settings.Rational ProducedRemainder {
        get { return producedRemainder_; }
      }
      
      
      /// <summary>
      /// Null messages are left out; the timestamp is always written, even when 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        CalcSerializedSize();
        if (storing_ != null) {
          output.WriteMessage(1, storing_);
        }
        output.WriteInt32(2, startProductionTimestamp_);
        if (producedRemainder_ != null) {
          output.WriteMessage(3, producedRemainder_);
        }
      }
      public override int SerializedSize {
        get { return CalcSerializedSize(); }
      }
      /// <summary>
      /// Example: timestamp 0 with both messages null is 2 bytes; a 5-byte Storing adds 1 + 1 + 5 =
      /// 7 more, for 9.
      /// </summary>
      private int CalcSerializedSize() {
        int size = 0;
        if (storing_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, storing_);
        }
        size += pb::CodedOutputStream.ComputeInt32Size(2, startProductionTimestamp_);
        if (producedRemainder_ != null) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, producedRemainder_);
        }
        return size;
      }
      public override int GetHashCode() {
        int hash = 0;
        return hash;
      }
      
      public override bool Equals(object obj) {
        ProductionRoomEntry other = obj as ProductionRoomEntry;
        if (other == null) return false;
        // Null-aware comparison: two nulls match, a null and a non-null do not.
        if (storing_ == null ? other.storing_ != null : !storing_.Equals(other.storing_)) return false;
        if (startProductionTimestamp_ != other.startProductionTimestamp_) return false;
        if (producedRemainder_ == null ? other.producedRemainder_ != null : !producedRemainder_.Equals(other.producedRemainder_)) return false;
        return true;
      }
      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("storing", true, storing_, writer);
        PrintField("startProductionTimestamp", true, startProductionTimestamp_, writer);
        PrintField("producedRemainder", true, producedRemainder_, writer);
      }
    }
    
#pragma warning restore 1591
  }
}
#endregion
