/*
 * Defines three immutable protocol buffer lite messages. GemstoneRoomEntry holds one optional
 * DiffuseState. DiffuseState holds a RoomProcessPortion, a list of CraftPieceCount entries and a
 * Resources message, and CraftPieceCount holds two int32 values. Each type is built in one of two
 * ways: from values, through its public constructor, or from a coded input stream, through a
 * constructor that reads tags and dispatches on them until input ends or an end-group tag appears.
 * WriteTo emits the fields in field-number order, and SerializedSize recomputes the byte length on
 * every call.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GemstoneRoomEntry : pb::GeneratedMessageLite<GemstoneRoomEntry> {
    /// <summary>
    /// Built once in the static constructor with a null DiffuseState, so the default instance
    /// reports HasDiffuseState as false and serializes to zero bytes.
    /// </summary>
    private static readonly GemstoneRoomEntry defaultInstance;
    
    /// <summary>
    /// Field number under which this message is declared to extend RoomEntry through Ext.
    /// </summary>
    public const int ExtFieldNumber = 107;
    
    /// <summary>
    /// Typed extension handle linking a RoomEntry container to a GemstoneRoomEntry payload.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RoomEntry, global::Sh.ServerInteraction.GemstoneRoomEntry> Ext;
    
    static GemstoneRoomEntry() {
      defaultInstance = new GemstoneRoomEntry((GemstoneRoomEntry.Types.DiffuseState) null);
      // The result is discarded; reading Location.Descriptor only forces that type's static
      // initialization before this type is used.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class DiffuseState : pb::GeneratedMessageLite<DiffuseState> {
        private static readonly DiffuseState defaultInstance;
        private readonly RoomProcessPortion diffusePortion_;
        /// <summary>
        /// The initializer gives the shared empty collection, so even the private parameterless
        /// constructor leaves this non-null.
        /// </summary>
        private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount> craftPieces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount>();
        private readonly global::Sh.Settings.Resources diffuseResources_;
    
        static DiffuseState() {
          // Every field is null or empty, so the default instance writes nothing.
          defaultInstance = new DiffuseState((RoomProcessPortion) null, (global::Sh.Settings.Resources) null, (scg::IList<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount>) null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
    
        private DiffuseState() { }
        public DiffuseState(RoomProcessPortion _diffusePortion, global::Sh.Settings.Resources _diffuseResources, scg::IList<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount> _craftPieces) {
          diffusePortion_ = _diffusePortion;
          // A null list becomes the shared cached empty collection. Otherwise ReadOnlyCollection
          // wraps the caller's list without copying, so later changes to that list show through
          // this message.
          this.craftPieces_ = _craftPieces == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount>(_craftPieces);
          diffuseResources_ = _diffuseResources;
        }

        public DiffuseState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          // Reads until ReadTag reports no more input. Each tag is the field number shifted left
          // by three, OR'd with the wire type.
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0: {
                // A zero tag is never valid on the wire, so parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is embedded as a group. Any other
                // unrecognized tag is handed to ParseUnknownField, so newer fields do not break
                // parsing.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // Tag 10 is (1 << 3) | 2, field 1 as a length-delimited message. A repeated
              // occurrence replaces the earlier value.
              case 10: {
                diffusePortion_ = input.ReadMessage<RoomProcessPortion>(RoomProcessPortion.DefaultInstance, extensionRegistry);
                break;
              }
              // Tag 18 is (2 << 3) | 2, the repeated craft-piece entries.
              case 18: {
                this.craftPieces_ = input.ReadMessageArray<GemstoneRoomEntry.Types.CraftPieceCount>(tag, global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount.DefaultInstance, extensionRegistry);
                break;
              }
              // Tag 26 is (3 << 3) | 2, the Resources message.
              case 26: {
                diffuseResources_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Keeps the rule that craftPieces_ is never null, which CraftPiecesNullOrEmpty and
          // Equals depend on when they read Count without a null check.
          if (this.craftPieces_ == null) {
            this.craftPieces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.GemstoneRoomEntry.Types.CraftPieceCount>();
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new DiffuseState(input, extensionRegistry);
        }
        public static DiffuseState DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override DiffuseState DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public RoomProcessPortion DiffusePortion {
          get { return diffusePortion_; }
        }
        
        /// <summary>
        /// Checks only Count and relies on the never-null rule kept by every constructor.
        /// </summary>
        public bool CraftPiecesNullOrEmpty {
          get { return this.craftPieces_.Count == 0; }
        }
        public sco::ReadOnlyCollection<GemstoneRoomEntry.Types.CraftPieceCount> CraftPiecesList {
          get { return craftPieces_; }
        }
        
        public global::Sh.Settings.Resources DiffuseResources {
          get { return diffuseResources_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (diffusePortion_ != null) {
            output.WriteMessage(1, diffusePortion_);
          }
          // An empty list writes no bytes, and parsing that output back yields the shared empty
          // collection.
          if (this.craftPieces_ != null && this.craftPieces_.Count > 0) {
            output.WriteMessageArray(2, this.craftPieces_);
          }
          if (diffuseResources_ != null) {
            output.WriteMessage(3, diffuseResources_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Adds the tag, the length prefix and the body for each present field. For example, an
        /// element CraftPieceCount(3, 5) has a 4-byte body, so field 2 adds 1 + 1 + 4 = 6 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (diffusePortion_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, diffusePortion_);
          }
          if (this.craftPieces_ != null) {
            foreach (GemstoneRoomEntry.Types.CraftPieceCount element in this.craftPieces_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          if (diffuseResources_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, diffuseResources_);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          DiffuseState other = obj as DiffuseState;
          if (other == null) {
            return false;
          }
          if (diffusePortion_ == null) { if (other.diffusePortion_ != null) return false; }
          else if (!diffusePortion_.Equals(other.diffusePortion_)) return false;
          // Reference-equal collections, such as two copies of the shared empty one, skip the
          // element walk. Otherwise the counts must match, and the elements are compared in order,
          // so the same pieces in a different order are unequal.
          if (this.craftPieces_ != other.craftPieces_) {
            if (this.craftPieces_.Count != other.craftPieces_.Count) return false;
            for (int i = 0; i < this.craftPieces_.Count; i++) {
              if (!this.craftPieces_[i].Equals(other.craftPieces_[i])) return false;
            }
          }
          if (diffuseResources_ == null) { if (other.diffuseResources_ != null) return false; }
          else if (!diffuseResources_.Equals(other.diffuseResources_)) return false;
          return true;
        }

        public override void PrintTo(System.Text.StringBuilder writer) {
          PrintField("diffusePortion", true, diffusePortion_, writer);
          PrintField("craftPieces", craftPieces_, writer);
          PrintField("diffuseResources", true, diffuseResources_, writer);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CraftPieceCount : pb::GeneratedMessageLite<CraftPieceCount> {
        private static readonly CraftPieceCount defaultInstance;
        /// <summary>
        /// Both ints are assigned by out parameters during parsing. A field that is absent from the
        /// stream stays 0.
        /// </summary>
        private readonly int craftPieceId_;
        private readonly int count_;
    
        static CraftPieceCount() {
          // The default instance has id 0 and count 0. Both values still go on the wire, because
          // WriteTo writes ints unconditionally.
          defaultInstance = new CraftPieceCount(0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
    
        private CraftPieceCount() { }
        public CraftPieceCount(int _craftPieceId, int _count) {
          craftPieceId_ = _craftPieceId;
          count_ = _count;
        }

        public CraftPieceCount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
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
              // Tag 8 is (1 << 3) | 0, field 1 as a varint.
              case 8: {
                input.ReadInt32(out craftPieceId_);
                break;
              }
              // Tag 16 is (2 << 3) | 0, field 2 as a varint.
              case 16: {
                input.ReadInt32(out count_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CraftPieceCount(input, extensionRegistry);
        }
        public static CraftPieceCount DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CraftPieceCount DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int CraftPieceId {
          get { return craftPieceId_; }
        }
        
        public int Count {
          get { return count_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Unlike the message fields, both ints are always written, even when they are zero.
          output.WriteInt32(1, craftPieceId_);
          output.WriteInt32(2, count_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Each int32 costs one tag byte plus its varint length. Values 3 and 5 give 2 + 2 = 4
        /// bytes, while a negative value takes 10 varint bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, craftPieceId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          CraftPieceCount other = obj as CraftPieceCount;
          if (other == null) {
            return false;
          }
          // Equality compares both ints by value.
          if (craftPieceId_ != other.craftPieceId_) return false;
          if (count_ != other.count_) return false;
          return true;
        }

        public override void PrintTo(System.Text.StringBuilder writer) {
          PrintField("craftPieceId", true, craftPieceId_, writer);
          PrintField("count", true, count_, writer);
        }
      }
    }
    #endregion
    
    /// <summary>
    /// Passing null creates an entry with no diffuse state. It then writes zero bytes and equals
    /// the default instance.
    /// </summary>
    public GemstoneRoomEntry(GemstoneRoomEntry.Types.DiffuseState _diffuseState) {
      diffuseState_ = _diffuseState;
    }
    #region Stream-style Deserialization
    public GemstoneRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          // Tag 10 is (1 << 3) | 2. A later occurrence of field 1 replaces the earlier
          // DiffuseState instead of merging with it.
          case 10: {
            diffuseState_ = input.ReadMessage<GemstoneRoomEntry.Types.DiffuseState>(GemstoneRoomEntry.Types.DiffuseState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #endregion
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GemstoneRoomEntry(input, extensionRegistry);
    }
    /// <summary>
    /// Null means the field is absent. HasDiffuseState, WriteTo, CalcSerializedSize and Equals all
    /// branch on this null check.
    /// </summary>
    private readonly GemstoneRoomEntry.Types.DiffuseState diffuseState_;
    public static GemstoneRoomEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GemstoneRoomEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool HasDiffuseState {
      get { return diffuseState_ != null; }
    }
    public GemstoneRoomEntry.Types.DiffuseState DiffuseState {
      get { return diffuseState_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The message is written only when it is present. Its length prefix comes from the nested
      // message's own SerializedSize.
      if (diffuseState_ != null) {
        output.WriteMessage(1, diffuseState_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (diffuseState_ != null) {
        // The result is the tag byte, plus the varint length, plus the nested DiffuseState size. A
        // DiffuseState with one 6-byte craft-piece entry gives 1 + 1 + 6 = 8.
        size += pb::CodedOutputStream.ComputeMessageSize(1, diffuseState_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      GemstoneRoomEntry other = obj as GemstoneRoomEntry;
      if (other == null) {
        return false;
      }
      // Two absent states are equal. Otherwise the comparison goes to DiffuseState.Equals, field
      // by field.
      if (diffuseState_ == null) { if (other.diffuseState_ != null) return false; }
      else if (!diffuseState_.Equals(other.diffuseState_)) return false;
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      // The presence flag lets PrintField skip diffuseState when it is null.
      PrintField("diffuseState", diffuseState_ != null, diffuseState_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
