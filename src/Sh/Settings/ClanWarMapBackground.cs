/*
 * Defines protocol-buffer lite messages for a composite trophy. CompositeTrophy holds an ordered,
 * read-only list of PartCounterInfo entries, and each entry pairs an integer counter id with an
 * optional Trophy.Types.TrophyCounterInfo. The static Ext registration also exposes
 * CompositeTrophy as extension field 101 on Trophy. Both messages are immutable once built and
 * parse themselves from an ICodedInputStream in a constructor. Each computes its wire size in
 * CalcSerializedSize before writing.
 */
namespace Sh.Settings {
using scom = global::System.Collections.ObjectModel;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
public enum ClanWarMapBackground {
  /// <summary>
  /// The only member starts at 1, so default(ClanWarMapBackground), which is 0, names no member.
  /// </summary>
  DEFAULT = 1,
}

  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompositeTrophy : pb::GeneratedMessageLite<CompositeTrophy> {
    /// <summary>
    /// Built with no list, so its list is the shared empty collection; static field initializers
    /// run before the static constructor body, which lets that body pass DefaultInstance into Ext.
    /// </summary>
    private static readonly CompositeTrophy defaultInstance = new CompositeTrophy();

    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Assigned once in the static constructor; it links a Trophy message to a CompositeTrophy
    /// payload under ExtFieldNumber.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Trophy, global::Sh.Settings.CompositeTrophy> Ext;

    private readonly scom::ReadOnlyCollection<global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo> partCounters_;

    public CompositeTrophy(scg::IList<global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo> _partCounters = null)  {
      // A null list becomes the cached empty read-only collection, so partCounters_ is never null
      // after this constructor; a non-null list is wrapped rather than copied, so later changes to
      // the caller's list show through.
      partCounters_ = _partCounters == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo>() : new scom::ReadOnlyCollection<global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo>(_partCounters);
    }
    public CompositeTrophy(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the stream has none left; each tag is the field number shifted left three
      // bits, plus the wire type.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never valid on the wire, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it was read as a group; any other
            // unrecognised tag goes to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited PartCounterInfo entry.
          case 10: {
            partCounters_ = input.ReadMessageArray<CompositeTrophy.Types.PartCounterInfo>(tag, CompositeTrophy.Types.PartCounterInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // If field 1 never appeared, fall back to the shared empty list so PartCountersList and its
      // Count stay usable.
      if (partCounters_ == null) {
        partCounters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo>();
      }
      input.CheckLastTagZero();
    }
    static CompositeTrophy() {
      // Touching Trophy.Descriptor forces that type's static initialization before Ext is built;
      // the comparison result is discarded.
      object.ReferenceEquals(Sh.Settings.Proto.Trophy.Descriptor, null);
      Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Trophy, global::Sh.Settings.CompositeTrophy>("Sh.Settings.CompositeTrophy.ext", global::Sh.Settings.Trophy.DefaultInstance, null, global::Sh.Settings.CompositeTrophy.DefaultInstance, null, ExtFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompositeTrophy(input, extensionRegistry);
    }

    public static CompositeTrophy DefaultInstance { get {return defaultInstance;} }
    
    public override CompositeTrophy DefaultInstanceForType { get { return DefaultInstance; } }
    
    /// <summary>
    /// Both constructors leave partCounters_ non-null, so this is just an empty-list check.
    /// </summary>
    public bool PartCountersNullOrEmpty { get { return this.partCounters_.Count == 0; } }
    public scom::ReadOnlyCollection<global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo> PartCountersList {
      get { return partCounters_; }
    }
    
    
    

    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, matching a size of 0 from CalcSerializedSize.
      if (partCounters_ != null && partCounters_.Count > 0) {
        output.WriteMessageArray(1, partCounters_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      {
        if (partCounters_ != null) {
          foreach (global::Sh.Settings.CompositeTrophy.Types.PartCounterInfo element in partCounters_) {
            // Each element adds its tag, a length prefix and its body; for example, one entry
            // whose body is 4 bytes adds 1 + 1 + 4 = 6.
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CompositeTrophy other = obj as CompositeTrophy;
      if (other == null) return false;
      // The same list instance means equal; otherwise the lists must match in count and element by
      // element, in order.
      if (!object.ReferenceEquals(this.partCounters_, other.partCounters_)) {
        if (this.partCounters_.Count != other.partCounters_.Count) {
          return false;
        } else {
          for (int ix = 0; ix < partCounters_.Count; ix++) {
            if (!partCounters_[ix].Equals(other.partCounters_[ix])) return false;
          }
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("partCounters", partCounters_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PartCounterInfo : pb::GeneratedMessageLite<PartCounterInfo> {
        private static readonly PartCounterInfo defaultInstance = new PartCounterInfo();

        private readonly int counterId_;
        private readonly global::Sh.Settings.Trophy.Types.TrophyCounterInfo counter_;

        /// <summary>
        /// Used for defaultInstance, which leaves counter id 0 and no counter.
        /// </summary>
        private PartCounterInfo() {
        }

        public PartCounterInfo(int _counterId, global::Sh.Settings.Trophy.Types.TrophyCounterInfo _counter)  {
          counterId_ = _counterId;
          counter_ = _counter;
        }
        public PartCounterInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // 8 is field 1 as a varint (1 << 3 | 0).
              case 8: {
                input.ReadInt32(out counterId_);
                break;
              }
              // 18 is field 2 as a length-delimited message (2 << 3 | 2); if field 2 appears
              // again, the later value replaces the earlier one.
              case 18: {
                counter_ = input.ReadMessage<global::Sh.Settings.Trophy.Types.TrophyCounterInfo>(global::Sh.Settings.Trophy.Types.TrophyCounterInfo.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }
        static PartCounterInfo() {
          object.ReferenceEquals(Sh.Settings.Proto.Trophy.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PartCounterInfo(input, extensionRegistry);
        }

        public static PartCounterInfo DefaultInstance { get {return defaultInstance;} }
        
        public override PartCounterInfo DefaultInstanceForType { get { return DefaultInstance; } }

        
        public int CounterId {
          get { return counterId_; }
        }
        public global::Sh.Settings.Trophy.Types.TrophyCounterInfo Counter {
          get { return counter_; }
        }
        
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // counterId_ is written even when it is 0, while counter_ is skipped when null.
          output.WriteInt32(1, counterId_);
          if (counter_ != null) {
            output.WriteMessage(2, counter_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          {
            // For counterId 5 this is 1 tag byte plus 1 varint byte, 2 in all; a negative id takes
            // 10 varint bytes, 11 in all.
            size += pb::CodedOutputStream.ComputeInt32Size(1, counterId_);
          }
          {
            if (counter_ != null) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, counter_);
            }
          }
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        public override bool Equals(object obj) {
          PartCounterInfo other = obj as PartCounterInfo;
          if (other == null) return false;
          if (counterId_ != other.counterId_) return false;
          // Two null counters count as equal, and a null counter never equals a set one.
          if ((counter_ == null && other.counter_ != null) || (counter_ != null && !counter_.Equals(other.counter_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("counterId", true, counterId_, writer);
          PrintField("counter", true, counter_, writer);
        }

      }
    }
    #endregion
    
  }
  

}
