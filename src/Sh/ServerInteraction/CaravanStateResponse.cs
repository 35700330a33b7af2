/*
 * Holds a caravan state reply as an immutable protocol-buffer lite message. It is also registered
 * as extension field 216 of BaseResponse, so it can ride inside that message. The reply has a
 * required grade, an optional upgrade start time, a list of CaravanTravel entries and a list of
 * CaravanAvailableZone entries, and each zone carries SlotRewards lists of Reward values. Every
 * message type is read and changed only through its Builder. The Builder keeps a copy-on-write
 * result: it shares a frozen instance until the first write, then copies it. Parsing fills a
 * builder tag by tag and ends in BuildParsed, while WriteTo emits present fields in field-number
 * order, after a serialized size that is computed once and cached.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Top-level reply message: two int32 scalars with presence flags and two repeated nested-message
  /// lists. Instances come from the static DefaultInstance, ParseFrom or a Builder, because the
  /// constructor is private.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CaravanStateResponse : pb::GeneratedMessageLite<CaravanStateResponse, CaravanStateResponse.Builder> {
    private CaravanStateResponse() { }
    /// <summary>
    /// Runs once before first use of the type and sets up the extension descriptor, which needs
    /// DefaultInstance and CmdFieldNumber to be ready.
    /// </summary>
    static CaravanStateResponse() {
      // The comparison result is thrown away. Reading LocationResponses.Descriptor only forces
      // that class's static initialization to run before this type's statics are used.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
      // Binds this message to BaseResponse at field number 216 as a message-typed extension. On
      // the wire its tag is (216 << 3) | 2 = 1730, where 2 is the length-delimited wire type.
      Cmd = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CaravanStateResponse>("Sh.ServerInteraction.CaravanStateResponse.cmd", global::Sh.ServerInteraction.BaseResponse.DefaultInstance, null, global::Sh.ServerInteraction.CaravanStateResponse.DefaultInstance, null, CmdFieldNumber, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    public const int CmdFieldNumber = 216;
    /// <summary>
    /// Assigned in the static constructor rather than inline, so it is set before any caller can
    /// reach it through the type.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.CaravanStateResponse> Cmd;
    
    public const int GradeFieldNumber = 1;
    /// <summary>
    /// Each scalar field is paired with a has-flag. A value of 0 with the flag false means absent,
    /// and only flagged fields are written, hashed, compared or printed.
    /// </summary>
    private bool hasGrade;
    private int grade_;
    public const int UpgradeStartTimeFieldNumber = 2;
    private bool hasUpgradeStartTime;
    private int upgradeStartTime_;
    public const int TravelsFieldNumber = 3;
    /// <summary>
    /// Repeated fields are popsicle lists: mutable while a builder owns the instance, then frozen
    /// by MakeReadOnly when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel> travels_ = new pbc::PopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel>();
    public const int AvailableZonesFieldNumber = 4;
    private pbc::PopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone> availableZones_ = new pbc::PopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone>();
    
    /// <summary>
    /// A single shared empty instance, frozen at type load. Builders start from it and MergeFrom
    /// treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly global::Sh.ServerInteraction.CaravanStateResponse defaultInstance = new global::Sh.ServerInteraction.CaravanStateResponse().MakeReadOnly();
    
    /// <summary>
    /// The names are kept in ordinal sort order because the parser finds them with
    /// Array.BinarySearch; an unsorted entry would make name lookups miss.
    /// </summary>
    private static readonly string[] _caravanStateResponseFieldNames = new string[] { "availableZones", "grade", "travels", "upgradeStartTime" };
    /// <summary>
    /// Parallel to the names array: index i holds the wire tag for name i, computed as (field
    /// number &lt;&lt; 3) | wire type. So "availableZones" maps to 34 (field 4, length-delimited)
    /// and "grade" to 8 (field 1, varint).
    /// </summary>
    private static readonly uint[] _caravanStateResponseFieldTags = new uint[] { 34, 8, 26, 16 };
    
    public static CaravanStateResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CaravanStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CaravanStateResponse ThisMessage {
      get { return this; }
    }
    
    public bool HasGrade {
      get { return hasGrade; }
    }
    public int Grade {
      get { return grade_; }
    }
    
    public bool HasUpgradeStartTime {
      get { return hasUpgradeStartTime; }
    }
    public int UpgradeStartTime {
      get { return upgradeStartTime_; }
    }
    
    /// <summary>
    /// Returns the message's own list, not a copy. On a built message it is frozen, so callers can
    /// read it but cannot change it.
    /// </summary>
    public scg::IList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel> TravelsList {
      get { return travels_; }
    }
    public int TravelsCount {
      get { return travels_.Count; }
    }
    /// <summary>
    /// The index is not range-checked here; an out-of-range index is left to the list indexer.
    /// </summary>
    public global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel GetTravels(int index) {
      return travels_[index];
    }
    
    public scg::IList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone> AvailableZonesList {
      get { return availableZones_; }
    }
    public int AvailableZonesCount {
      get { return availableZones_.Count; }
    }
    public global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone GetAvailableZones(int index) {
      return availableZones_[index];
    }
    
    /// <summary>
    /// Valid only when grade is present and every travel and zone element is itself valid. The
    /// optional upgradeStartTime is not checked. An empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasGrade) return false;
        foreach (CaravanStateResponse.Types.CaravanTravel element in TravelsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (CaravanStateResponse.Types.CaravanAvailableZone element in AvailableZonesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order, and scalars only when their has-flag is
    /// set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _caravanStateResponseFieldNames;
      if (hasGrade) {
        // The field_names index follows the sorted names array, not the field number: index 1 is
        // "grade", index 3 is "upgradeStartTime".
        output.WriteInt32(1, field_names[1], Grade);
      }
      if (hasUpgradeStartTime) {
        output.WriteInt32(2, field_names[3], UpgradeStartTime);
      }
      // An empty list writes nothing at all, so an empty list and an absent one look the same on
      // the wire.
      if (travels_.Count > 0) {
        output.WriteMessageArray(3, field_names[2], travels_);
      }
      if (availableZones_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], availableZones_);
      }
    }
    
    /// <summary>
    /// -1 marks a size not yet computed. Any real size is 0 or more, so the sentinel cannot clash
    /// with one.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums tag plus value bytes for each present field. Example: grade 5 costs 2 bytes (1 tag + 1
    /// varint). One travel whose body is 7 bytes costs 1 tag + 1 length + 7 = 9 bytes. Total 11. A
    /// negative int32 takes 10 value bytes as a varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Grade);
      }
      if (hasUpgradeStartTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, UpgradeStartTime);
      }
      foreach (CaravanStateResponse.Types.CaravanTravel element in TravelsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (CaravanStateResponse.Types.CaravanAvailableZone element in AvailableZonesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      // The cache is never reset. This holds because a built instance is not altered afterwards:
      // builder writes after a build go to a fresh copy made by PrepareBuilder.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts from the runtime type's hash and XORs in each present scalar and every list element.
    /// XOR makes the result independent of element order, while Equals is order-sensitive. Equal
    /// messages still always hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasGrade) hash ^= grade_.GetHashCode();
      if (hasUpgradeStartTime) hash ^= upgradeStartTime_.GetHashCode();
      foreach(CaravanStateResponse.Types.CaravanTravel i in travels_)
        hash ^= i.GetHashCode();
      foreach(CaravanStateResponse.Types.CaravanAvailableZone i in availableZones_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence must match field by field, and values are compared only where present. Lists must
    /// have equal counts and equal elements at each position. A null or differently typed argument
    /// gives false.
    /// </summary>
    public override bool Equals(object obj) {
      CaravanStateResponse other = obj as CaravanStateResponse;
      if (other == null) return false;
      if (hasGrade != other.hasGrade || (hasGrade && !grade_.Equals(other.grade_))) return false;
      if (hasUpgradeStartTime != other.hasUpgradeStartTime || (hasUpgradeStartTime && !upgradeStartTime_.Equals(other.upgradeStartTime_))) return false;
      if(travels_.Count != other.travels_.Count) return false;
      for (int ix=0; ix < travels_.Count; ix++)
        if(!travels_[ix].Equals(other.travels_[ix])) return false;
      if(availableZones_.Count != other.availableZones_.Count) return false;
      for (int ix=0; ix < availableZones_.Count; ix++)
        if(!availableZones_[ix].Equals(other.availableZones_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Text form for debugging: each field is printed by its schema name, and PrintField receives
    /// the has-flag so absent scalars can be left out.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("grade", hasGrade, grade_, writer);
      PrintField("upgradeStartTime", hasUpgradeStartTime, upgradeStartTime_, writer);
      PrintField("travels", travels_, writer);
      PrintField("availableZones", availableZones_, writer);
    }
    
    /// <summary>
    /// Every ParseFrom overload builds a fresh builder, merges the input and finishes with
    /// BuildParsed. BuildParsed rejects a result whose IsInitialized is false, so a reply without
    /// grade fails to parse.
    /// </summary>
    public static CaravanStateResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited forms read a length prefix first and then exactly that many bytes. This lets
    /// several messages follow one another on one stream.
    /// </summary>
    public static CaravanStateResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CaravanStateResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CaravanStateResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so later Add or set calls on them are refused. Scalar fields need no step
    /// because no public setter exists on the message.
    /// </summary>
    private CaravanStateResponse MakeReadOnly() {
      travels_.MakeReadOnly();
      availableZones_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first write, so turning a message into a
    /// builder costs no copy up front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CaravanStateResponse prototype) {
      return new Builder(prototype);
    }
    
    #region Nested types
    /// <summary>
    /// Static container for the nested message types, reachable as CaravanStateResponse.Types.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      /// <summary>
      /// One zone in the reply: required zoneId and availableTime, optional
      /// updateRewardsAvailableTime, and a repeated list of SlotRewards.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CaravanAvailableZone : pb::GeneratedMessageLite<CaravanAvailableZone, CaravanAvailableZone.Builder> {
        private CaravanAvailableZone() { }
        /// <summary>
        /// Forces LocationResponses' static setup to run first, as the outer type does.
        /// </summary>
        static CaravanAvailableZone() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        /// <summary>
        /// Field numbers 1 to 3 are varint int32s (tags 8, 16, 24) and field 4 is a
        /// length-delimited message list (tag 34).
        /// </summary>
        public const int ZoneIdFieldNumber = 1;
        private bool hasZoneId;
        private int zoneId_;
        public const int AvailableTimeFieldNumber = 2;
        private bool hasAvailableTime;
        private int availableTime_;
        public const int UpdateRewardsAvailableTimeFieldNumber = 3;
        private bool hasUpdateRewardsAvailableTime;
        private int updateRewardsAvailableTime_;
        public const int RewardsFieldNumber = 4;
        /// <summary>
        /// Starts empty and mutable. It becomes read-only through MakeReadOnly when the owning
        /// builder builds.
        /// </summary>
        private pbc::PopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards> rewards_ = new pbc::PopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards>();
        
        private static readonly global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone defaultInstance = new global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone().MakeReadOnly();
        
        /// <summary>
        /// Sorted ordinally for the parser's binary search. Positions here drive the field_names
        /// indices used in WriteTo.
        /// </summary>
        private static readonly string[] _caravanAvailableZoneFieldNames = new string[] { "availableTime", "rewards", "updateRewardsAvailableTime", "zoneId" };
        /// <summary>
        /// Tags matching the names above position by position: availableTime→16, rewards→34,
        /// updateRewardsAvailableTime→24, zoneId→8.
        /// </summary>
        private static readonly uint[] _caravanAvailableZoneFieldTags = new uint[] { 16, 34, 24, 8 };
        
        public static CaravanAvailableZone DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CaravanAvailableZone DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override CaravanAvailableZone ThisMessage {
          get { return this; }
        }
        
        public bool HasZoneId {
          get { return hasZoneId; }
        }
        public int ZoneId {
          get { return zoneId_; }
        }
        
        public bool HasAvailableTime {
          get { return hasAvailableTime; }
        }
        public int AvailableTime {
          get { return availableTime_; }
        }
        
        public bool HasUpdateRewardsAvailableTime {
          get { return hasUpdateRewardsAvailableTime; }
        }
        public int UpdateRewardsAvailableTime {
          get { return updateRewardsAvailableTime_; }
        }
        
        public scg::IList<global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards> RewardsList {
          get { return rewards_; }
        }
        public int RewardsCount {
          get { return rewards_.Count; }
        }
        public global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards GetRewards(int index) {
          return rewards_[index];
        }
        
        /// <summary>
        /// Both zoneId and availableTime must be present. updateRewardsAvailableTime may be absent,
        /// and each SlotRewards element must pass its own check.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasZoneId) return false;
            if (!hasAvailableTime) return false;
            foreach (SlotRewards element in RewardsList) {
              if (!element.IsInitialized) return false;
            }
            return true;
          }
        }
        
        /// <summary>
        /// Writes zoneId (field_names[3]), availableTime ([0]), updateRewardsAvailableTime ([2])
        /// and then rewards ([1]), in field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _caravanAvailableZoneFieldNames;
          if (hasZoneId) {
            output.WriteInt32(1, field_names[3], ZoneId);
          }
          if (hasAvailableTime) {
            output.WriteInt32(2, field_names[0], AvailableTime);
          }
          if (hasUpdateRewardsAvailableTime) {
            output.WriteInt32(3, field_names[2], UpdateRewardsAvailableTime);
          }
          // Each SlotRewards is written as its own length-delimited field-4 entry. Nothing is
          // written when the list is empty.
          if (rewards_.Count > 0) {
            output.WriteMessageArray(4, field_names[1], rewards_);
          }
        }
        
        /// <summary>
        /// The -1 sentinel means not yet computed. The first SerializedSize call fills it in.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Example: zoneId 7 costs 2 bytes, and availableTime 300 costs 1 + 2 = 3 bytes, because
        /// 300 needs two varint bytes. One SlotRewards with only index 0 has a 2-byte body and
        /// costs 1 + 1 + 2 = 4 bytes. Total 9.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasZoneId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ZoneId);
          }
          if (hasAvailableTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, AvailableTime);
          }
          if (hasUpdateRewardsAvailableTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, UpdateRewardsAvailableTime);
          }
          foreach (SlotRewards element in RewardsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// XOR of the type hash, the present scalars and the rewards elements. Swapping two rewards
        /// entries leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasZoneId) hash ^= zoneId_.GetHashCode();
          if (hasAvailableTime) hash ^= availableTime_.GetHashCode();
          if (hasUpdateRewardsAvailableTime) hash ^= updateRewardsAvailableTime_.GetHashCode();
          foreach(SlotRewards i in rewards_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Scalars must agree on presence and, where present, on value. Rewards must match in count
        /// and in order. A null argument yields false.
        /// </summary>
        public override bool Equals(object obj) {
          CaravanAvailableZone other = obj as CaravanAvailableZone;
          if (other == null) return false;
          if (hasZoneId != other.hasZoneId || (hasZoneId && !zoneId_.Equals(other.zoneId_))) return false;
          if (hasAvailableTime != other.hasAvailableTime || (hasAvailableTime && !availableTime_.Equals(other.availableTime_))) return false;
          if (hasUpdateRewardsAvailableTime != other.hasUpdateRewardsAvailableTime || (hasUpdateRewardsAvailableTime && !updateRewardsAvailableTime_.Equals(other.updateRewardsAvailableTime_))) return false;
          if(rewards_.Count != other.rewards_.Count) return false;
          for (int ix=0; ix < rewards_.Count; ix++)
            if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
          return true;
        }
        
        /// <summary>
        /// Prints the four fields by schema name for diagnostics. PrintField gets the has-flag for
        /// each scalar.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("zoneId", hasZoneId, zoneId_, writer);
          PrintField("availableTime", hasAvailableTime, availableTime_, writer);
          PrintField("updateRewardsAvailableTime", hasUpdateRewardsAvailableTime, updateRewardsAvailableTime_, writer);
          PrintField("rewards", rewards_, writer);
        }
        
        /// <summary>
        /// Each overload parses into a fresh builder and calls BuildParsed, which refuses a zone
        /// lacking zoneId or availableTime.
        /// </summary>
        public static CaravanAvailableZone ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CaravanAvailableZone ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static CaravanAvailableZone ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CaravanAvailableZone ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Freezes only the rewards list, the one mutable collection. The scalars have no public
        /// setter on the message.
        /// </summary>
        private CaravanAvailableZone MakeReadOnly() {
          rewards_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        /// <summary>
        /// Wraps an existing zone without copying it. The copy happens on the builder's first
        /// write.
        /// </summary>
        public static Builder CreateBuilder(CaravanAvailableZone prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// Mutable front for CaravanAvailableZone. All writes go through PrepareBuilder so a shared
        /// or already built instance is never altered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<CaravanAvailableZone, Builder> {
          /// <summary>
          /// True while result is shared, either DefaultInstance, a prototype, or an instance
          /// already handed out by BuildPartial. In that state result must be copied before any
          /// write.
          /// </summary>
          private bool resultIsReadOnly;
          private CaravanAvailableZone result;
          
          /// <summary>
          /// Starts from the shared empty instance. No allocation happens until the first write.
          /// </summary>
          public Builder() {
            result = CaravanAvailableZone.DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// Shares the caller's instance. resultIsReadOnly = true makes the first write copy it
          /// instead of mutating it.
          /// </summary>
          internal Builder(CaravanAvailableZone cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Copy-on-write: when result is shared, a new private instance is made and the old
          /// content is merged into it. When result is already private, it is returned as is.
          /// </summary>
          private CaravanAvailableZone PrepareBuilder() {
            if (resultIsReadOnly) {
              CaravanAvailableZone original = result;
              result = new CaravanAvailableZone();
              // The flag is cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder
              // again. With the flag still true that call would start another copy. Merging
              // DefaultInstance returns at once and leaves the fresh instance empty.
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          /// <summary>
          /// Reads result directly with no copy, so asking about validity never forces an
          /// allocation.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// Used by the base builder class. Going through PrepareBuilder means it always hands
          /// back a private, writable instance.
          /// </summary>
          protected override CaravanAvailableZone MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Goes back to the shared empty instance instead of clearing fields, so earlier built
          /// messages keep their content.
          /// </summary>
          public override Builder Clear() {
            result = CaravanAvailableZone.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A shared result can be shared again, since both builders will copy on write. A private
          /// result is merged into a new builder, so the two builders never touch the same lists.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override CaravanAvailableZone DefaultInstanceForType {
            get { return global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone.DefaultInstance; }
          }
          
          /// <summary>
          /// Freezes and returns result without checking required fields. The flag set to true
          /// makes any later write on this builder copy first, so the returned message stays
          /// unchanged.
          /// </summary>
          public override CaravanAvailableZone BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// A CaravanAvailableZone goes to the typed overload. Any other message type falls back
          /// to the base class's handling.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is CaravanAvailableZone) {
              return MergeFrom((CaravanAvailableZone) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Merge rules: scalars present in other overwrite this builder's values, scalars absent
          /// in other are left alone, and other's rewards are appended after the existing ones.
          /// </summary>
          public override Builder MergeFrom(CaravanAvailableZone other) {
            // Merging the shared empty instance by reference is a no-op and skips the copy
            // PrepareBuilder would make.
            if (other == global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasZoneId) {
              // Goes through the property setter, which calls PrepareBuilder again. Since result
              // is already private, nothing is copied.
              ZoneId = other.ZoneId;
            }
            if (other.HasAvailableTime) {
              AvailableTime = other.AvailableTime;
            }
            if (other.HasUpdateRewardsAvailableTime) {
              UpdateRewardsAvailableTime = other.UpdateRewardsAvailableTime;
            }
            // Appends the element references. The elements are built, immutable messages, so
            // sharing them between lists is harmless.
            if (other.rewards_.Count != 0) {
              result.rewards_.Add(other.rewards_);
            }
            return this;
          }
          
          /// <summary>
          /// With no registry given, an empty one is used, so extensions inside the zone are read
          /// as unknown fields.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until ReadTag returns false at end of input, or until an end-group tag.
          /// Each known tag fills the matching field, and repeated occurrences of a scalar
          /// overwrite it (last wins).
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a name means the input names its fields instead of numbering them.
              // The name is looked up in the sorted names array and turned into the binary tag so
              // the switch below can handle it.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_caravanAvailableZoneFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _caravanAvailableZoneFieldTags[field_ordinal];
                else {
                  // Names not in the schema are handed to ParseUnknownField and the loop moves to
                  // the next field.
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  // After the name mapping, a remaining zero tag cannot be a valid field, so the
                  // read stops with an invalid-tag error.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag ends this message's read without consuming more input. This
                  // lets the message be read as a group inside an enclosing one.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 8: {
                  // The read stores the value in place, and its boolean result becomes the
                  // presence flag.
                  result.hasZoneId = input.ReadInt32(ref result.zoneId_);
                  break;
                }
                case 16: {
                  result.hasAvailableTime = input.ReadInt32(ref result.availableTime_);
                  break;
                }
                case 24: {
                  result.hasUpdateRewardsAvailableTime = input.ReadInt32(ref result.updateRewardsAvailableTime_);
                  break;
                }
                case 34: {
                  // Reads consecutive field-4 entries into rewards, appending each one parsed
                  // against SlotRewards.DefaultInstance. Their required fields are checked later,
                  // through IsInitialized.
                  input.ReadMessageArray(tag, field_name, result.rewards_, global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasZoneId {
            get { return result.hasZoneId; }
          }
          public int ZoneId {
            get { return result.ZoneId; }
            // The setter routes through SetZoneId so presence is recorded; assigning 0 still marks
            // the field present.
            set { SetZoneId(value); }
          }
          public Builder SetZoneId(int value) {
            PrepareBuilder();
            result.hasZoneId = true;
            result.zoneId_ = value;
            return this;
          }
          /// <summary>
          /// Marks the field absent and resets the stored value to 0, so hashing and equality treat
          /// it as unset.
          /// </summary>
          public Builder ClearZoneId() {
            PrepareBuilder();
            result.hasZoneId = false;
            result.zoneId_ = 0;
            return this;
          }
          
          public bool HasAvailableTime {
            get { return result.hasAvailableTime; }
          }
          public int AvailableTime {
            get { return result.AvailableTime; }
            set { SetAvailableTime(value); }
          }
          public Builder SetAvailableTime(int value) {
            PrepareBuilder();
            result.hasAvailableTime = true;
            result.availableTime_ = value;
            return this;
          }
          /// <summary>
          /// availableTime is required, so a builder cleared here fails IsInitialized until it is
          /// set again.
          /// </summary>
          public Builder ClearAvailableTime() {
            PrepareBuilder();
            result.hasAvailableTime = false;
            result.availableTime_ = 0;
            return this;
          }
          
          public bool HasUpdateRewardsAvailableTime {
            get { return result.hasUpdateRewardsAvailableTime; }
          }
          public int UpdateRewardsAvailableTime {
            get { return result.UpdateRewardsAvailableTime; }
            set { SetUpdateRewardsAvailableTime(value); }
          }
          public Builder SetUpdateRewardsAvailableTime(int value) {
            PrepareBuilder();
            result.hasUpdateRewardsAvailableTime = true;
            result.updateRewardsAvailableTime_ = value;
            return this;
          }
          public Builder ClearUpdateRewardsAvailableTime() {
            PrepareBuilder();
            result.hasUpdateRewardsAvailableTime = false;
            result.updateRewardsAvailableTime_ = 0;
            return this;
          }
          
          /// <summary>
          /// Copies on demand and returns the builder's own list for direct editing. After Build
          /// that list is frozen and later writes switch to a new copy, so a reference taken
          /// earlier stops tracking the builder.
          /// </summary>
          public pbc::IPopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards> RewardsList {
            get { return PrepareBuilder().rewards_; }
          }
          /// <summary>
          /// Reads through to result without PrepareBuilder, so counting never triggers a copy.
          /// </summary>
          public int RewardsCount {
            get { return result.RewardsCount; }
          }
          public global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards GetRewards(int index) {
            return result.GetRewards(index);
          }
          /// <summary>
          /// A null value is refused before any copy is made. The index must already exist in the
          /// list, since nothing here extends it.
          /// </summary>
          public Builder SetRewards(int index, global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.rewards_[index] = value;
            return this;
          }
          public Builder SetRewards(int index, global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            // The nested builder is built first, so its own build rules apply at this point. The
            // built element is then stored.
            result.rewards_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddRewards(global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.rewards_.Add(value);
            return this;
          }
          public Builder AddRewards(global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.rewards_.Add(builderForValue.Build());
            return this;
          }
          /// <summary>
          /// Appends every element of values in order. Unlike the single-item methods, there is no
          /// explicit null check here.
          /// </summary>
          public Builder AddRangeRewards(scg::IEnumerable<global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards> values) {
            PrepareBuilder();
            result.rewards_.Add(values);
            return this;
          }
          /// <summary>
          /// Empties only the rewards list. The zone's scalar fields are untouched.
          /// </summary>
          public Builder ClearRewards() {
            PrepareBuilder();
            result.rewards_.Clear();
            return this;
          }
        }
      }
      
      /// <summary>
      /// Rewards for one slot: a required index plus two independent lists of Reward, rewards
      /// (field 2) and bonusRewards (field 3).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SlotRewards : pb::GeneratedMessageLite<SlotRewards, SlotRewards.Builder> {
        private SlotRewards() { }
        static SlotRewards() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public const int IndexFieldNumber = 1;
        private bool hasIndex;
        private int index_;
        public const int RewardsFieldNumber = 2;
        /// <summary>
        /// Both lists hold Sh.Settings.Reward values and differ only in field number, so the wire
        /// keeps them apart by tag 18 versus 26.
        /// </summary>
        private pbc::PopsicleList<global::Sh.Settings.Reward> rewards_ = new pbc::PopsicleList<global::Sh.Settings.Reward>();
        public const int BonusRewardsFieldNumber = 3;
        private pbc::PopsicleList<global::Sh.Settings.Reward> bonusRewards_ = new pbc::PopsicleList<global::Sh.Settings.Reward>();
        
        private static readonly global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards defaultInstance = new global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards().MakeReadOnly();
        
        /// <summary>
        /// Sorted ordinally for binary search: bonusRewards, index, rewards.
        /// </summary>
        private static readonly string[] _slotRewardsFieldNames = new string[] { "bonusRewards", "index", "rewards" };
        /// <summary>
        /// Tags by the same positions: bonusRewards→26, index→8, rewards→18.
        /// </summary>
        private static readonly uint[] _slotRewardsFieldTags = new uint[] { 26, 8, 18 };
        
        public static SlotRewards DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SlotRewards DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override SlotRewards ThisMessage {
          get { return this; }
        }
        
        public bool HasIndex {
          get { return hasIndex; }
        }
        public int Index {
          get { return index_; }
        }
        
        public scg::IList<global::Sh.Settings.Reward> RewardsList {
          get { return rewards_; }
        }
        public int RewardsCount {
          get { return rewards_.Count; }
        }
        public global::Sh.Settings.Reward GetRewards(int index) {
          return rewards_[index];
        }
        
        public scg::IList<global::Sh.Settings.Reward> BonusRewardsList {
          get { return bonusRewards_; }
        }
        public int BonusRewardsCount {
          get { return bonusRewards_.Count; }
        }
        public global::Sh.Settings.Reward GetBonusRewards(int index) {
          return bonusRewards_[index];
        }
        
        /// <summary>
        /// Only index is required. Every Reward in either list must also pass its own
        /// IsInitialized.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasIndex) return false;
            foreach (global::Sh.Settings.Reward element in RewardsList) {
              if (!element.IsInitialized) return false;
            }
            foreach (global::Sh.Settings.Reward element in BonusRewardsList) {
              if (!element.IsInitialized) return false;
            }
            return true;
          }
        }
        
        /// <summary>
        /// Writes index (field_names[1]), then rewards ([2]), then bonusRewards ([0]). Empty lists
        /// are skipped.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _slotRewardsFieldNames;
          if (hasIndex) {
            output.WriteInt32(1, field_names[1], Index);
          }
          if (rewards_.Count > 0) {
            output.WriteMessageArray(2, field_names[2], rewards_);
          }
          if (bonusRewards_.Count > 0) {
            output.WriteMessageArray(3, field_names[0], bonusRewards_);
          }
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Example: index 2 costs 2 bytes. Two rewards entries of 5-byte bodies add 2 × (1 tag + 1
        /// length + 5) = 14. Total 16, with no bonus rewards.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Index);
          }
          foreach (global::Sh.Settings.Reward element in RewardsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          foreach (global::Sh.Settings.Reward element in BonusRewardsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// XOR of the type hash, the present index and every element of both lists. The same
        /// element placed in rewards or in bonusRewards adds the same value either way.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasIndex) hash ^= index_.GetHashCode();
          foreach(global::Sh.Settings.Reward i in rewards_)
            hash ^= i.GetHashCode();
          foreach(global::Sh.Settings.Reward i in bonusRewards_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// index must agree on presence and value. Both lists must match in count and element by
        /// element in order.
        /// </summary>
        public override bool Equals(object obj) {
          SlotRewards other = obj as SlotRewards;
          if (other == null) return false;
          if (hasIndex != other.hasIndex || (hasIndex && !index_.Equals(other.index_))) return false;
          if(rewards_.Count != other.rewards_.Count) return false;
          for (int ix=0; ix < rewards_.Count; ix++)
            if(!rewards_[ix].Equals(other.rewards_[ix])) return false;
          if(bonusRewards_.Count != other.bonusRewards_.Count) return false;
          for (int ix=0; ix < bonusRewards_.Count; ix++)
            if(!bonusRewards_[ix].Equals(other.bonusRewards_[ix])) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("index", hasIndex, index_, writer);
          PrintField("rewards", rewards_, writer);
          PrintField("bonusRewards", bonusRewards_, writer);
        }
        
        public static SlotRewards ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static SlotRewards ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static SlotRewards ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static SlotRewards ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static SlotRewards ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static SlotRewards ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static SlotRewards ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static SlotRewards ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static SlotRewards ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static SlotRewards ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Freezes both Reward lists. Called once per build through BuildPartial and once for the
        /// static default.
        /// </summary>
        private SlotRewards MakeReadOnly() {
          rewards_.MakeReadOnly();
          bonusRewards_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(SlotRewards prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// Builder for SlotRewards with the same copy-on-write scheme as the zone builder: the
        /// result is shared until the first write, then copied.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<SlotRewards, Builder> {
          private bool resultIsReadOnly;
          private SlotRewards result;
          
          public Builder() {
            result = SlotRewards.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(SlotRewards cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// When result is shared, a fresh instance takes its content through MergeFrom. The flag
          /// is cleared first so the nested PrepareBuilder calls inside MergeFrom do not copy
          /// again.
          /// </summary>
          private SlotRewards PrepareBuilder() {
            if (resultIsReadOnly) {
              SlotRewards original = result;
              result = new SlotRewards();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override SlotRewards MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = SlotRewards.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A shared result is shared again. A private one is merged into a new builder, so the
          /// two builders get separate lists.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override SlotRewards DefaultInstanceForType {
            get { return global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards.DefaultInstance; }
          }
          
          /// <summary>
          /// Returns result frozen and marks it shared. Required fields are not checked here;
          /// BuildParsed and Build do that.
          /// </summary>
          public override SlotRewards BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is SlotRewards) {
              return MergeFrom((SlotRewards) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Copies other's index when present and appends both of its lists. Merging the default
          /// instance returns at once.
          /// </summary>
          public override Builder MergeFrom(SlotRewards other) {
            if (other == global::Sh.ServerInteraction.CaravanStateResponse.Types.SlotRewards.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasIndex) {
              Index = other.Index;
            }
            if (other.rewards_.Count != 0) {
              result.rewards_.Add(other.rewards_);
            }
            if (other.bonusRewards_.Count != 0) {
              result.bonusRewards_.Add(other.bonusRewards_);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Tag loop as in the other messages: 8 is index, 18 appends to rewards, 26 appends to
          /// bonusRewards. Anything else goes to ParseUnknownField or ends at an end-group tag.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_slotRewardsFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _slotRewardsFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 8: {
                  result.hasIndex = input.ReadInt32(ref result.index_);
                  break;
                }
                // Consecutive field-2 entries are each parsed as a Reward and appended, keeping
                // their wire order.
                case 18: {
                  input.ReadMessageArray(tag, field_name, result.rewards_, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                  break;
                }
                // Field-3 entries go to bonusRewards, even though they hold the same Reward type
                // as field 2.
                case 26: {
                  input.ReadMessageArray(tag, field_name, result.bonusRewards_, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasIndex {
            get { return result.hasIndex; }
          }
          public int Index {
            get { return result.Index; }
            set { SetIndex(value); }
          }
          /// <summary>
          /// Presence is set together with the value, so SetIndex(0) still satisfies the
          /// required-index check.
          /// </summary>
          public Builder SetIndex(int value) {
            PrepareBuilder();
            result.hasIndex = true;
            result.index_ = value;
            return this;
          }
          public Builder ClearIndex() {
            PrepareBuilder();
            result.hasIndex = false;
            result.index_ = 0;
            return this;
          }
          
          /// <summary>
          /// Copies on demand and returns the live rewards list. It is frozen once the builder
          /// builds.
          /// </summary>
          public pbc::IPopsicleList<global::Sh.Settings.Reward> RewardsList {
            get { return PrepareBuilder().rewards_; }
          }
          public int RewardsCount {
            get { return result.RewardsCount; }
          }
          public global::Sh.Settings.Reward GetRewards(int index) {
            return result.GetRewards(index);
          }
          /// <summary>
          /// Rejects null, then copies if needed and replaces an existing position. The index must
          /// already exist.
          /// </summary>
          public Builder SetRewards(int index, global::Sh.Settings.Reward value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.rewards_[index] = value;
            return this;
          }
          public Builder SetRewards(int index, global::Sh.Settings.Reward.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.rewards_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddRewards(global::Sh.Settings.Reward value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.rewards_.Add(value);
            return this;
          }
          public Builder AddRewards(global::Sh.Settings.Reward.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.rewards_.Add(builderForValue.Build());
            return this;
          }
          public Builder AddRangeRewards(scg::IEnumerable<global::Sh.Settings.Reward> values) {
            PrepareBuilder();
            result.rewards_.Add(values);
            return this;
          }
          /// <summary>
          /// Clears rewards only. bonusRewards and index keep their values.
          /// </summary>
          public Builder ClearRewards() {
            PrepareBuilder();
            result.rewards_.Clear();
            return this;
          }
          
          /// <summary>
          /// Same rules as RewardsList, for the bonus list.
          /// </summary>
          public pbc::IPopsicleList<global::Sh.Settings.Reward> BonusRewardsList {
            get { return PrepareBuilder().bonusRewards_; }
          }
          public int BonusRewardsCount {
            get { return result.BonusRewardsCount; }
          }
          public global::Sh.Settings.Reward GetBonusRewards(int index) {
            return result.GetBonusRewards(index);
          }
          /// <summary>
          /// Replaces an element of bonusRewards. A null value throws before any copy is made.
          /// </summary>
          public Builder SetBonusRewards(int index, global::Sh.Settings.Reward value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.bonusRewards_[index] = value;
            return this;
          }
          /// <summary>
          /// Builds the nested Reward builder first, so that builder's own build checks apply here.
          /// </summary>
          public Builder SetBonusRewards(int index, global::Sh.Settings.Reward.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.bonusRewards_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddBonusRewards(global::Sh.Settings.Reward value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.bonusRewards_.Add(value);
            return this;
          }
          public Builder AddBonusRewards(global::Sh.Settings.Reward.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.bonusRewards_.Add(builderForValue.Build());
            return this;
          }
          /// <summary>
          /// Appends every element of values to bonusRewards in order.
          /// </summary>
          public Builder AddRangeBonusRewards(scg::IEnumerable<global::Sh.Settings.Reward> values) {
            PrepareBuilder();
            result.bonusRewards_.Add(values);
            return this;
          }
          /// <summary>
          /// Empties bonusRewards alone.
          /// </summary>
          public Builder ClearBonusRewards() {
            PrepareBuilder();
            result.bonusRewards_.Clear();
            return this;
          }
        }
      }
      
      /// <summary>
      /// One travel entry with three required int32 fields and no lists: travelZoneId, slotIndex
      /// and travelStartTime.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CaravanTravel : pb::GeneratedMessageLite<CaravanTravel, CaravanTravel.Builder> {
        private CaravanTravel() { }
        static CaravanTravel() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        /// <summary>
        /// Fields 1 to 3 are all varints, giving tags 8, 16 and 24.
        /// </summary>
        public const int TravelZoneIdFieldNumber = 1;
        private bool hasTravelZoneId;
        private int travelZoneId_;
        public const int SlotIndexFieldNumber = 2;
        private bool hasSlotIndex;
        private int slotIndex_;
        public const int TravelStartTimeFieldNumber = 3;
        private bool hasTravelStartTime;
        private int travelStartTime_;
        
        private static readonly global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel defaultInstance = new global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel().MakeReadOnly();
        
        /// <summary>
        /// Sorted ordinally (slotIndex, travelStartTime, travelZoneId) so the name-keyed parser can
        /// binary-search it.
        /// </summary>
        private static readonly string[] _caravanTravelFieldNames = new string[] { "slotIndex", "travelStartTime", "travelZoneId" };
        /// <summary>
        /// Tags matching the names above: slotIndex→16, travelStartTime→24, travelZoneId→8.
        /// </summary>
        private static readonly uint[] _caravanTravelFieldTags = new uint[] { 16, 24, 8 };
        
        public static CaravanTravel DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CaravanTravel DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override CaravanTravel ThisMessage {
          get { return this; }
        }
        
        public bool HasTravelZoneId {
          get { return hasTravelZoneId; }
        }
        public int TravelZoneId {
          get { return travelZoneId_; }
        }
        
        public bool HasSlotIndex {
          get { return hasSlotIndex; }
        }
        public int SlotIndex {
          get { return slotIndex_; }
        }
        
        public bool HasTravelStartTime {
          get { return hasTravelStartTime; }
        }
        public int TravelStartTime {
          get { return travelStartTime_; }
        }
        
        /// <summary>
        /// Every field is required, so a travel missing any one of the three is invalid and makes
        /// the outer reply invalid too.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasTravelZoneId) return false;
            if (!hasSlotIndex) return false;
            if (!hasTravelStartTime) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes travelZoneId (field_names[2]), slotIndex ([0]) and travelStartTime ([1]) in
        /// field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _caravanTravelFieldNames;
          if (hasTravelZoneId) {
            output.WriteInt32(1, field_names[2], TravelZoneId);
          }
          if (hasSlotIndex) {
            output.WriteInt32(2, field_names[0], SlotIndex);
          }
          if (hasTravelStartTime) {
            output.WriteInt32(3, field_names[1], TravelStartTime);
          }
        }
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Example: travelZoneId 3 costs 2 bytes and slotIndex 1 costs 2 bytes. travelStartTime
        /// 1000 costs 1 + 2 = 3 bytes, since 1000 needs two varint bytes. The body is 7 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTravelZoneId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, TravelZoneId);
          }
          if (hasSlotIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, SlotIndex);
          }
          if (hasTravelStartTime) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, TravelStartTime);
          }
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// XOR of the type hash and the three present values. The same value in two fields cancels
        /// out, for example zone 4 and slot 4.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasTravelZoneId) hash ^= travelZoneId_.GetHashCode();
          if (hasSlotIndex) hash ^= slotIndex_.GetHashCode();
          if (hasTravelStartTime) hash ^= travelStartTime_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Compares presence and then value for each of the three fields. A null or
        /// non-CaravanTravel argument returns false.
        /// </summary>
        public override bool Equals(object obj) {
          CaravanTravel other = obj as CaravanTravel;
          if (other == null) return false;
          if (hasTravelZoneId != other.hasTravelZoneId || (hasTravelZoneId && !travelZoneId_.Equals(other.travelZoneId_))) return false;
          if (hasSlotIndex != other.hasSlotIndex || (hasSlotIndex && !slotIndex_.Equals(other.slotIndex_))) return false;
          if (hasTravelStartTime != other.hasTravelStartTime || (hasTravelStartTime && !travelStartTime_.Equals(other.travelStartTime_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("travelZoneId", hasTravelZoneId, travelZoneId_, writer);
          PrintField("slotIndex", hasSlotIndex, slotIndex_, writer);
          PrintField("travelStartTime", hasTravelStartTime, travelStartTime_, writer);
        }
        
        /// <summary>
        /// Each overload parses into a fresh builder. BuildParsed then refuses a travel missing any
        /// required field.
        /// </summary>
        public static CaravanTravel ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CaravanTravel ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static CaravanTravel ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CaravanTravel ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// With no lists there is nothing to freeze. The instance is already unchangeable because
        /// it has no public setters.
        /// </summary>
        private CaravanTravel MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(CaravanTravel prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// Builder for CaravanTravel. Writes go through PrepareBuilder, so a shared or built
        /// instance is copied rather than changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<CaravanTravel, Builder> {
          /// <summary>
          /// True while result is shared with DefaultInstance, a prototype or an already built
          /// message.
          /// </summary>
          private bool resultIsReadOnly;
          private CaravanTravel result;
          
          public Builder() {
            result = CaravanTravel.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(CaravanTravel cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Makes a private copy of a shared result by merging its three present fields into a new
          /// instance.
          /// </summary>
          private CaravanTravel PrepareBuilder() {
            if (resultIsReadOnly) {
              CaravanTravel original = result;
              result = new CaravanTravel();
              resultIsReadOnly = false;
              // The flag was cleared above, so the setter calls inside this merge reuse the new
              // instance instead of copying again.
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override CaravanTravel MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = CaravanTravel.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A shared result can be shared by the clone. A private one is copied into the new
          /// builder, so later edits stay apart.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override CaravanTravel DefaultInstanceForType {
            get { return global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel.DefaultInstance; }
          }
          
          /// <summary>
          /// Hands out result and marks it shared. Later writes on this builder copy first, so the
          /// returned travel does not change.
          /// </summary>
          public override CaravanTravel BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is CaravanTravel) {
              return MergeFrom((CaravanTravel) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Present fields in other overwrite this builder's values, and absent ones leave them
          /// alone. The shared default returns early.
          /// </summary>
          public override Builder MergeFrom(CaravanTravel other) {
            if (other == global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasTravelZoneId) {
              TravelZoneId = other.TravelZoneId;
            }
            if (other.HasSlotIndex) {
              SlotIndex = other.SlotIndex;
            }
            if (other.HasTravelStartTime) {
              TravelStartTime = other.TravelStartTime;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags 8, 16 and 24 into the three fields. The last occurrence of a tag wins.
          /// Other tags go to ParseUnknownField unless they end a group.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_caravanTravelFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _caravanTravelFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 8: {
                  // The presence flag comes from the read's result, so a field is flagged only
                  // after its value has been read.
                  result.hasTravelZoneId = input.ReadInt32(ref result.travelZoneId_);
                  break;
                }
                case 16: {
                  result.hasSlotIndex = input.ReadInt32(ref result.slotIndex_);
                  break;
                }
                case 24: {
                  result.hasTravelStartTime = input.ReadInt32(ref result.travelStartTime_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasTravelZoneId {
            get { return result.hasTravelZoneId; }
          }
          public int TravelZoneId {
            get { return result.TravelZoneId; }
            set { SetTravelZoneId(value); }
          }
          /// <summary>
          /// Marks travelZoneId present even for 0, which is enough for IsInitialized.
          /// </summary>
          public Builder SetTravelZoneId(int value) {
            PrepareBuilder();
            result.hasTravelZoneId = true;
            result.travelZoneId_ = value;
            return this;
          }
          /// <summary>
          /// Marks travelZoneId absent and zeroes it. Because the field is required, the builder
          /// then fails IsInitialized.
          /// </summary>
          public Builder ClearTravelZoneId() {
            PrepareBuilder();
            result.hasTravelZoneId = false;
            result.travelZoneId_ = 0;
            return this;
          }
          
          public bool HasSlotIndex {
            get { return result.hasSlotIndex; }
          }
          public int SlotIndex {
            get { return result.SlotIndex; }
            set { SetSlotIndex(value); }
          }
          /// <summary>
          /// Records slotIndex and its presence together after ensuring a private instance.
          /// </summary>
          public Builder SetSlotIndex(int value) {
            PrepareBuilder();
            result.hasSlotIndex = true;
            result.slotIndex_ = value;
            return this;
          }
          public Builder ClearSlotIndex() {
            PrepareBuilder();
            result.hasSlotIndex = false;
            result.slotIndex_ = 0;
            return this;
          }
          
          public bool HasTravelStartTime {
            get { return result.hasTravelStartTime; }
          }
          public int TravelStartTime {
            get { return result.TravelStartTime; }
            set { SetTravelStartTime(value); }
          }
          /// <summary>
          /// Records travelStartTime and its presence. Any int32 value is accepted.
          /// </summary>
          public Builder SetTravelStartTime(int value) {
            PrepareBuilder();
            result.hasTravelStartTime = true;
            result.travelStartTime_ = value;
            return this;
          }
          public Builder ClearTravelStartTime() {
            PrepareBuilder();
            result.hasTravelStartTime = false;
            result.travelStartTime_ = 0;
            return this;
          }
        }
      }
      #endregion
      
    }
    #endregion
    
    /// <summary>
    /// Builder for the top-level reply. It owns the result until BuildPartial and shares it
    /// (copy-on-write) before and after.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<CaravanStateResponse, Builder> {
      /// <summary>
      /// Tracks whether result may be shared. While true, any write must first go through
      /// PrepareBuilder's copy.
      /// </summary>
      private bool resultIsReadOnly;
      private CaravanStateResponse result;
      
      /// <summary>
      /// Starts from the frozen empty reply. The first write replaces it with a private instance.
      /// </summary>
      public Builder() {
        result = CaravanStateResponse.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype): shares the prototype and copies it only
      /// when first written.
      /// </summary>
      internal Builder(CaravanStateResponse cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step: when result is shared, a new reply receives the old grade,
      /// upgradeStartTime and both lists through MergeFrom. The list elements are built messages
      /// and are shared by reference.
      /// </summary>
      private CaravanStateResponse PrepareBuilder() {
        if (resultIsReadOnly) {
          CaravanStateResponse original = result;
          result = new CaravanStateResponse();
          resultIsReadOnly = false;
          // Runs after the flag is cleared, so the PrepareBuilder calls made by MergeFrom's
          // setters find a private result and do not recurse into another copy.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Checks the current result without copying it: grade must be set and every nested element
      /// must be valid.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CaravanStateResponse MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared empty reply instead of clearing in place, so messages already
      /// built from this builder stay intact.
      /// </summary>
      public override Builder Clear() {
        result = CaravanStateResponse.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result is shared again. A private one is merged into a fresh builder, so the
      /// clone's lists are separate from this builder's.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override CaravanStateResponse DefaultInstanceForType {
        get { return global::Sh.ServerInteraction.CaravanStateResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes both lists and returns result without a required-field check. Later edits on this
      /// builder start from a copy.
      /// </summary>
      public override CaravanStateResponse BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Typed replies go to the specific overload. Any other message type is left to the base
      /// class's handling.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CaravanStateResponse) {
          return MergeFrom((CaravanStateResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules: grade and upgradeStartTime are copied only when other has them, and other's
      /// travels and zones are appended after the existing entries rather than replacing them.
      /// </summary>
      public override Builder MergeFrom(CaravanStateResponse other) {
        // Reference equality with the shared empty reply means there is nothing to merge, so no
        // copy is made.
        if (other == global::Sh.ServerInteraction.CaravanStateResponse.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGrade) {
          Grade = other.Grade;
        }
        if (other.HasUpgradeStartTime) {
          UpgradeStartTime = other.UpgradeStartTime;
        }
        // Appending keeps any travels already in the builder. Merging the same reply twice
        // therefore lists its travels twice.
        if (other.travels_.Count != 0) {
          result.travels_.Add(other.travels_);
        }
        if (other.availableZones_.Count != 0) {
          result.availableZones_.Add(other.availableZones_);
        }
        return this;
      }
      
      /// <summary>
      /// Uses an empty registry, so extension fields in the input are passed to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Main read loop for the reply. It runs until ReadTag reports end of input or an end-group
      /// tag arrives. Known tags fill fields and repeated scalars keep the last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name means the field came by name. The name is turned into
          // its binary tag so the same switch handles both forms.
          if(tag == 0 && field_name != null) {
            // Binary search depends on _caravanStateResponseFieldNames staying sorted. For example
            // "travels" is found at index 2 and mapped to tag 26.
            int field_ordinal = global::System.Array.BinarySearch(_caravanStateResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _caravanStateResponseFieldTags[field_ordinal];
            else {
              // An unknown name is passed to ParseUnknownField and the loop continues with the
              // next field.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that was not resolved by name is invalid, so reading stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag returns without reading further. This lets the reply be read as a
              // group nested in another message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Grade is required. If tag 8 never appears, hasGrade stays false and BuildParsed
              // rejects the result.
              result.hasGrade = input.ReadInt32(ref result.grade_);
              break;
            }
            case 16: {
              result.hasUpgradeStartTime = input.ReadInt32(ref result.upgradeStartTime_);
              break;
            }
            case 26: {
              // Reads each consecutive field-3 entry as a CaravanTravel and appends it. The
              // travels' required fields are checked later, through the reply's IsInitialized.
              input.ReadMessageArray(tag, field_name, result.travels_, global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              // Reads field-4 entries as CaravanAvailableZone messages, including their nested
              // SlotRewards, and appends them in wire order.
              input.ReadMessageArray(tag, field_name, result.availableZones_, global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // Reached when input runs out. The builder keeps its state, so the caller decides whether
        // to build partially or with checks.
        return this;
      }
      
      
      /// <summary>
      /// Reads the flag straight from result, so no copy is made.
      /// </summary>
      public bool HasGrade {
        get { return result.hasGrade; }
      }
      public int Grade {
        get { return result.Grade; }
        set { SetGrade(value); }
      }
      /// <summary>
      /// Copies the result if it is shared, then records grade and its presence. Any int32,
      /// including 0 or a negative, is accepted.
      /// </summary>
      public Builder SetGrade(int value) {
        PrepareBuilder();
        result.hasGrade = true;
        result.grade_ = value;
        return this;
      }
      /// <summary>
      /// Marks grade absent and zeroes it. The builder then fails IsInitialized until grade is set
      /// again.
      /// </summary>
      public Builder ClearGrade() {
        PrepareBuilder();
        result.hasGrade = false;
        result.grade_ = 0;
        return this;
      }
      
      public bool HasUpgradeStartTime {
        get { return result.hasUpgradeStartTime; }
      }
      public int UpgradeStartTime {
        get { return result.UpgradeStartTime; }
        set { SetUpgradeStartTime(value); }
      }
      /// <summary>
      /// Records upgradeStartTime with its presence flag. This field is optional, so clearing it
      /// does not affect validity.
      /// </summary>
      public Builder SetUpgradeStartTime(int value) {
        PrepareBuilder();
        result.hasUpgradeStartTime = true;
        result.upgradeStartTime_ = value;
        return this;
      }
      public Builder ClearUpgradeStartTime() {
        PrepareBuilder();
        result.hasUpgradeStartTime = false;
        result.upgradeStartTime_ = 0;
        return this;
      }
      
      /// <summary>
      /// Copies on demand and returns the builder's live travel list for direct edits. After Build
      /// the list is frozen and the builder moves to a copy on its next write.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel> TravelsList {
        get { return PrepareBuilder().travels_; }
      }
      /// <summary>
      /// Reads the count from result without forcing a copy.
      /// </summary>
      public int TravelsCount {
        get { return result.TravelsCount; }
      }
      public global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel GetTravels(int index) {
        return result.GetTravels(index);
      }
      /// <summary>
      /// Null is refused before any copy. The position must already exist, because this replaces an
      /// element and cannot extend the list.
      /// </summary>
      public Builder SetTravels(int index, global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.travels_[index] = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built before it is stored, so an incomplete travel builder fails
      /// here rather than at the reply's build.
      /// </summary>
      public Builder SetTravels(int index, global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.travels_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Rejects null, then appends the travel to the end of the list.
      /// </summary>
      public Builder AddTravels(global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.travels_.Add(value);
        return this;
      }
      public Builder AddTravels(global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.travels_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each element of values in order. There is no explicit null check in this method.
      /// </summary>
      public Builder AddRangeTravels(scg::IEnumerable<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanTravel> values) {
        PrepareBuilder();
        result.travels_.Add(values);
        return this;
      }
      /// <summary>
      /// Removes all travels. grade, upgradeStartTime and the zones are left unchanged.
      /// </summary>
      public Builder ClearTravels() {
        PrepareBuilder();
        result.travels_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same rules as TravelsList: copy on demand, a live list while building, frozen after Build.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone> AvailableZonesList {
        get { return PrepareBuilder().availableZones_; }
      }
      public int AvailableZonesCount {
        get { return result.AvailableZonesCount; }
      }
      public global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone GetAvailableZones(int index) {
        return result.GetAvailableZones(index);
      }
      /// <summary>
      /// Replaces an existing zone. A null value throws before the builder copies anything.
      /// </summary>
      public Builder SetAvailableZones(int index, global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.availableZones_[index] = value;
        return this;
      }
      public Builder SetAvailableZones(int index, global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.availableZones_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAvailableZones(global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.availableZones_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the given zone builder and appends the result, so that zone's required-field checks
      /// run at this call.
      /// </summary>
      public Builder AddAvailableZones(global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.availableZones_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all zones from values in their enumeration order.
      /// </summary>
      public Builder AddRangeAvailableZones(scg::IEnumerable<global::Sh.ServerInteraction.CaravanStateResponse.Types.CaravanAvailableZone> values) {
        PrepareBuilder();
        result.availableZones_.Add(values);
        return this;
      }
      /// <summary>
      /// Clears only the zone list. Travels and the scalar fields stay as they were.
      /// </summary>
      public Builder ClearAvailableZones() {
        PrepareBuilder();
        result.availableZones_.Clear();
        return this;
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
