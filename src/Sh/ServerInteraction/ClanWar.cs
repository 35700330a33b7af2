/*
 * Defines immutable protocol buffer lite messages. ClansInPoint pairs an int32 point id with a
 * list of int32 clan ids, ClanSquadsInfo holds lists of ClansInPoint and the nested
 * ClanSquadsCount, ShortClanWarState carries an enum state, three optional values and extensions,
 * and ClanWarBattle pairs a point id with ClanWarBattleInfo messages. Each type is built either
 * from values through its public constructor or from an ICodedInputStream through its parsing
 * constructor, which Create calls on a prototype such as DefaultInstance. WriteTo emits fields in
 * ascending field order, and SerializedSize recomputes the byte count on every call. Every static
 * constructor builds the shared DefaultInstance and reads ClanWars.Descriptor so that class is
 * initialized first.
 */
namespace Sh.ServerInteraction {
  /// <summary>
  /// Immutable message with field 1, an int32 point id, and repeated int32 field 2 of clan ids.
  /// Every constructor leaves clanIds_ non-null, and the Count-based members below depend on that.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClansInPoint : global::Google.ProtocolBuffers.GeneratedMessageLite<ClansInPoint> {
    /// <summary>
    /// Built once by the static constructor with point id 0 and an empty list. ClanSquadsInfo
    /// passes it to ReadMessageArray as the prototype for nested elements.
    /// </summary>
    private static readonly ClansInPoint defaultInstance;
    
    private readonly int pointId_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> clanIds_;
    
    /// <summary>
    /// Fills clanIds_ with the cached empty collection, so this constructor also keeps the non-null
    /// rule.
    /// </summary>
    private ClansInPoint() {
      clanIds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
    }

    /// <summary>
    /// A null list becomes the cached empty collection. A non-null list is wrapped in a
    /// ReadOnlyCollection, which is a view over the caller's list rather than a copy, so later
    /// changes the caller makes to that list show through.
    /// </summary>
    public ClansInPoint(int _pointId, global::System.Collections.Generic.IList<int> _clanIds) {
      pointId_ = _pointId;
      this.clanIds_ = _clanIds == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_clanIds);
    }
    /// <summary>
    /// Called on a prototype instance by the protobuf runtime to build a fresh message from a
    /// stream; it only delegates to the parsing constructor.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClansInPoint(input, extensionRegistry);
    }

    
    
    /// <summary>
    /// Reads tags until the stream reports none left. A tag is the field number shifted left three
    /// bits, OR'd with the wire type, so 8 is field 1 as a varint.
    /// </summary>
    public ClansInPoint(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid field key, so parsing stops with an exception.
          case 0: {
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was being read as a group inside an outer
            // message, so parsing ends here. Any other unrecognized tag goes to the base
            // ParseUnknownField instead of failing.
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Writing a readonly field through out is legal only because this runs inside a
            // constructor. If field 1 appears more than once, the last value read wins.
            input.ReadInt32(out pointId_);
            break;
          }
          // Field 2 can arrive unpacked or packed, and both forms go to ReadInt32Array. Tag 16 is
          // 2<<3 | 0, one varint per tag, and tag 18 is 2<<3 | 2, a length-prefixed block. Each
          // hit assigns the field, so it holds whatever the last call returned.
          case 16:
          case 18: {
            clanIds_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // If field 2 never appeared, the field is still null here, because this constructor does not
      // chain to the private one. The cached empty collection keeps the Count calls in the other
      // members from throwing.
      if (clanIds_ == null) {
        clanIds_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Builds the shared default with point id 0 and no clan ids. The discarded ReferenceEquals
    /// result does not matter; reading ClanWars.Descriptor forces that class's static
    /// initialization to run.
    /// </summary>
    static ClansInPoint() {
      defaultInstance = new ClansInPoint(0, null);
      object.ReferenceEquals(ClanWars.Descriptor, null);
    }
    
    public override ClansInPoint DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    #region Unread


    public static ClansInPoint DefaultInstance {
      get { return defaultInstance; }
    }


    public int PointId {
      get { return pointId_; }
    }


    /// <summary>
    /// True only for an empty list. The list itself is never null, because every constructor
    /// replaces null with the cached empty collection.
    /// </summary>
    public bool ClanIdsNullOrEmpty {
      get { return clanIds_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> ClanIdsList {
      get { return clanIds_; }
    }
    #endregion
    
    #region GroupsLite commmon implementation
    /// <summary>
    /// Field 1 is always written, even when it is 0. Field 2 is skipped when empty, so an empty
    /// list and an absent field produce the same bytes.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      if (clanIds_ != null && clanIds_.Count > 0) {
        output.WriteInt32Array(2, clanIds_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds the tagged size of field 1 and the untagged varint size of each clan id, then adds
    /// Count for one tag byte per element, since tag 16 fits in a byte. Example: point 5 with ids 3
    /// and 300 gives 2 + (1 + 2) + 2 = 7 bytes. A negative id takes 10 value bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, pointId_);
      int dataSize = 0;
      foreach (int element in ClanIdsList) {
        dataSize += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size_ += dataSize;
      size_ += clanIds_.Count;
      return size_;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal when point ids match and the clan id lists match element by element in order. Sharing
    /// one list reference skips the loop. Example: ids [1,2] and [2,1] are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      ClansInPoint other = obj as ClansInPoint;
      if (other == null) return false;
      if (pointId_ != other.pointId_) return false;
      if (this.clanIds_ != other.clanIds_) {
        if (clanIds_.Count != other.clanIds_.Count) return false;
        for (int ic = 0; ic < clanIds_.Count; ic++) {
          if (!clanIds_[ic].Equals(other.clanIds_[ic])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Field 1 is printed as present (flag true) in every case, matching WriteTo, which always
    /// emits it. The list overload handles field 2.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("clanIds", clanIds_, writer);
    }
    #endregion
  }
  /// <summary>
  /// Immutable message with two repeated message fields: field 1 holds ClansInPoint and field 2
  /// holds the nested ClanSquadsCount. Neither collection is null after any constructor finishes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanSquadsInfo : global::Google.ProtocolBuffers.GeneratedMessageLite<ClanSquadsInfo> {
    private static readonly ClanSquadsInfo defaultInstance;
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClansInPoint> clansInPoints_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount> clanSquadsCount_;
    
    /// <summary>
    /// Same null handling as ClansInPoint: a null list becomes the cached empty collection, and a
    /// non-null one is wrapped in ReadOnlyCollection.
    /// </summary>
    public ClanSquadsInfo(global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ClansInPoint> _clansInPoints, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount> _clanSquadsCount) {
      this.clansInPoints_ = _clansInPoints == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClansInPoint>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClansInPoint>(_clansInPoints);
      this.clanSquadsCount_ = _clanSquadsCount == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount>(_clanSquadsCount);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClanSquadsInfo(input, extensionRegistry);
    }

    
    
    /// <summary>
    /// Tag 10 (field 1, length-delimited) and tag 18 (field 2, length-delimited) each read nested
    /// messages, with the element type's DefaultInstance as the ReadMessageArray prototype. Each
    /// hit assigns the field rather than appending to it.
    /// </summary>
    public ClanSquadsInfo(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            clansInPoints_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClansInPoint>(tag, global::Sh.ServerInteraction.ClansInPoint.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            clanSquadsCount_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount>(tag, global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Either list is still null here if its field never appeared, because this constructor gives
      // them no initial value. Replacing them keeps the NullOrEmpty properties and Equals from
      // dereferencing null.
      if (clansInPoints_ == null) {
        clansInPoints_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClansInPoint>();
      }
      if (clanSquadsCount_ == null) {
        clanSquadsCount_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The casts on null are needed: bare null, null would match both this two-list constructor and
    /// the (ICodedInputStream, ExtensionRegistry) parsing constructor, so the call would be
    /// ambiguous.
    /// </summary>
    static ClanSquadsInfo() {
      defaultInstance = new ClanSquadsInfo((global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ClansInPoint>) null, (global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount>) null);
      object.ReferenceEquals(ClanWars.Descriptor, null);
    }
    
    public override ClanSquadsInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Two-field message: field 1 is ClanId and field 2 is SquadsCount, both int32, and WriteTo
      /// writes both in every case.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanSquadsCount : global::Google.ProtocolBuffers.GeneratedMessageLite<ClanSquadsCount> {
        private static readonly ClanSquadsCount defaultInstance;
        
        private readonly int clanId_;
        private readonly int squadsCount_;
        private ClanSquadsCount() {
        }

        public ClanSquadsCount(int _clanId, int _squadsCount) {
          this.clanId_ = _clanId;
          this.squadsCount_ = _squadsCount;
        }
        public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new ClanSquadsCount(input, extensionRegistry);
        }

        
        
        /// <summary>
        /// Tags 8 and 16 are fields 1 and 2 as varints. A missing field keeps the int default of 0,
        /// so an absent field and an explicit zero read back the same.
        /// </summary>
        public ClanSquadsCount(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out clanId_);
                break;
              }
              case 16: {
                input.ReadInt32(out squadsCount_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        static ClanSquadsCount() {
          defaultInstance = new ClanSquadsCount(0, 0);
          object.ReferenceEquals(ClanWars.Descriptor, null);
        }
        
        public override ClanSquadsCount DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        
        #region Unread


        public static ClanSquadsCount DefaultInstance {
          get { return defaultInstance; }
        }


        public int ClanId {
          get { return clanId_; }
        }


        public int SquadsCount {
          get { return squadsCount_; }
        }


        #endregion

        #region GroupsLite commmon implementation
        /// <summary>
        /// Both fields are written unconditionally, so a zero pair still costs 4 bytes: one tag
        /// byte and one value byte per field.
        /// </summary>
        public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
          int size = CalcSerializedSize();
          output.WriteInt32(1, clanId_);
          output.WriteInt32(2, squadsCount_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
    
        private int CalcSerializedSize() {
          int size_ = 0;
          size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, clanId_);
          size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, squadsCount_);
          return size_;
        }
        
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Compares the two values directly. There are no has-flags, so presence plays no part.
        /// </summary>
        public override bool Equals(object obj) {
          ClanSquadsCount other = obj as ClanSquadsCount;
          if (other == null) return false;
          if (clanId_ != other.clanId_) return false;
          if (squadsCount_ != other.squadsCount_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("clanId", true, clanId_, writer);
          PrintField("squadsCount", true, squadsCount_, writer);
        }
        #endregion
      }
      
    }
    #endregion
    
    #region Unread


    public static ClanSquadsInfo DefaultInstance {
      get { return defaultInstance; }
    }


    public bool ClansInPointsNullOrEmpty {
      get { return clansInPoints_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClansInPoint> ClansInPointsList {
      get { return clansInPoints_; }
    }


    public bool ClanSquadsCountNullOrEmpty {
      get { return clanSquadsCount_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount> ClanSquadsCountList {
      get { return clanSquadsCount_; }
    }
    #endregion
    
    #region GroupsLite commmon implementation
    /// <summary>
    /// Each list is written only when non-empty. The parser turns an absent field back into an
    /// empty collection, so empty lists survive a round trip.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (clansInPoints_ != null && clansInPoints_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.ClansInPoint>(1, clansInPoints_);
      }
      if (clanSquadsCount_ != null && clanSquadsCount_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount>(2, clanSquadsCount_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// ComputeMessageSize counts, for each element, the tag, the length prefix and the nested size.
    /// Example: a ClanSquadsCount holding 0 and 0 is 4 bytes inside, so it adds 1 + 1 + 4 = 6
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;

      if (clansInPoints_ != null) {
        foreach (global::Sh.ServerInteraction.ClansInPoint element in clansInPoints_) {
          size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (clanSquadsCount_ != null) {
        foreach (global::Sh.ServerInteraction.ClanSquadsInfo.Types.ClanSquadsCount element in clanSquadsCount_) {
          size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size_;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares both lists in order using each element's own Equals. When both sides share a list
    /// reference, that list's element loop is skipped.
    /// </summary>
    public override bool Equals(object obj) {
      ClanSquadsInfo other = obj as ClanSquadsInfo;
      if (other == null) return false;
      if (this.clansInPoints_ != other.clansInPoints_) {
        if (clansInPoints_.Count != other.clansInPoints_.Count) return false;
        for (int ic = 0; ic < clansInPoints_.Count; ic++) {
          if (!clansInPoints_[ic].Equals(other.clansInPoints_[ic])) return false;
        }
      }
      if (this.clanSquadsCount_ != other.clanSquadsCount_) {
        if (clanSquadsCount_.Count != other.clanSquadsCount_.Count) return false;
        for (int ic = 0; ic < clanSquadsCount_.Count; ic++) {
          if (!clanSquadsCount_[ic].Equals(other.clanSquadsCount_[ic])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clansInPoints", clansInPoints_, writer);
      PrintField("clanSquadsCount", clanSquadsCount_, writer);
    }
    #endregion
  }
  /// <summary>
  /// Extendable message: an enum state that is always serialized in field 1, optional fields 2 to 4
  /// tracked by has-flags, and extension fields written after them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ShortClanWarState : global::Google.ProtocolBuffers.ExtendableMessageLite<ShortClanWarState> {
    private static readonly ShortClanWarState defaultInstance;
    
    private readonly bool hasStateFinishTime;
    private readonly int stateFinishTime_;
    private readonly bool hasClanWarId;
    private readonly long clanWarId_;
    private readonly bool hasSquadOnTheMap;
    private readonly bool squadOnTheMap_;
    /// <summary>
    /// The initializer runs before the body of every constructor, so state_ is DISABLED whenever
    /// the stream lacks field 1 or the private constructor is used.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState state_ = global::Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.DISABLED;
    private ShortClanWarState() {
    }

    /// <summary>
    /// Each nullable argument sets both a value and a has-flag. A null argument leaves the value at
    /// 0 or false and the flag false, so only non-null arguments are serialized or printed.
    /// </summary>
    public ShortClanWarState(global::Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState _state, int? _stateFinishTime, long? _clanWarId, bool? _squadOnTheMap) {
      this.state_ = _state;
      if (_stateFinishTime != null) {
        this.stateFinishTime_ = _stateFinishTime.Value;
        hasStateFinishTime = true;
      }
      if (_clanWarId != null) {
        this.clanWarId_ = _clanWarId.Value;
        hasClanWarId = true;
      }
      if (_squadOnTheMap != null) {
        this.squadOnTheMap_ = _squadOnTheMap.Value;
        hasSquadOnTheMap = true;
      }
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ShortClanWarState(input, extensionRegistry);
    }

    
    
    public ShortClanWarState(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 as a varint. ReadEnum takes the field by ref, and state_ already
            // holds DISABLED from the initializer.
            input.ReadEnum<global::Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState>(ref state_);
            break;
          }
          case 16: {
            // Tags 16, 24 and 32 are fields 2, 3 and 4 as varints. Each has-flag takes the read
            // call's return value rather than being set to true unconditionally.
            hasStateFinishTime = input.ReadInt32(out stateFinishTime_);
            break;
          }
          case 24: {
            hasClanWarId = input.ReadInt64(out clanWarId_);
            break;
          }
          case 32: {
            hasSquadOnTheMap = input.ReadBool(out squadOnTheMap_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static ShortClanWarState() {
      // The default instance passes 0, 0L and false rather than null. As a result, DefaultInstance
      // reports all three has-flags as true, and WriteTo emits fields 2 to 4 for it.
      defaultInstance = new ShortClanWarState(global::Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState.DISABLED, 0, 0L, false);
      object.ReferenceEquals(ClanWars.Descriptor, null);
    }
    
    public override ShortClanWarState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The values start at 1, so 0 is not a named member. DISABLED is the value used when no
      /// state is read or given.
      /// </summary>
      public enum ActiveClanWarState {
        DISABLED = 1,
        NO = 2,
        MATCHING = 3,
        MANAGEMENT = 4,
        FIGHTING = 5,
      }
      
    }
    #endregion
    
    #region Unread


    public static ShortClanWarState DefaultInstance {
      get { return defaultInstance; }
    }


    public global::Sh.ServerInteraction.ShortClanWarState.Types.ActiveClanWarState State {
      get { return state_; }
    }


    public bool HasStateFinishTime {
      get { return hasStateFinishTime; }
    }
    public int StateFinishTime {
      get { return stateFinishTime_; }
    }


    public bool HasClanWarId {
      get { return hasClanWarId; }
    }
    public long ClanWarId {
      get { return clanWarId_; }
    }


    public bool HasSquadOnTheMap {
      get { return hasSquadOnTheMap; }
    }
    public bool SquadOnTheMap {
      get { return squadOnTheMap_; }
    }
    #endregion
    
    #region GroupsLite commmon implementation
    /// <summary>
    /// CreateExtensionWriter is set up before any field is written. After fields 1 to 4, WriteUntil
    /// emits every extension numbered below 536870912, which is 2^29, above the largest legal
    /// protobuf field number, so all extensions follow the known fields.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      global::Google.ProtocolBuffers.ExtendableMessageLite<ShortClanWarState>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // The enum is always written as its integer value, even when it is DISABLED.
      output.WriteEnum(1, (int) state_, state_);
      if (hasStateFinishTime) {
        output.WriteInt32(2, stateFinishTime_);
      }
      if (hasClanWarId) {
        output.WriteInt64(3, clanWarId_);
      }
      if (hasSquadOnTheMap) {
        output.WriteBool(4, squadOnTheMap_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds the enum size, the sizes of the optional fields that are set, and
    /// ExtensionsSerializedSize. Example: state FIGHTING (5) with only clanWarId 1000 set gives 2 +
    /// 3 = 5 bytes, plus any extensions.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;

      size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) this.State);
      if (hasStateFinishTime) {
        size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, stateFinishTime_);
      }
      if (hasClanWarId) {
        size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, clanWarId_);
      }
      if (hasSquadOnTheMap) {
        size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(4, squadOnTheMap_);
      }
      size_ += ExtensionsSerializedSize;
      return size_;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// An optional field matches only when both has-flags agree and, if set, the values are equal;
    /// unset values are ignored. Example: two instances without stateFinishTime match even if their
    /// stored values differ. The base class comparison must also succeed.
    /// </summary>
    public override bool Equals(object obj) {
      ShortClanWarState other = obj as ShortClanWarState;
      if (other == null) return false;
      if (state_ != other.state_) return false;
      if (hasStateFinishTime != other.hasStateFinishTime || (hasStateFinishTime && !stateFinishTime_.Equals(other.stateFinishTime_))) return false;
      if (hasClanWarId != other.hasClanWarId || (hasClanWarId && !clanWarId_.Equals(other.clanWarId_))) return false;
      if (hasSquadOnTheMap != other.hasSquadOnTheMap || (hasSquadOnTheMap && !squadOnTheMap_.Equals(other.squadOnTheMap_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    /// <summary>
    /// Optional fields print only when their has-flag is set. base.PrintTo then appends whatever
    /// the base class prints.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("state", true, state_, writer);
      PrintField("stateFinishTime", hasStateFinishTime, stateFinishTime_, writer);
      PrintField("clanWarId", hasClanWarId, clanWarId_, writer);
      PrintField("squadOnTheMap", hasSquadOnTheMap, squadOnTheMap_, writer);
      base.PrintTo(writer);
    }
    #endregion
  }
  /// <summary>
  /// Message pairing field 1, an int32 point id, with repeated field 2 of ClanWarBattleInfo
  /// messages. It follows the same construction and null rules as ClansInPoint.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarBattle : global::Google.ProtocolBuffers.GeneratedMessageLite<ClanWarBattle> {
    private static readonly ClanWarBattle defaultInstance;
    
    private readonly int pointId_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattleInfo> battleInfos_;
    private ClanWarBattle() {
      battleInfos_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattleInfo>();
    }

    public ClanWarBattle(int _pointId, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.ClanWarBattleInfo> _battleInfos) {
      pointId_ = _pointId;
      this.battleInfos_ = _battleInfos == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattleInfo>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattleInfo>(_battleInfos);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClanWarBattle(input, extensionRegistry);
    }

    
    
    /// <summary>
    /// Tag 8 reads the point id. Tag 18 (field 2, length-delimited) reads ClanWarBattleInfo
    /// messages, using its DefaultInstance as the prototype.
    /// </summary>
    public ClanWarBattle(global::Google.ProtocolBuffers.ICodedInputStream input, global::Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw global::Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (global::Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out pointId_);
            break;
          }
          case 18: {
            battleInfos_ = input.ReadMessageArray<global::Sh.ServerInteraction.ClanWarBattleInfo>(tag, global::Sh.ServerInteraction.ClanWarBattleInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A field 2 that never appeared is replaced with the cached empty collection, so
      // BattleInfosNullOrEmpty and Equals can rely on Count.
      if (battleInfos_ == null) {
        battleInfos_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarBattleInfo>();
      }
      input.CheckLastTagZero();
    }
    static ClanWarBattle() {
      defaultInstance = new ClanWarBattle(0, null);
      object.ReferenceEquals(ClanWars.Descriptor, null);
    }
    
    public override ClanWarBattle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    #region Unread


    public static ClanWarBattle DefaultInstance {
      get { return defaultInstance; }
    }


    public int PointId {
      get { return pointId_; }
    }


    public bool BattleInfosNullOrEmpty {
      get { return battleInfos_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarBattleInfo> BattleInfosList {
      get { return battleInfos_; }
    }
    #endregion
    
    #region GroupsLite commmon implementation
    /// <summary>
    /// The point id is always written. Battle infos are written only when the list has entries.
    /// </summary>
    public override void WriteTo(global::Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, pointId_);
      if (battleInfos_ != null && battleInfos_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.ClanWarBattleInfo>(2, battleInfos_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: point id 7 with no battle infos is 2 bytes. Each battle info adds its own size plus
    /// a tag byte and a length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (battleInfos_ != null) {
        foreach (global::Sh.ServerInteraction.ClanWarBattleInfo element in battleInfos_) {
          size_ += global::Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size_;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Equal when point ids match and both lists hold equal ClanWarBattleInfo elements in the same
    /// order, compared with each element's Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarBattle other = obj as ClanWarBattle;
      if (other == null) return false;
      if (pointId_ != other.pointId_) return false;
      if (this.battleInfos_ != other.battleInfos_) {
        if (battleInfos_.Count != other.battleInfos_.Count) return false;
        for (int ic = 0; ic < battleInfos_.Count; ic++) {
          if (!battleInfos_[ic].Equals(other.battleInfos_[ic])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("battleInfos", battleInfos_, writer);
    }
    #endregion
  }
  
}
