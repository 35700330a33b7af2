/*
 * Models a request carrying a room id, an optional price message and an ordered list of
 * CraftPieceIndex entries, each a storage index with a count. Values enter through the value
 * constructor or the stream constructor. The stream constructor hands field 2 to Resources parsing
 * and field 3 to CraftPieceIndex parsing, using their default instances as prototypes. Every
 * constructor leaves the list non-null, so WriteTo, CalcSerializedSize and Equals can walk it in
 * order. The nested CraftPieceIndex always writes both of its fields.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DiffuseCraftPiecesRequest : Google.ProtocolBuffers.GeneratedMessageLite<DiffuseCraftPiecesRequest> {
    private static readonly DiffuseCraftPiecesRequest defaultInstance = new DiffuseCraftPiecesRequest(0, null, null);
    
    /// <summary>
    /// Number 325 goes with Cmd, whose generic type ties this message to BaseRequest.
    /// </summary>
    public const int CmdFieldNumber = 325;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.DiffuseCraftPiecesRequest> Cmd;
    private readonly int gemstoneRoomId_;
    private readonly global::Sh.Settings.Resources diffusePrice_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex> craftPieces_;
    /// <summary>
    /// Starts from the cached empty collection, so CraftPiecesList and CraftPiecesNullOrEmpty never
    /// see null.
    /// </summary>
    private DiffuseCraftPiecesRequest() {
      craftPieces_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex>();
    }
    
    public DiffuseCraftPiecesRequest(int _gemstoneRoomId, global::Sh.Settings.Resources _diffusePrice, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex> _craftPieces) {
      gemstoneRoomId_ = _gemstoneRoomId;
      diffusePrice_ = _diffusePrice;
      // ReadOnlyCollection wraps the caller's list without copying it, so later edits to that list
      // show through this message; a null list becomes the cached empty collection instead.
      craftPieces_ = _craftPieces == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex>(_craftPieces);
    }
    
    public DiffuseCraftPiecesRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        switch(tag) {
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tags are field × 8 + wire type: 8 is field 1 as a varint, 18 is field 2
          // length-delimited (2×8+2), and 26 is field 3 length-delimited (3×8+2).
          case 8: {
            input.ReadInt32(out gemstoneRoomId_);
            break;
          }
          case 18: {
            // If field 2 never appears, diffusePrice_ stays null and WriteTo later omits it.
            diffusePrice_ = input.ReadMessage(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // The tag just read is passed along, so the field-3 elements are parsed as
            // CraftPieceIndex messages from its default instance.
            craftPieces_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // With no field 3 on the wire, craftPieces_ is still null here; replacing it keeps
      // CraftPiecesNullOrEmpty and Equals, which read Count, from failing.
      if (craftPieces_ == null) {
        craftPieces_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex>();
      }
      input.CheckLastTagZero();
    }
    static DiffuseCraftPiecesRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DiffuseCraftPiecesRequest(input, extensionRegistry);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CraftPieceIndex : Google.ProtocolBuffers.GeneratedMessageLite<CraftPieceIndex> {
        private static readonly CraftPieceIndex defaultInstance = new CraftPieceIndex(0, 0);
        private readonly int storageIndex_;
        private readonly int count_;
        private CraftPieceIndex() { }
        
        /// <summary>
        /// Both values are stored as given, with no range check, so negative indexes or counts pass
        /// through.
        /// </summary>
        public CraftPieceIndex(int _storageIndex, int _count) {
          storageIndex_ = _storageIndex;
          count_ = _count;
        }
        
        public CraftPieceIndex(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            switch(tag) {
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // 8 and 16 are fields 1 and 2, both varints.
              case 8: {
                input.ReadInt32(out storageIndex_);
                break;
              }
              case 16: {
                input.ReadInt32(out count_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        static CraftPieceIndex() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CraftPieceIndex(input, extensionRegistry);
        }
        
        public static CraftPieceIndex DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CraftPieceIndex DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int StorageIndex {
          get { return storageIndex_; }
        }
        
        public int Count {
          get { return count_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Both fields are written even when 0, so a default entry still appears on the wire.
          output.WriteInt32(1, storageIndex_);
          output.WriteInt32(2, count_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        
        private int CalcSerializedSize() {
          int _size = 0;
          // Each field costs one tag byte plus its varint, so the entry (3, 1) takes 2 + 2 = 4
          // bytes.
          _size += pb::CodedOutputStream.ComputeInt32Size(1, storageIndex_);
          _size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
          return _size;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          CraftPieceIndex other = obj as CraftPieceIndex;
          if (other == null) {
            return false;
          }
          if (storageIndex_ != other.storageIndex_) return false;
          if (count_ != other.count_) return false;
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("storageIndex", true, storageIndex_, writer);
          PrintField("count", true, count_, writer);
        }
      }
    }
    
    public static DiffuseCraftPiecesRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DiffuseCraftPiecesRequest DefaultInstanceForType { get { return DefaultInstance; } }
    public int GemstoneRoomId {
      get { return gemstoneRoomId_; }
    }
    
    public global::Sh.Settings.Resources DiffusePrice {
      get { return diffusePrice_; }
    }
    
    public bool CraftPiecesNullOrEmpty {
      // Only the count is checked, because craftPieces_ cannot be null after any constructor here.
      get { return craftPieces_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex> CraftPiecesList {
      get { return craftPieces_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, gemstoneRoomId_);
      // A null price omits field 2 entirely, and an empty list omits field 3.
      if (diffusePrice_ != null) {
        output.WriteMessage(2, diffusePrice_);
      }
      if (craftPieces_ != null && craftPieces_.Count > 0) {
        output.WriteMessageArray(3, craftPieces_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int _size = 0;
      _size += pb::CodedOutputStream.ComputeInt32Size(1, gemstoneRoomId_);
      if (diffusePrice_ != null) {
        _size += pb::CodedOutputStream.ComputeMessageSize(2, diffusePrice_);
      }
      if (craftPieces_ != null) {
        foreach (global::Sh.ServerInteraction.DiffuseCraftPiecesRequest.Types.CraftPieceIndex element in craftPieces_) {
          // Each element adds its own tag byte, length prefix and body, so an entry (3, 1) with a
          // 4-byte body adds 1 + 1 + 4 = 6 bytes.
          _size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return _size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      DiffuseCraftPiecesRequest other = obj as DiffuseCraftPiecesRequest;
      if (other == null) {
        return false;
      }
      if (gemstoneRoomId_ != other.gemstoneRoomId_) return false;
      // A null price equals only a null price; otherwise Resources.Equals decides.
      if (diffusePrice_ == null) {
        if (other.diffusePrice_ != null) return false;
      } else {
        if (!diffusePrice_.Equals(other.diffusePrice_)) return false;
      }
      
      // Reference equality skips the walk when both messages hold the same collection instance;
      // otherwise the lists must match in length and element by element in order.
      if (craftPieces_ != other.craftPieces_) {
        if (craftPieces_.Count != other.craftPieces_.Count) {
          return false;
        }
        for (int i = 0; i < craftPieces_.Count; i++) {
          if (!craftPieces_[i].Equals(other.craftPieces_[i])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("gemstoneRoomId", true, gemstoneRoomId_, writer);
      PrintField("diffusePrice", true, diffusePrice_, writer);
      PrintField("craftPieces", craftPieces_, writer);
    }
  }
  
}
