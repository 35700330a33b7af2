/*
 * Defines five read-only Protocol Buffers lite request messages for clan-war squad and map
 * actions, plus a nested message that describes one edited squad. Each message is built in one of
 * two ways: from constructor arguments, or by a stream constructor that reads wire tags until the
 * input ends and fills readonly fields. Create passes a stream to that stream constructor.
 * WriteTo, CalcSerializedSize and the parse switch must agree on field numbers and wire types, so
 * a change to one needs the matching change in the other two. Static constructors read
 * ClanWarsRequests.Descriptor so that class's static setup runs first.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh {
  namespace ServerInteraction {
  
  /// <summary>
  /// Carries three int32 fields on the wire: field 1 pointId, field 2 slotIndex and field 3
  /// version. All three are written even when zero, so a zero field still costs two bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MoveClanWarSquadRequest : pb::GeneratedMessageLite<MoveClanWarSquadRequest> {
    /// <summary>
    /// All three fields are zero, and DefaultInstance and DefaultInstanceForType both return this
    /// one shared object.
    /// </summary>
    private static readonly MoveClanWarSquadRequest defaultInstance = new MoveClanWarSquadRequest(0, 0, 0);
    /// <summary>
    /// The five request types in this document use 603 through 607, one value each.
    /// </summary>
    public const int CmdFieldNumber = 603;
    
    private MoveClanWarSquadRequest() { }
    public MoveClanWarSquadRequest(int _pointId, int _slotIndex, int _version) {
      pointId_ = _pointId;
      slotIndex_ = _slotIndex;
      version_ = _version;
    }
    
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. A tag packs (field &lt;&lt; 3) |
    /// wireType, so 8, 16 and 24 are fields 1, 2 and 3 as varints. A field absent from the input
    /// keeps 0, and a repeated field keeps its last value.
    /// </summary>
    public MoveClanWarSquadRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never valid in the wire format, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag has wire type 4 and ends this message when it is embedded as a
            // group, so parsing returns here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Other tags go to ParseUnknownField and fill no field, including a known field number
            // with the wrong wire type, such as 10 for field 1.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 16: {
            input.ReadInt32(out slotIndex_);
            break;
          }
          case 24: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    #region Extension registration
    /// <summary>
    /// Extension handle typed to attach this message to a BaseRequest.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.MoveClanWarSquadRequest> Cmd;
    #region Static variable registration
    /// <summary>
    /// Reading ClanWarsRequests.Descriptor forces that class's static initialization before this
    /// type is first used. The result of the comparison is discarded.
    /// </summary>
    static MoveClanWarSquadRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    #endregion
    #endregion
    
    #region Reflection-based implementation
    /// <summary>
    /// Lets code that holds only a prototype, such as DefaultInstance, build a new message from a
    /// stream through the parsing constructor.
    /// </summary>
    public override pb::IMessageLite
        Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MoveClanWarSquadRequest(input, extensionRegistry);
    }

    public static MoveClanWarSquadRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MoveClanWarSquadRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int pointId_;
    public int PointId {
      get { return pointId_; }
    }
    
    private readonly int slotIndex_;
    public int SlotIndex {
      get { return slotIndex_; }
    }
    
    private readonly int version_;
    public int Version {
      get { return version_; }
    }

    /// <summary>
    /// Writes the fields in number order, zero or not, so the output length equals what
    /// CalcSerializedSize returns.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      output.WriteInt32(2, slotIndex_);
      output.WriteInt32(3, version_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each field costs one tag byte plus its varint. Example: pointId 5, slotIndex 200 and version
    /// -1 give 2 + 3 + 11 = 16 bytes, because 200 needs two varint bytes and a negative int32 is
    /// sign-extended to ten.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, slotIndex_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, version_);
      return size;
    }
    #endregion
    /// <summary>
    /// Returns 0 for every instance, which is consistent with Equals because equal messages then
    /// always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;

      return hash;
    }
    
    /// <summary>
    /// Returns true only for another MoveClanWarSquadRequest whose three fields all match. Null or
    /// any other type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      MoveClanWarSquadRequest other = obj as MoveClanWarSquadRequest;
      if (other == null) return false;
      if(pointId_ != other.pointId_) return false;
      if(slotIndex_ != other.slotIndex_) return false;
      if(version_ != other.version_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("slotIndex", true, slotIndex_, writer);
      PrintField("version", true, version_, writer);
    }
  }
    
  /// <summary>
  /// Holds a list of unit ids plus point, slot and version. The wire numbers differ from the
  /// constructor's parameter order: unitIds is field 1, then pointid is 2, slotIndex 3 and version
  /// 4.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlaceClanWarSquadRequest : pb::GeneratedMessageLite<PlaceClanWarSquadRequest> {
    /// <summary>
    /// The null list passes through the constructor's null check, so UnitIdsList on the default
    /// instance is a collection from the cache, not null.
    /// </summary>
    private static readonly PlaceClanWarSquadRequest defaultInstance = new PlaceClanWarSquadRequest(0, 0, 0, null);
    public const int CmdFieldNumber = 604;
    
    private PlaceClanWarSquadRequest() { 
      unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    /// <summary>
    /// A null list becomes the cache's collection. Any other list is wrapped in a
    /// ReadOnlyCollection, which does not copy it, so later changes to the caller's list show
    /// through this message.
    /// </summary>
    public PlaceClanWarSquadRequest(int _pointid, int _slotIndex, int _version, scg::IList<int> _unitIds) {
      unitIds_ = _unitIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_unitIds);
      pointid_ = _pointid;
      slotIndex_ = _slotIndex;
      version_ = _version;
    }
    
    /// <summary>
    /// Fields 2 to 4 arrive as varints with tags 16, 24 and 32. unitIds accepts tag 8, one varint
    /// per element, and tag 10, a packed length-delimited run, so either encoding of field 1
    /// parses.
    /// </summary>
    public PlaceClanWarSquadRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8:
          case 10: {
            // The field takes the collection that ReadInt32Array returns for this tag. If field 1
            // never appears, unitIds_ stays null until the check after the loop.
            unitIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 16: {
            input.ReadInt32(out pointid_);
            break;
          }
          case 24: {
            input.ReadInt32(out slotIndex_);
            break;
          }
          case 32: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      // Replaces a missing list so that UnitIdsNullOrEmpty, Equals and CalcSerializedSize can read
      // Count without a null check.
      if (unitIds_ == null) {
        unitIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      
      input.CheckLastTagZero();
    }
    #region Extension registration
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.PlaceClanWarSquadRequest> Cmd;
    #region Static variable registration
    static PlaceClanWarSquadRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    #endregion
    #endregion
    
    #region Reflection-based implementation
    public override pb::IMessageLite
        Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlaceClanWarSquadRequest(input, extensionRegistry);
    }

    public static PlaceClanWarSquadRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PlaceClanWarSquadRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly sco::ReadOnlyCollection<int> unitIds_;
    /// <summary>
    /// Reads Count directly, relying on the constructors to put a collection in place of null.
    /// </summary>
    public bool UnitIdsNullOrEmpty {
      get { return unitIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> UnitIdsList {
      get { return unitIds_; }
    }
    
    private readonly int pointid_;
    public int Pointid {
      get { return pointid_; }
    }
    
    private readonly int slotIndex_;
    public int SlotIndex {
      get { return slotIndex_; }
    }
    
    private readonly int version_;
    public int Version {
      get { return version_; }
    }

    /// <summary>
    /// An empty or null list writes nothing for field 1, while the three int fields are written
    /// even when zero.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (unitIds_ != null && unitIds_.Count > 0) {
        output.WriteInt32Array(1, unitIds_);
      }
      output.WriteInt32(2, pointid_);
      output.WriteInt32(3, slotIndex_);
      output.WriteInt32(4, version_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// The unitIds block adds each element's varint size plus one byte per element for tag 8, which
    /// is the size of the unpacked form. Example: ids 3 and 300 give data 1 + 2 = 3 plus 2 tag
    /// bytes, 5 in all. An empty list adds 0, matching WriteTo, which skips it.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in UnitIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += unitIds_.Count;
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, pointid_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, slotIndex_);
      size += pb::CodedOutputStream.ComputeInt32Size(4, version_);
      return size;
    }
    #endregion
    public override int GetHashCode() {
      int hash = 0;

      return hash;
    }
    
    /// <summary>
    /// The lists must match element by element in the same order, so the same ids in a different
    /// order are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      PlaceClanWarSquadRequest other = obj as PlaceClanWarSquadRequest;
      if (other == null) return false;
      if(unitIds_.Count != other.unitIds_.Count) return false;
      for(int ix=0; ix < unitIds_.Count; ix++)
        if(unitIds_[ix] != other.unitIds_[ix]) return false;
      if(pointid_ != other.pointid_) return false;
      if(slotIndex_ != other.slotIndex_) return false;
      if(version_ != other.version_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitIds", unitIds_, writer);
      PrintField("pointid", true, pointid_, writer);
      PrintField("slotIndex", true, slotIndex_, writer);
      PrintField("version", true, version_, writer);
    }
  }
    
  /// <summary>
  /// Carries the result of a map edit as two lists: placedSquads, each element an
  /// EditedClanWarSquad on field 1, and removedSquads, int32 values on field 2. Either list may be
  /// empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CompleteEditingClanWarMapRequest : pb::GeneratedMessageLite<CompleteEditingClanWarMapRequest> {
    /// <summary>
    /// Without the casts, null, null would match both two-argument constructors and fail to
    /// compile. Both lists end up as collections from the cache.
    /// </summary>
    private static readonly CompleteEditingClanWarMapRequest defaultInstance = new CompleteEditingClanWarMapRequest((scg::IList<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad>)null, (scg::IList<int>)null);
    public const int CmdFieldNumber = 605;
    
    /// <summary>
    /// Each given list is wrapped, not copied, and a null list becomes the cache's collection.
    /// </summary>
    public CompleteEditingClanWarMapRequest(scg::IList<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad> _placedSquads, scg::IList<int> _removedSquads) {
      placedSquads_ = _placedSquads == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad>(_placedSquads);
      removedSquads_ = _removedSquads == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_removedSquads);
    }
    
    /// <summary>
    /// Tag 10 is field 1, length-delimited, holding one nested squad. Tags 16 and 18 are field 2,
    /// as a single varint or as a packed run.
    /// </summary>
    public CompleteEditingClanWarMapRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // Each nested squad is parsed with EditedClanWarSquad.DefaultInstance as its prototype
            // and the same extension registry.
            placedSquads_ = input.ReadMessageArray<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad>(tag, global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad.DefaultInstance, extensionRegistry);
            break;
          }
          case 16:
          case 18: {
            removedSquads_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Missing lists are replaced so that later Count and foreach calls need no null check.
      if (placedSquads_ == null) {
        placedSquads_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad>();
      }
      if (removedSquads_ == null) {
        removedSquads_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      
      input.CheckLastTagZero();
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Describes one edited squad: squadId on field 1, pointId on field 2 and slotIndex on field
      /// 3, all int32 and written even when zero. In this document it appears only as the element
      /// type of placedSquads and has no Cmd or CmdFieldNumber.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EditedClanWarSquad : pb::GeneratedMessageLite<EditedClanWarSquad> {
        private static readonly EditedClanWarSquad defaultInstance = new EditedClanWarSquad(0, 0, 0);
        
        private EditedClanWarSquad() { }
        public EditedClanWarSquad(int _squadId, int _pointId, int _slotIndex) {
          squadId_ = _squadId;
          pointId_ = _pointId;
          slotIndex_ = _slotIndex;
        }
        
        /// <summary>
        /// Uses the same tag scheme as the outer messages: 8, 16 and 24 for fields 1 to 3. A
        /// missing field stays 0.
        /// </summary>
        public EditedClanWarSquad(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                input.ReadInt32(out squadId_);
                break;
              }
              case 16: {
                input.ReadInt32(out pointId_);
                break;
              }
              case 24: {
                input.ReadInt32(out slotIndex_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        #region Static variable registration
        /// <summary>
        /// Runs ClanWarsRequests' static initialization before this nested type is used.
        /// </summary>
        static EditedClanWarSquad() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
        }
        #endregion
        
        #region Reflection-based implementation
        public override pb::IMessageLite
            Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new EditedClanWarSquad(input, extensionRegistry);
        }

        public static EditedClanWarSquad DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override EditedClanWarSquad DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int squadId_;
        public int SquadId {
          get { return squadId_; }
        }
        
        private readonly int pointId_;
        public int PointId {
          get { return pointId_; }
        }
        
        private readonly int slotIndex_;
        public int SlotIndex {
          get { return slotIndex_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, squadId_);
          output.WriteInt32(2, pointId_);
          output.WriteInt32(3, slotIndex_);
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Example: squadId 7, pointId 2 and slotIndex 0 give 2 + 2 + 2 = 6 bytes. The body does
        /// not include the outer tag and length.
        /// </summary>
        int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, squadId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, pointId_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, slotIndex_);
          return size;
        }
        #endregion
        public override int GetHashCode() {
          int hash = 0;

          return hash;
        }
        
        /// <summary>
        /// CompleteEditingClanWarMapRequest.Equals calls this method for each pair of placed
        /// squads.
        /// </summary>
        public override bool Equals(object obj) {
          EditedClanWarSquad other = obj as EditedClanWarSquad;
          if (other == null) return false;
          if(squadId_ != other.squadId_) return false;
          if(pointId_ != other.pointId_) return false;
          if(slotIndex_ != other.slotIndex_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("squadId", true, squadId_, writer);
          PrintField("pointId", true, pointId_, writer);
          PrintField("slotIndex", true, slotIndex_, writer);
        }
      }
      
    }
    #endregion
    
    #region Extension registration
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest> Cmd;
    #region Static variable registration
    static CompleteEditingClanWarMapRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    #endregion
    #endregion
    
    #region Reflection-based implementation
    public override pb::IMessageLite
        Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CompleteEditingClanWarMapRequest(input, extensionRegistry);
    }

    public static CompleteEditingClanWarMapRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CompleteEditingClanWarMapRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad> placedSquads_;
    public bool PlacedSquadsNullOrEmpty {
      get { return placedSquads_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad> PlacedSquadsList {
      get { return placedSquads_; }
    }
    
    private readonly sco::ReadOnlyCollection<int> removedSquads_;
    public bool RemovedSquadsNullOrEmpty {
      get { return removedSquads_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> RemovedSquadsList {
      get { return removedSquads_; }
    }

    /// <summary>
    /// Each list is written only when it is non-empty, so a message with both lists empty produces
    /// no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (placedSquads_ != null && placedSquads_.Count > 0) {
        output.WriteMessageArray(1, placedSquads_);
      }
      if (removedSquads_ != null && removedSquads_.Count > 0) {
        output.WriteInt32Array(2, removedSquads_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each placed squad costs a tag, a length prefix and its body, so a 6-byte squad takes 1 + 1 +
    /// 6 = 8. removedSquads adds its varints plus one tag byte each, the unpacked form. With both
    /// lists empty the result is 0, matching WriteTo.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      if (placedSquads_ != null) {
        foreach (global::Sh.ServerInteraction.CompleteEditingClanWarMapRequest.Types.EditedClanWarSquad element in placedSquads_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      {
        int dataSize = 0;
        foreach (int element in RemovedSquadsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += removedSquads_.Count;
      }
      return size;
    }
    #endregion
    public override int GetHashCode() {
      int hash = 0;

      return hash;
    }
    
    /// <summary>
    /// Placed squads are compared in order through EditedClanWarSquad.Equals, and removed values
    /// are compared in order by value.
    /// </summary>
    public override bool Equals(object obj) {
      CompleteEditingClanWarMapRequest other = obj as CompleteEditingClanWarMapRequest;
      if (other == null) return false;
      if(placedSquads_.Count != other.placedSquads_.Count) return false;
      for(int ix=0; ix < placedSquads_.Count; ix++)
        if(!placedSquads_[ix].Equals(other.placedSquads_[ix])) return false;
      if(removedSquads_.Count != other.removedSquads_.Count) return false;
      for(int ix=0; ix < removedSquads_.Count; ix++)
        if(removedSquads_[ix] != other.removedSquads_[ix]) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("placedSquads", placedSquads_, writer);
      PrintField("removedSquads", removedSquads_, writer);
    }
  }
    
  /// <summary>
  /// Carries only a version, as int32 field 1, which is written even when zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LockClanWarMapRequest : pb::GeneratedMessageLite<LockClanWarMapRequest> {
    /// <summary>
    /// The default instance has version 0.
    /// </summary>
    private static readonly LockClanWarMapRequest defaultInstance = new LockClanWarMapRequest(0);
    public const int CmdFieldNumber = 606;
    
    private LockClanWarMapRequest() { }
    public LockClanWarMapRequest(int _version) {
      version_ = _version;
    }
    
    /// <summary>
    /// Only tag 8 fills a field. Every other nonzero tag that is not an end-group tag goes to
    /// ParseUnknownField.
    /// </summary>
    public LockClanWarMapRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    #region Extension registration
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.LockClanWarMapRequest> Cmd;
    #region Static variable registration
    static LockClanWarMapRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    #endregion
    #endregion
    
    #region Reflection-based implementation
    public override pb::IMessageLite
        Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LockClanWarMapRequest(input, extensionRegistry);
    }

    public static LockClanWarMapRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LockClanWarMapRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int version_;
    public int Version {
      get { return version_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, version_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: version 1 gives 1 tag byte plus 1 data byte, 2 in all. Version 0 also gives 2,
    /// because the zero is still written.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      return size;
    }
    #endregion
    public override int GetHashCode() {
      int hash = 0;

      return hash;
    }
    
    public override bool Equals(object obj) {
      LockClanWarMapRequest other = obj as LockClanWarMapRequest;
      if (other == null) return false;
      if(version_ != other.version_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("version", true, version_, writer);
    }
  }
    
  /// <summary>
  /// Has the same wire layout as LockClanWarMapRequest, one int32 version on field 1, but is a
  /// separate type with CmdFieldNumber 607.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RemoveClanWarSquadRequest : pb::GeneratedMessageLite<RemoveClanWarSquadRequest> {
    private static readonly RemoveClanWarSquadRequest defaultInstance = new RemoveClanWarSquadRequest(0);
    public const int CmdFieldNumber = 607;
    
    private RemoveClanWarSquadRequest() { }
    public RemoveClanWarSquadRequest(int _version) {
      version_ = _version;
    }
    
    /// <summary>
    /// Reads tag 8 into version_. A missing version stays 0, and a repeated one keeps its last
    /// value.
    /// </summary>
    public RemoveClanWarSquadRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out version_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    #region Extension registration
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.RemoveClanWarSquadRequest> Cmd;
    #region Static variable registration
    /// <summary>
    /// Runs ClanWarsRequests' static initialization before this type is used.
    /// </summary>
    static RemoveClanWarSquadRequest() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWarsRequests.Descriptor, null);
    }
    #endregion
    #endregion
    
    #region Reflection-based implementation
    public override pb::IMessageLite
        Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RemoveClanWarSquadRequest(input, extensionRegistry);
    }

    public static RemoveClanWarSquadRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RemoveClanWarSquadRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int version_;
    public int Version {
      get { return version_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, version_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Example: version 128 needs two varint bytes, so the total is 1 + 2 = 3.
    /// </summary>
    int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      return size;
    }
    #endregion
    public override int GetHashCode() {
      int hash = 0;

      return hash;
    }
    
    /// <summary>
    /// Uses an as cast, so a LockClanWarMapRequest with the same version is never equal to this
    /// type.
    /// </summary>
    public override bool Equals(object obj) {
      RemoveClanWarSquadRequest other = obj as RemoveClanWarSquadRequest;
      if (other == null) return false;
      if(version_ != other.version_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("version", true, version_, writer);
    }
  }
    
  }
  
}

#endregion Designer generated code
