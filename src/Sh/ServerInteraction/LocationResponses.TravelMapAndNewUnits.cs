/*
 * Defines immutable protocol-buffer lite messages for two server replies: a travel-map reply with
 * six repeated lists (completed PvE ids and several point lists, two of them nested message types)
 * and a new-units reply with one list of unit entries. Each message is built from caller lists,
 * which are wrapped in read-only collections, or by a constructor that reads tags from a coded
 * input stream until input ends or an end-group tag stops it. WriteTo writes the fields and skips
 * empty lists. SerializedSize recomputes the byte count from the same fields on every read.
 * Equality compares lists element by element, every message hashes to zero, and the nested
 * PvpPoint also has a mutable Builder that gathers values before Build creates the message.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// Reply with six independent lists; all fields are readonly and exposed read-only, though a
  /// wrapped caller list still shows changes the caller later makes to it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TravelMapResponse : Google.ProtocolBuffers.GeneratedMessageLite<TravelMapResponse> {
    /// <summary>
    /// Passes null for every list, so the constructor gives each field the cached empty collection;
    /// DefaultInstance and DefaultInstanceForType both return this one object.
    /// </summary>
    private static readonly TravelMapResponse defaultInstance = new TravelMapResponse(null, null, null, null, null, null);
    
    /// <summary>
    /// Extension field number declared beside the Cmd handle, which pairs BaseResponse with this
    /// message type; the parsing and writing code in this class uses neither.
    /// </summary>
    public const int CmdFieldNumber = 215;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TravelMapResponse> Cmd;
    /// <summary>
    /// Backing lists for fields 1 to 6 in declaration order; wire tags 8 and 10, 18, 26, 34, 42 and
    /// 50 map onto them. They have no initializers, so in the parsing constructor they start null
    /// until a tag fills them or the defaults after the loop run.
    /// </summary>
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<int> completedPveIds_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PointState> availableInvasions_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint> pvpPoints_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PointState> pvePoints_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalPoint> festivalPoints_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward> bossRewards_;
    
    /// <summary>
    /// ReadOnlyCollection is a view over the caller's list, not a copy, so the message shares that
    /// list. A null argument becomes the cached empty collection, so this constructor never leaves
    /// a field null.
    /// </summary>
    public TravelMapResponse(scg::IList<int> _completedPveIds, scg::IList<global::Sh.ServerInteraction.PointState> _availableInvasions, scg::IList<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint> _pvpPoints, scg::IList<global::Sh.ServerInteraction.PointState> _pvePoints, scg::IList<global::Sh.ServerInteraction.FestivalPoint> _festivalPoints, scg::IList<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward> _bossRewards) {
      completedPveIds_ = _completedPveIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new System.Collections.ObjectModel.ReadOnlyCollection<int>(_completedPveIds);
      availableInvasions_ = _availableInvasions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PointState>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PointState>(_availableInvasions);
      pvpPoints_ = _pvpPoints == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint>(_pvpPoints);
      pvePoints_ = _pvePoints == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PointState>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PointState>(_pvePoints);
      festivalPoints_ = _festivalPoints == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalPoint>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalPoint>(_festivalPoints);
      bossRewards_ = _bossRewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward>(_bossRewards);
    }
    
    /// <summary>
    /// A tag packs the field number with the wire type as number*8+type, so 18 is field 2 with type
    /// 2 (length-delimited). Unknown tags go to ParseUnknownField, and tag 0 is rejected as
    /// invalid.
    /// </summary>
    public TravelMapResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is embedded as a group, so parsing
            // stops here after checking the last tag.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Field 1 arrives under two tags: 8 is a single varint (1*8+0) and 10 is a packed,
          // length-delimited run (1*8+2). Both cases share one read, so either encoding is
          // accepted.
          case 8:
          case 10: {
            completedPveIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 18: {
            // Each message list is read with the element type's DefaultInstance as prototype and
            // the same extension registry that was passed in here.
            availableInvasions_ = input.ReadMessageArray<global::Sh.ServerInteraction.PointState>(tag, global::Sh.ServerInteraction.PointState.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            pvpPoints_ = input.ReadMessageArray<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint>(tag, global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            pvePoints_ = input.ReadMessageArray<global::Sh.ServerInteraction.PointState>(tag, global::Sh.ServerInteraction.PointState.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            festivalPoints_ = input.ReadMessageArray<global::Sh.ServerInteraction.FestivalPoint>(tag, global::Sh.ServerInteraction.FestivalPoint.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            bossRewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward>(tag, global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Any list that no tag supplied is still null here. Giving it the cached empty collection
      // lets Count, the List accessors and Equals work without null checks.
      if (completedPveIds_ == null) {
        completedPveIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (availableInvasions_ == null) {
        availableInvasions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PointState>();
      }
      if (pvpPoints_ == null) {
        pvpPoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint>();
      }
      if (pvePoints_ == null) {
        pvePoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PointState>();
      }
      if (festivalPoints_ == null) {
        festivalPoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FestivalPoint>();
      }
      if (bossRewards_ == null) {
        bossRewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward>();
      }
      // Requires the last tag read to be zero, meaning input ended at a message boundary and not
      // part-way through a group.
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Reads LocationResponses.Descriptor only for its side effect: the access makes that class
    /// initialize before this type is used. The comparison result is thrown away.
    /// </summary>
    static TravelMapResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    /// <summary>
    /// Lets any instance, DefaultInstance included, parse a new message of this type from a stream
    /// by running the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TravelMapResponse(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.TravelMapResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override global::Sh.ServerInteraction.TravelMapResponse DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Despite the name it tests Count alone, so it depends on the field holding a collection. With
    /// the defaults applied, it is true both for a list the sender omitted and for an empty one.
    /// </summary>
    public bool CompletedPveIdsNullOrEmpty {
      get {
        return completedPveIds_.Count == 0;
      }
    }
    /// <summary>
    /// Returns the stored read-only collection itself, not a copy.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<int> CompletedPveIdsList {
      get { return completedPveIds_; }
    }
    
    public bool AvailableInvasionsNullOrEmpty {
      get {
        return availableInvasions_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PointState> AvailableInvasionsList {
      get { return availableInvasions_; }
    }
    
    public bool PvpPointsNullOrEmpty {
      get {
        return pvpPoints_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint> PvpPointsList {
      get { return pvpPoints_; }
    }
    
    public bool PvePointsNullOrEmpty {
      get {
        return pvePoints_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.PointState> PvePointsList {
      get { return pvePoints_; }
    }
    
    public bool FestivalPointsNullOrEmpty {
      get {
        return festivalPoints_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.FestivalPoint> FestivalPointsList {
      get { return festivalPoints_; }
    }
    
    public bool BossRewardsNullOrEmpty {
      get {
        return bossRewards_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward> BossRewardsList {
      get { return bossRewards_; }
    }
    
    /// <summary>
    /// Empty lists are skipped, so an empty list and an absent one produce the same bytes. Reading
    /// those bytes back gives the cached empty collection, and Equals treats the two as equal
    /// because their counts are both zero.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (completedPveIds_ != null && completedPveIds_.Count > 0) {
        output.WriteInt32Array(1, completedPveIds_);
      }
      if (availableInvasions_ != null && availableInvasions_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.PointState>(2, availableInvasions_);
      }
      if (pvpPoints_ != null && pvpPoints_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint>(3, pvpPoints_);
      }
      if (pvePoints_ != null && pvePoints_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.PointState>(4, pvePoints_);
      }
      if (festivalPoints_ != null && festivalPoints_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.FestivalPoint>(5, festivalPoints_);
      }
      if (bossRewards_ != null && bossRewards_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward>(6, bossRewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Nothing is cached, so every read of SerializedSize walks every list again.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        // Each id costs its varint length plus one tag byte, because field 1's tag fits in one
        // byte. For ids {3, 200} that is 1 + 2 data bytes plus 2 tag bytes, 5 in all. A negative
        // id takes 10 data bytes under int32 varint encoding.
        int dataSize = 0;
        // Unlike the lists below, this block has no null test, so it needs completedPveIds_ to
        // hold a collection.
        foreach (int element in CompletedPveIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * completedPveIds_.Count;
      }
      // ComputeMessageSize counts, for each element, the tag, the length prefix and the element's
      // own size. A 5-byte PointState under field 2 adds 1 + 1 + 5 = 7.
      if (availableInvasions_ != null) {
        foreach(global::Sh.ServerInteraction.PointState element in availableInvasions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (pvpPoints_ != null) {
        foreach(global::Sh.ServerInteraction.TravelMapResponse.Types.PvpPoint element in pvpPoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (pvePoints_ != null) {
        foreach(global::Sh.ServerInteraction.PointState element in pvePoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (festivalPoints_ != null) {
        foreach(global::Sh.ServerInteraction.FestivalPoint element in festivalPoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (bossRewards_ != null) {
        foreach(global::Sh.ServerInteraction.TravelMapResponse.Types.PointWithBossReward element in bossRewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Every instance returns 0, so equal messages always share a hash code, but hashed collections
    /// must fall back on Equals to tell any two messages apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares the six lists in turn. If both messages hold the same collection, the element loop
    /// is skipped; otherwise the counts must match and the elements must be equal position by
    /// position, so order matters.
    /// </summary>
    public override bool Equals(object obj) {
      TravelMapResponse other = obj as TravelMapResponse;
      if (other == null) return false;
      if (completedPveIds_ != other.completedPveIds_) {
        if (completedPveIds_.Count != other.completedPveIds_.Count) return false;
        for (int ix=0; ix < completedPveIds_.Count; ix++) {
          // Ids are compared by value; the message lists below use each element's own Equals.
          if (completedPveIds_[ix] != other.completedPveIds_[ix]) return false;
        }
      }
      if (availableInvasions_ != other.availableInvasions_) {
        if (availableInvasions_.Count != other.availableInvasions_.Count) return false;
        for (int ix=0; ix < availableInvasions_.Count; ix++) {
          if (!availableInvasions_[ix].Equals(other.availableInvasions_[ix])) return false;
        }
      }
      if (pvpPoints_ != other.pvpPoints_) {
        if (pvpPoints_.Count != other.pvpPoints_.Count) return false;
        for (int ix=0; ix < pvpPoints_.Count; ix++) {
          if (!pvpPoints_[ix].Equals(other.pvpPoints_[ix])) return false;
        }
      }
      if (pvePoints_ != other.pvePoints_) {
        if (pvePoints_.Count != other.pvePoints_.Count) return false;
        for (int ix=0; ix < pvePoints_.Count; ix++) {
          if (!pvePoints_[ix].Equals(other.pvePoints_[ix])) return false;
        }
      }
      if (festivalPoints_ != other.festivalPoints_) {
        if (festivalPoints_.Count != other.festivalPoints_.Count) return false;
        for (int ix=0; ix < festivalPoints_.Count; ix++) {
          if (!festivalPoints_[ix].Equals(other.festivalPoints_[ix])) return false;
        }
      }
      if (bossRewards_ != other.bossRewards_) {
        if (bossRewards_.Count != other.bossRewards_.Count) return false;
        for (int ix=0; ix < bossRewards_.Count; ix++) {
          if (!bossRewards_[ix].Equals(other.bossRewards_[ix])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Appends each list to the writer under its field name, using the base class's PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("completedPveIds", completedPveIds_, writer);
      PrintField("availableInvasions", availableInvasions_, writer);
      PrintField("pvpPoints", pvpPoints_, writer);
      PrintField("pvePoints", pvePoints_, writer);
      PrintField("festivalPoints", festivalPoints_, writer);
      PrintField("bossRewards", bossRewards_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PvpPoint : Google.ProtocolBuffers.GeneratedMessageLite<PvpPoint> {
        /// <summary>
        /// Default PvpPoint: point id 0 and no opponent.
        /// </summary>
        private static readonly PvpPoint defaultInstance = new PvpPoint(0, null);
        private readonly int pointId_;
        private readonly global::Sh.ServerInteraction.CharacterWithClanInfo opponent_;
        
        private PvpPoint() {
        }
        
        /// <summary>
        /// Stores the opponent reference as given, so the message shares that object with the
        /// caller.
        /// </summary>
        public PvpPoint(int _pointId, global::Sh.ServerInteraction.CharacterWithClanInfo _opponent) {
          pointId_ = _pointId;
          opponent_ = _opponent;
        }
        
        /// <summary>
        /// Same tag loop as the outer message: tag 8 is the point id (field 1, varint) and tag 18
        /// is the opponent message (field 2, length-delimited). A repeated tag 8 overwrites the
        /// earlier id.
        /// </summary>
        public PvpPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // A readonly field may be passed as an out argument only inside a constructor,
                // which lets the read target pointId_ directly.
                input.ReadInt32(out pointId_);
                break;
              }
              case 18: {
                opponent_ = input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static PvpPoint() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PvpPoint(input, extensionRegistry);
        }
        
        public static PvpPoint DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override PvpPoint DefaultInstanceForType {
          get { return defaultInstance; }
        }
        
        public int PointId {
          get { return pointId_; }
        }
        
        public global::Sh.ServerInteraction.CharacterWithClanInfo Opponent {
          get { return opponent_; }
        }
        
        /// <summary>
        /// The point id is written every time, even when it is 0, while the opponent is written
        /// only when present. A default PvpPoint therefore still serializes to 2 bytes: tag 8 and
        /// value 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, pointId_);
          if (opponent_ != null) {
            output.WriteMessage(2, opponent_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Matches WriteTo. Point id 300 costs 1 tag byte plus 2 varint bytes, 3 in all. The
        /// opponent adds its tag, length prefix and own size only when it is non-null.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
          if (opponent_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, opponent_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Two missing opponents count as equal. If only this one is missing, the points differ.
        /// Otherwise opponent_.Equals decides, including when only the other one is missing.
        /// </summary>
        public override bool Equals(object obj) {
          PvpPoint other = obj as PvpPoint;
          if (other == null) return false;
          if (pointId_ != other.pointId_) return false;
          if (opponent_ == null && other.opponent_ != null || opponent_ != null && !opponent_.Equals(other.opponent_)) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("pointId", true, pointId_, writer);
          PrintField("opponent", true, opponent_, writer);
        }

        public static new Builder CreateBuilder() {
          return new Builder();
        }

        /// <summary>
        /// Mutable helper for building a PvpPoint step by step; the new modifier hides any
        /// inherited member named Builder. Values never set stay at 0 and null.
        /// </summary>
        public new sealed class Builder {
          private int pointId_;
          private global::Sh.ServerInteraction.CharacterWithClanInfo opponent_;

          /// <summary>
          /// Setters return the builder itself so calls can be chained, e.g.
          /// CreateBuilder().SetPointId(7).SetOpponent(o).Build().
          /// </summary>
          public Builder SetPointId(int value) {
            pointId_ = value;
            return this;
          }

          public Builder SetOpponent(global::Sh.ServerInteraction.CharacterWithClanInfo value) {
            opponent_ = value;
            return this;
          }

          /// <summary>
          /// Each call creates a fresh immutable PvpPoint from the current values, so one builder
          /// can produce several messages. Setter calls made later do not affect messages already
          /// built.
          /// </summary>
          public PvpPoint Build() {
            return new PvpPoint(pointId_, opponent_);
          }
        }
      }

      /// <summary>
      /// Pairs a point id with a list of rewards; it is the element type of TravelMapResponse's
      /// bossRewards_.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PointWithBossReward : Google.ProtocolBuffers.GeneratedMessageLite<PointWithBossReward> {
        /// <summary>
        /// Default entry: point id 0 and, through the null argument, an empty reward list.
        /// </summary>
        private static readonly PointWithBossReward defaultInstance = new PointWithBossReward(0, null);
        private readonly int pointId_;
        /// <summary>
        /// This initializer runs before every constructor body, so in the parsing constructor
        /// rewards_ already holds the cached empty collection until tag 18 replaces it.
        /// </summary>
        private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.RewardInfoFromDescription> rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RewardInfoFromDescription>();
        
        private PointWithBossReward() {
        }

        /// <summary>
        /// Same rule as the outer message: null becomes the empty collection, and a non-null list
        /// is wrapped as a read-only view rather than copied.
        /// </summary>
        public PointWithBossReward(int _pointId, scg::IList<global::Sh.ServerInteraction.RewardInfoFromDescription> _rewards) {
          pointId_ = _pointId;
          rewards_ = _rewards == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RewardInfoFromDescription>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.RewardInfoFromDescription>(_rewards);
        }

        /// <summary>
        /// Tag 8 reads the point id (field 1) and tag 18 reads the rewards for field 2; other
        /// non-zero tags go to ParseUnknownField.
        /// </summary>
        public PointWithBossReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out pointId_);
                break;
              }
              case 18: {
                rewards_ = input.ReadMessageArray<global::Sh.ServerInteraction.RewardInfoFromDescription>(tag, global::Sh.ServerInteraction.RewardInfoFromDescription.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Covers the case where the tag 18 read assigned null, so Count stays usable in
          // RewardsNullOrEmpty and Equals.
          if (rewards_ == null) {
            rewards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.RewardInfoFromDescription>();
          }
          input.CheckLastTagZero();
        }

        static PointWithBossReward() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PointWithBossReward(input, extensionRegistry);
        }
        
        public static PointWithBossReward DefaultInstance {
          get {
            return defaultInstance;
          }
        }
        
        public override PointWithBossReward DefaultInstanceForType {
          get { return defaultInstance; }
        }
        
        public int PointId {
          get { return pointId_; }
        }

        public bool RewardsNullOrEmpty {
          get {
            return rewards_.Count == 0;
          }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.RewardInfoFromDescription> RewardsList {
          get { return rewards_; }
        }
        
        /// <summary>
        /// The point id is always written and the rewards only when the list has elements, so an
        /// entry without rewards serializes as just its id.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, pointId_);
          if (rewards_ != null && rewards_.Count > 0) {
            output.WriteMessageArray<global::Sh.ServerInteraction.RewardInfoFromDescription>(2, rewards_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Point id plus, for each reward, its tag, length prefix and size; an empty list adds
        /// nothing.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
          if (rewards_ != null) {
            foreach(global::Sh.ServerInteraction.RewardInfoFromDescription element in rewards_) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
          }
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// The point ids must match first. The reward lists then follow the same rule as the outer
        /// message: same reference, or the same count with elements equal position by position.
        /// </summary>
        public override bool Equals(object obj) {
          PointWithBossReward other = obj as PointWithBossReward;
          if (other == null) return false;
          if (pointId_ != other.pointId_) return false;
          if (rewards_ != other.rewards_) {
            if (rewards_.Count != other.rewards_.Count) return false;
            for (int ix=0; ix < rewards_.Count; ix++) {
              if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
            }
          }
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("pointId", true, pointId_, writer);
          PrintField("rewards", rewards_, writer);
        }
      }
    }
    #endregion
    
  }

  /// <summary>
  /// Reply with one repeated list of unit entries under field 1; it is built, parsed and written
  /// the same way as TravelMapResponse, with a single list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NewUnitsResponse : Google.ProtocolBuffers.GeneratedMessageLite<NewUnitsResponse> {
    /// <summary>
    /// The null argument gives the default reply the cached empty unit list.
    /// </summary>
    private static readonly NewUnitsResponse defaultInstance = new NewUnitsResponse(null);
    
    /// <summary>
    /// Extension field number declared beside the Cmd handle; the parsing and writing code here
    /// uses neither.
    /// </summary>
    public const int CmdFieldNumber = 217;
    public static Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NewUnitsResponse> Cmd;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry> newUnits_;
    
    /// <summary>
    /// Wraps the caller's list as a read-only view; null becomes the cached empty collection.
    /// </summary>
    public NewUnitsResponse(scg::IList<global::Sh.ServerInteraction.UnitEntry> _newUnits) {
      newUnits_ = _newUnits == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry>(_newUnits);
    }
    
    /// <summary>
    /// Only tag 10 (field 1, length-delimited, 1*8+2) is recognised. It reads unit entries with
    /// UnitEntry.DefaultInstance as prototype, and every other non-zero tag goes to
    /// ParseUnknownField.
    /// </summary>
    public NewUnitsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            newUnits_ = input.ReadMessageArray<global::Sh.ServerInteraction.UnitEntry>(tag, global::Sh.ServerInteraction.UnitEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // newUnits_ has no initializer, so without this default a reply carrying no units would
      // leave it null.
      if (newUnits_ == null) {
        newUnits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry>();
      }
      input.CheckLastTagZero();
    }
    
    static NewUnitsResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new NewUnitsResponse(input, extensionRegistry);
    }
    
    public static global::Sh.ServerInteraction.NewUnitsResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override global::Sh.ServerInteraction.NewUnitsResponse DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Relies on newUnits_ holding a collection, which both constructors provide when parsing ends
    /// normally.
    /// </summary>
    public bool NewUnitsNullOrEmpty {
      get {
        return newUnits_.Count == 0;
      }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry> NewUnitsList {
      get { return newUnits_; }
    }
    
    /// <summary>
    /// Writes nothing at all when there are no units.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (newUnits_ != null && newUnits_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.UnitEntry>(1, newUnits_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each unit entry costs its tag, length prefix and own size. With no units the total is 0,
    /// which matches the empty output of WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (newUnits_ != null) {
        foreach(global::Sh.ServerInteraction.UnitEntry element in newUnits_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Constant 0 like the other messages: consistent with Equals, but every reply gets the same
    /// hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Same comparison as the travel-map reply (reference first, then count, then elements in
    /// order), applied to the single unit list.
    /// </summary>
    public override bool Equals(object obj) {
      NewUnitsResponse other = obj as NewUnitsResponse;
      if (other == null) return false;
      if (newUnits_ != other.newUnits_) {
        if (newUnits_.Count != other.newUnits_.Count) return false;
        for (int ix=0; ix < newUnits_.Count; ix++) {
          if (!newUnits_[ix].Equals(other.newUnits_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("newUnits", newUnits_, writer);
    }
  }
}
