/*
 * Immutable protocol-buffer messages for visiting another player's location, linking a game to an
 * account and delivering notifications, built on the Google.ProtocolBuffers lite runtime. Each
 * message is filled in one of two ways: its public constructor takes plain values, or its stream
 * constructor reads tag after tag until the input ends or an end-group tag appears. WriteTo emits
 * the present fields in ascending field-number order. CalcSerializedSize applies the same presence
 * conditions, so the reported size matches what is written. VisitPlayerResponse carries a
 * VisitorLocationInfo as its field 4. The three response types are attached to BaseResponse as
 * extensions numbered 108, 109 and 110.
 */
#pragma warning disable 1591, 0612, 0618
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VisitorLocationInfo : pb::GeneratedMessageLite<VisitorLocationInfo> {

      #region Constructors

      /// <summary>
      /// The parameterless path still gives the spell list the shared empty read-only collection,
      /// so Count can be read on it without a null check.
      /// </summary>
      private VisitorLocationInfo()   {
          spellsInfo_ = pb::ReadOnlyCollectionsCache.Get<SpellInfo>();
      }

      /// <summary>
      /// Each nullable int sets both its value and its has-flag only when it holds a value. A null
      /// argument leaves the int at 0 and the flag false, so that field is left out of WriteTo, the
      /// size and Equals. A non-null spell list is wrapped in a ReadOnlyCollection, which is a view
      /// over the caller's list rather than a copy. Later changes the caller makes to that list
      /// therefore show through this message.
      /// </summary>
      public VisitorLocationInfo(
          Sh.Settings.Resources _resources,
          Sh.Settings.Resources _resourcesCapacity,
          int? _maxSquadSize,
          int? _throneLevel,
          int? _hospitalLevel,
          scg::IList<global::Sh.ServerInteraction.SpellInfo> _spellsInfo,
          int? _hospitalStackSize
          )  {
          // Null resources or capacity are accepted. Those fields are then skipped by WriteTo and
          // CalcSerializedSize, and in Equals they match only another null.
          resources_ = _resources;
          resourcesCapacity_ = _resourcesCapacity;
          if (_maxSquadSize.HasValue) {
              maxSquadSize_ = (int) _maxSquadSize;
              hasMaxSquadSize = true;
          }
          if (_throneLevel.HasValue) {
              throneLevel_ = (int) _throneLevel;
              hasThroneLevel = true;
          }
          if (_hospitalLevel.HasValue) {
              hospitalLevel_ = (int) _hospitalLevel;
              hasHospitalLevel = true;
          }
          spellsInfo_ = _spellsInfo == null ? pb::ReadOnlyCollectionsCache.Get<SpellInfo>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellInfo>(_spellsInfo);
          if (_hospitalStackSize.HasValue) {
              hospitalStackSize_ = (int) _hospitalStackSize;
              hasHospitalStackSize = true;
          }
      }

      /// <summary>
      /// Each tag is the field number shifted left three bits plus the wire type. So 10 is field 1
      /// length-delimited, 18 is field 2, 24 is field 3 as a varint, 50 is field 6 length-delimited
      /// and 56 is field 7 as a varint. A field read twice keeps the value read last, because each
      /// case simply assigns.
      /// </summary>
      public VisitorLocationInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while (input.ReadTag(out tag)) {
          switch(tag) {
            case 0: {
              // A tag of 0 is never a valid field key, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // A tag not listed below is either an end-group marker, which ends this message at
              // once, or an unknown field handed to ParseUnknownField. An early return here also
              // skips the empty-list fallback after the loop.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              ParseUnknownField(input, extensionRegistry, tag);   
              break;
            }
            case 10: {
              resources_ = input.ReadMessage(Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              resourcesCapacity_ = input.ReadMessage(Sh.Settings.Resources.DefaultInstance, extensionRegistry);
              break;
            }
            case 24: {
              // The has-flag takes whatever ReadInt32 returns, so the flag and the stored int are
              // set together by the one call.
              hasMaxSquadSize = input.ReadInt32(out maxSquadSize_);
              break;
            }
            case 32: {
              hasThroneLevel = input.ReadInt32(out throneLevel_);
              break;
            }
            case 40: {
              hasHospitalLevel = input.ReadInt32(out hospitalLevel_);
              break;
            }
            case 50: {
              spellsInfo_ = input.ReadMessageArray(tag, SpellInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 56: {
              hasHospitalStackSize = input.ReadInt32(out hospitalStackSize_);
              break;
            }
          }
        }

        // When no field 6 arrived, the list is still null at this point. It is replaced by the
        // shared empty collection so that SpellsInfoNullOrEmpty and Equals can read Count.
        if (spellsInfo_ == null) {
          spellsInfo_ = pb::ReadOnlyCollectionsCache.Get<SpellInfo>();
        }
        input.CheckLastTagZero();
      }
      /// <summary>
      /// Reading SystemResponses.Descriptor runs that class's static initialization before this
      /// message type is first used. The result of the comparison is discarded.
      /// </summary>
      static VisitorLocationInfo() {
      object.ReferenceEquals(SystemResponses.Descriptor, null);
    }
      #endregion

      /// <summary>
      /// Passing null for the four optional ints leaves their has-flags false. The default
      /// instance therefore reports HasMaxSquadSize, HasThroneLevel, HasHospitalLevel and
      /// HasHospitalStackSize as false, and writes none of those four fields. Resources,
      /// capacity and the spell list are absent too.
      /// </summary>
      private static readonly VisitorLocationInfo defaultInstance = new VisitorLocationInfo(null, null, null, null, null, null, null);

      /// <summary>
      /// Returns a new message parsed from the stream. The instance it is called on, such as
      /// DefaultInstance, is not altered, because all of its fields are readonly.
      /// </summary>
      public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
      {
          return new VisitorLocationInfo(input, extensionRegistry);
      }

      public static VisitorLocationInfo DefaultInstance {
          get { return defaultInstance; }
      }

      public override VisitorLocationInfo DefaultInstanceForType {
          get { return DefaultInstance; }
      }
    
    #region Nested types
    #endregion
    
    #region Fields

    private readonly Sh.Settings.Resources resources_;
    private readonly Sh.Settings.Resources resourcesCapacity_;

    /// <summary>
    /// Each optional int is paired with a flag because the int alone cannot tell an absent field
    /// from one sent as 0.
    /// </summary>
    private readonly bool hasMaxSquadSize;
    private readonly int maxSquadSize_;
    private readonly bool hasThroneLevel;
    private readonly int throneLevel_;
    private readonly bool hasHospitalLevel;
    private readonly int hospitalLevel_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellInfo> spellsInfo_;
    private readonly bool hasHospitalStackSize;
    private readonly int hospitalStackSize_;

    #endregion
    
    #region Properties
    public Sh.Settings.Resources Resources {
        get { return resources_; }
    }

    public Sh.Settings.Resources ResourcesCapacity {
        get { return resourcesCapacity_; }
    }

    public bool HasMaxSquadSize {
        get { return hasMaxSquadSize; }
    }
    public int MaxSquadSize {
        get { return maxSquadSize_; }
    }

    public bool HasThroneLevel {
        get { return hasThroneLevel; }
    }
    public int ThroneLevel {
        get { return throneLevel_; }
    }

    public bool HasHospitalLevel {
        get { return hasHospitalLevel; }
    }
    public int HospitalLevel {
        get { return hospitalLevel_; }
    }

    /// <summary>
    /// Only the count is checked, and it is read directly from the list, so this relies on the
    /// constructors having set the list.
    /// </summary>
    public bool SpellsInfoNullOrEmpty {
        get { return spellsInfo_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.SpellInfo> SpellsInfoList {
        get { return spellsInfo_; }
    }

    public bool HasHospitalStackSize {
        get { return hasHospitalStackSize; }
    }
    public int HospitalStackSize {
        get { return hospitalStackSize_; }
    }
    #endregion

    /// <summary>
    /// Fields go out in ascending number order, 1 to 7. Null messages and unflagged ints are
    /// skipped. The spell list is written only when it has entries, so an empty list and an absent
    /// field 6 encode to the same bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (resources_ != null) {
        output.WriteMessage(1, resources_);
      }
      if (resourcesCapacity_ != null) {
        output.WriteMessage(2, resourcesCapacity_);
      }
      if (hasMaxSquadSize) {
        output.WriteInt32(3, maxSquadSize_);
      }
      if (hasThroneLevel) {
        output.WriteInt32(4, throneLevel_);
      }
      if (hasHospitalLevel) {
        output.WriteInt32(5, hospitalLevel_);
      }
      if (spellsInfo_ != null && spellsInfo_.Count > 0) {
        output.WriteMessageArray(6, spellsInfo_);
      }
      if (hasHospitalStackSize) {
        output.WriteInt32(7, hospitalStackSize_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums the encoded size of each field under the same conditions WriteTo uses. Each spell is
    /// sized as its own field-6 entry, with its own tag and length prefix. An empty list adds 0,
    /// which matches WriteTo skipping it. Example: with only throne level 5 set, the size is
    /// ComputeInt32Size(4, 5). That is one byte for tag 32 plus one varint byte for 5, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (resources_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, resources_);
      }
      if (resourcesCapacity_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, resourcesCapacity_);
      }
      if (hasMaxSquadSize) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, maxSquadSize_);
      }
      if (hasThroneLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, throneLevel_);
      }
      if (hasHospitalLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, hospitalLevel_);
      }
      if (spellsInfo_ != null) {
        foreach (global::Sh.ServerInteraction.SpellInfo element in spellsInfo_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (hasHospitalStackSize) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, hospitalStackSize_);
      }
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, so equal messages always share a hash code whatever Equals
    /// compares.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// Compares fields with the same presence rules used for writing. Two nested messages match
    /// when both are null or when the first equals the second. An optional int is compared by value
    /// only when both flags are set. For example, two instances that both lack a max squad size are
    /// equal on that field whatever int each holds.
    /// </summary>
    public override bool Equals(object obj) {
        VisitorLocationInfo other = obj as VisitorLocationInfo;
        if (other == null)
            return false;
        if (resources_ == null && other.resources_ != null || resources_ != null && !resources_.Equals(other.resources_))
            return false;
        if (resourcesCapacity_ == null && other.resourcesCapacity_ != null || resourcesCapacity_ != null && !resourcesCapacity_.Equals(other.resourcesCapacity_))
            return false;
        if (hasMaxSquadSize != other.hasMaxSquadSize || hasMaxSquadSize && !maxSquadSize_.Equals(other.maxSquadSize_))
            return false;
        if (hasThroneLevel != other.hasThroneLevel || hasThroneLevel && !throneLevel_.Equals(other.throneLevel_))
            return false;
        if (hasHospitalLevel != other.hasHospitalLevel || hasHospitalLevel && !hospitalLevel_.Equals(other.hospitalLevel_))
            return false;
        // When both sides hold the same list instance, such as the shared empty collection, the
        // element loop is skipped. Otherwise the lengths must match and then each pair must be
        // equal in order, so the same spells in a different order are unequal.
        if (spellsInfo_ != other.spellsInfo_) {
            if (spellsInfo_.Count != other.spellsInfo_.Count)
                return false;
            for (int ix = 0; ix < spellsInfo_.Count; ix++) {
                if (!spellsInfo_[ix].Equals(other.spellsInfo_[ix])) 
                    return false;
            }
        }
        if (hasHospitalStackSize != other.hasHospitalStackSize || hasHospitalStackSize && !hospitalStackSize_.Equals(other.hospitalStackSize_))
            return false;
        return true;
    }

    /// <summary>
    /// Resources and capacity are passed with a present flag of true, so PrintField receives them
    /// even when they are null. The four ints go with their has-flags, and the spell list goes as a
    /// whole.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("resources",true,resources_, writer);
        PrintField("resourcesCapacity",true,resourcesCapacity_, writer);
        PrintField("maxSquadSize", hasMaxSquadSize, maxSquadSize_, writer);
        PrintField("throneLevel", hasThroneLevel, throneLevel_, writer);
        PrintField("hospitalLevel", hasHospitalLevel, hospitalLevel_, writer);
        PrintField("spellsInfo", spellsInfo_, writer);
        PrintField("hospitalStackSize", hasHospitalStackSize, hospitalStackSize_, writer);
    }

  }

  /// <summary>
  /// Reply to visiting a player. It holds the location plus the current time, character, visitor
  /// limits, trophies, location changes and customization items. Only the current time is a plain
  /// int; every other field is a nested message that may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VisitPlayerResponse : pb::GeneratedMessageLite<VisitPlayerResponse> {
      #region Constructors

      private VisitPlayerResponse() {}

      /// <summary>
      /// Stores each argument as given. Null messages are allowed and are then left out of writing
      /// and sizing.
      /// </summary>
      public VisitPlayerResponse(
          Location _location,
          int _currentTime,
          CharacterWithClanInfo _characterWithClanInfo,
          VisitorLocationInfo _visitorInfo,
          TrophiesInfo _trophiesInfo,
          CopiedLocationChanges _locationChanges,
          CurrentCustomizeItems _customizeItems
          )  {
          location_ = _location;
          currentTime_ = _currentTime;
          characterWithClanInfo_ = _characterWithClanInfo;
          visitorInfo_ = _visitorInfo;
          trophiesInfo_ = _trophiesInfo;
          locationChanges_ = _locationChanges;
          customizeItems_ = _customizeItems;
      }

        /// <summary>
        /// Uses the same tag loop as VisitorLocationInfo. Tags 10, 26, 34, 42, 50 and 58 are the
        /// length-delimited messages for fields 1 and 3 to 7. Tag 16 is field 2 as a varint.
        /// </summary>
        public VisitPlayerResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              location_ = input.ReadMessage(global::Sh.ServerInteraction.Location.DefaultInstance, extensionRegistry);
              break;
            }
            case 16: {
              // The result of ReadInt32 is ignored because the current time has no has-flag. A
              // stream without field 2 leaves it at 0.
              input.ReadInt32(out currentTime_);
              break;
            }
            case 26: {
              characterWithClanInfo_ = input.ReadMessage(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              visitorInfo_ = input.ReadMessage(global::Sh.ServerInteraction.VisitorLocationInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              trophiesInfo_ = input.ReadMessage(global::Sh.ServerInteraction.TrophiesInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              locationChanges_ = input.ReadMessage(global::Sh.ServerInteraction.CopiedLocationChanges.DefaultInstance, extensionRegistry);
              break;
            }
            case 58: {
              customizeItems_ = input.ReadMessage(global::Sh.ServerInteraction.CurrentCustomizeItems.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        input.CheckLastTagZero();
      }
      static VisitPlayerResponse() {
      object.ReferenceEquals(SystemResponses.Descriptor, null);
    }
      #endregion

      /// <summary>
      /// All messages are null and the time is 0. Writing this instance still emits field 2 with
      /// the value 0.
      /// </summary>
      private static readonly VisitPlayerResponse defaultInstance = new VisitPlayerResponse(null, 0, null, null, null, null, null);

      public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
      {
          return new VisitPlayerResponse(input, extensionRegistry);
      }

      public static VisitPlayerResponse DefaultInstance {
          get { return defaultInstance; }
      }

      public override VisitPlayerResponse DefaultInstanceForType {
          get { return DefaultInstance; }
      }
    
    #region Nested types
    #endregion
    
    #region Fields

    /// <summary>
    /// Field number under which this response is carried inside BaseResponse, through the Cmd
    /// extension declared next.
    /// </summary>
    public const int CmdFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.VisitPlayerResponse> Cmd;

    private readonly Location location_;
    private readonly int currentTime_;
    private readonly CharacterWithClanInfo characterWithClanInfo_;
    private readonly VisitorLocationInfo visitorInfo_;
    private readonly TrophiesInfo trophiesInfo_;
    private readonly CopiedLocationChanges locationChanges_;
    private readonly CurrentCustomizeItems customizeItems_;

    #endregion
    
    #region Properties
    public Location Location {
        get { return location_; }
    }

    public int CurrentTime {
        get { return currentTime_; }
    }

    public CharacterWithClanInfo CharacterWithClanInfo {
        get { return characterWithClanInfo_; }
    }

    /// <summary>
    /// For message fields, presence is just a null check. Location and CharacterWithClanInfo have
    /// no such Has property.
    /// </summary>
    public bool HasVisitorInfo {
        get { return visitorInfo_ != null; }
    }
    public VisitorLocationInfo VisitorInfo {
        get { return visitorInfo_; }
    }

    public bool HasTrophiesInfo {
        get { return trophiesInfo_ != null; }
    }
    public TrophiesInfo TrophiesInfo {
        get { return trophiesInfo_; }
    }

    public bool HasLocationChanges {
        get { return locationChanges_ != null; }
    }
    public CopiedLocationChanges LocationChanges {
        get { return locationChanges_; }
    }

    public bool HasCustomizeItems {
        get { return customizeItems_ != null; }
    }
    public CurrentCustomizeItems CustomizeItems {
        get { return customizeItems_; }
    }
    #endregion

    /// <summary>
    /// The current time is written unconditionally, even when 0. Every message field is skipped
    /// when null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (location_ != null) {
        output.WriteMessage(1, location_);
      }
      output.WriteInt32(2, currentTime_);
      if (characterWithClanInfo_ != null) {
        output.WriteMessage(3, characterWithClanInfo_);
      }
      if (visitorInfo_ != null) {
        output.WriteMessage(4, visitorInfo_);
      }
      if (trophiesInfo_ != null) {
        output.WriteMessage(5, trophiesInfo_);
      }
      if (locationChanges_ != null) {
        output.WriteMessage(6, locationChanges_);
      }
      if (customizeItems_ != null) {
        output.WriteMessage(7, customizeItems_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (location_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, location_);
      }
      // Counted always, to match the unconditional write. Example: a time of 0 costs 2 bytes, tag
      // 16 plus a one-byte varint. A negative time costs 11 bytes, because negative int32 values
      // are sign-extended to ten varint bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(2, currentTime_);
      if (characterWithClanInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, characterWithClanInfo_);
      }
      if (visitorInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, visitorInfo_);
      }
      if (trophiesInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, trophiesInfo_);
      }
      if (locationChanges_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, locationChanges_);
      }
      if (customizeItems_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, customizeItems_);
      }
      return size;
    }

    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// Nested messages match when both are null or when the first equals the second. The current
    /// time must match exactly, with no presence test.
    /// </summary>
    public override bool Equals(object obj) {
        VisitPlayerResponse other = obj as VisitPlayerResponse;
        if (other == null)
            return false;
        if (location_ == null && other.location_ != null || location_ != null && !location_.Equals(other.location_))
            return false;
        if (currentTime_ != other.currentTime_)
            return false;
        if (characterWithClanInfo_ == null && other.characterWithClanInfo_ != null || characterWithClanInfo_ != null && !characterWithClanInfo_.Equals(other.characterWithClanInfo_))
            return false;
        if (visitorInfo_ == null && other.visitorInfo_ != null || visitorInfo_ != null && !visitorInfo_.Equals(other.visitorInfo_))
            return false;
        if (trophiesInfo_ == null && other.trophiesInfo_ != null || trophiesInfo_ != null && !trophiesInfo_.Equals(other.trophiesInfo_))
            return false;
        if (locationChanges_ == null && other.locationChanges_ != null || locationChanges_ != null && !locationChanges_.Equals(other.locationChanges_))
            return false;
        if (customizeItems_ == null && other.customizeItems_ != null || customizeItems_ != null && !customizeItems_.Equals(other.customizeItems_))
            return false;
        return true;
    }

    /// <summary>
    /// Location, time and character are always passed as present. The other four messages pass
    /// their Has properties.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("location",true,location_, writer);
        PrintField("currentTime",true,currentTime_, writer);
        PrintField("characterWithClanInfo",true,characterWithClanInfo_, writer);
        PrintField("visitorInfo",HasVisitorInfo,visitorInfo_, writer);
        PrintField("trophiesInfo",HasTrophiesInfo,trophiesInfo_, writer);
        PrintField("locationChanges",HasLocationChanges,locationChanges_, writer);
        PrintField("customizeItems",HasCustomizeItems,customizeItems_, writer);
    }

  }

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LinkGameResponse : pb::GeneratedMessageLite<LinkGameResponse> {

      #region Constructors

      private LinkGameResponse() {}

      /// <summary>
      /// Note the parameter order, status first and account second, which differs from the field
      /// numbers 2 and 1.
      /// </summary>
      public LinkGameResponse(
          global::Sh.ServerInteraction.LinkGameResponse.Types.LinkGameResponseStatus _status, 
          AccountData _account
          )  {
          account_ = _account;
          status_ = _status;
      }

        /// <summary>
        /// Tag 10 is field 1, the account message. Tag 16 is field 2, the status read as a varint
        /// enum. If field 2 never arrives, status_ keeps its default of 0, which is UNKNOWN_ERROR.
        /// </summary>
        public LinkGameResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              account_ = input.ReadMessage(AccountData.DefaultInstance, extensionRegistry);
              break;
            }
            case 16: {
              input.ReadEnum(ref status_);
              break;
            }
          }
        }

        input.CheckLastTagZero();
      }
      static LinkGameResponse() {
      object.ReferenceEquals(SystemResponses.Descriptor, null);
    }
      #endregion

      /// <summary>
      /// UNKNOWN_ERROR is the 0 value. It is also what the stream constructor leaves when no status
      /// was read.
      /// </summary>
      private static readonly LinkGameResponse defaultInstance = new LinkGameResponse(global::Sh.ServerInteraction.LinkGameResponse.Types.LinkGameResponseStatus.UNKNOWN_ERROR, null);

      public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
      {
          return new LinkGameResponse(input, extensionRegistry);
      }

      public static LinkGameResponse DefaultInstance {
          get { return defaultInstance; }
      }

      public override LinkGameResponse DefaultInstanceForType {
          get { return DefaultInstance; }
      }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
        /// <summary>
        /// The numeric values are what go on the wire as field 2, so changing them changes how
        /// existing encoded replies are read.
        /// </summary>
        public enum LinkGameResponseStatus : int {
            UNKNOWN_ERROR = 0,
            OK = 1,
            LINKED_ALREADY = 2,
            INVALID_CURRENT_ACCOUNT_PLATFORM = 3,
            HAS_EXISTING_GAME_ON_TARGET_ACCOUNT = 4,
            PLATFORMS_ARE_NOT_SAME = 5,
            TO_ACCOUNT_TYPE_INVALID = 6,
        }

    }
    #endregion
    
    #region Fields

    /// <summary>
    /// Field number under which this response is carried inside BaseResponse through Cmd.
    /// </summary>
    public const int CmdFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.LinkGameResponse> Cmd;

    private readonly AccountData account_;
    private readonly global::Sh.ServerInteraction.LinkGameResponse.Types.LinkGameResponseStatus status_;

    #endregion
    
    #region Properties
    public bool HasAccount {
        get { return account_ != null; }
    }
    public AccountData Account {
        get { return account_; }
    }

    public global::Sh.ServerInteraction.LinkGameResponse.Types.LinkGameResponseStatus Status {
        get { return status_; }
    }
    #endregion

    /// <summary>
    /// The status is always written, even when it is UNKNOWN_ERROR. The account is written only
    /// when it is non-null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (account_ != null) {
        output.WriteMessage(1, account_);
      }
      output.WriteEnum(2, (int) status_, status_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (account_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, account_);
      }
      // Status returns status_, so the size and the written value agree. Example: OK, which is 1,
      // costs 2 bytes: tag 16 plus a one-byte varint.
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Status);
      return size;
    }

    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// The account follows the null-aware rule, and the status must be the same enum value.
    /// </summary>
    public override bool Equals(object obj) {
        LinkGameResponse other = obj as LinkGameResponse;
        if (other == null)
            return false;
        if (account_ == null && other.account_ != null || account_ != null && !account_.Equals(other.account_))
            return false;
        if (status_ != other.status_)
            return false;
        return true;
    }

    /// <summary>
    /// The account is printed according to HasAccount, while the status is always passed as
    /// present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("account",HasAccount,account_, writer);
        PrintField("status", true, status_, writer);
    }

  }

  /// <summary>
  /// Wraps a list of notifications carried as repeated field 1. It has no parameterless
  /// constructor, so every instance comes from a list or from a stream.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NotificationsResponse : pb::GeneratedMessageLite<NotificationsResponse> {

      #region Constructors

      public NotificationsResponse(
          scg::IList<Notification> _notifications
          )  {
          // A null list becomes the shared empty collection. A non-null list is wrapped in a
          // ReadOnlyCollection view over the caller's list.
          notifications_ = _notifications == null ? pb::ReadOnlyCollectionsCache.Get<Notification>() : new sco::ReadOnlyCollection<Notification>(_notifications);
      }

        /// <summary>
        /// Tag 10 is field 1, length-delimited; any other tag is handled as unknown or as an
        /// end-group marker.
        /// </summary>
        public NotificationsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              notifications_ = input.ReadMessageArray(tag, Notification.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // With no field 1 read, the list is replaced by the shared empty collection so that Count
        // can be read later.
        if (notifications_ == null) {
          notifications_ = pb::ReadOnlyCollectionsCache.Get<Notification>();
        }

        input.CheckLastTagZero();
      }
      static NotificationsResponse() {
      object.ReferenceEquals(SystemResponses.Descriptor, null);
    }
      #endregion

      /// <summary>
      /// Built from null, so it holds the shared empty collection and encodes to zero bytes.
      /// </summary>
      private static readonly NotificationsResponse defaultInstance = new NotificationsResponse(null);

      public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry)
      {
          return new NotificationsResponse(input, extensionRegistry);
      }

      public static NotificationsResponse DefaultInstance {
          get { return defaultInstance; }
      }

      public override NotificationsResponse DefaultInstanceForType {
          get { return DefaultInstance; }
      }
    
    #region Nested types
    #endregion
    
    #region Fields

    /// <summary>
    /// Field number under which this response is carried inside BaseResponse through Cmd.
    /// </summary>
    public const int CmdFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NotificationsResponse> Cmd;

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.Notification> notifications_;

    #endregion
    
    #region Properties
    public bool NotificationsNullOrEmpty {
        get { return notifications_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.Notification> NotificationsList {
        get { return notifications_; }
    }
    #endregion

    /// <summary>
    /// Nothing is written for an empty list, so such a message encodes to zero bytes, the same as
    /// the default instance.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (notifications_ != null && notifications_.Count > 0) {
        output.WriteMessageArray(1, notifications_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each notification is sized as its own field-1 entry, with its own tag and length prefix. An
    /// empty list sums to 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (notifications_ != null) {
        foreach (global::Sh.ServerInteraction.Notification element in notifications_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
        return 0;
    }

    public override bool Equals(object obj) {
        NotificationsResponse other = obj as NotificationsResponse;
        if (other == null)
            return false;
        // When both sides hold the same list instance, the loop is skipped. Otherwise lengths and
        // then elements are compared in order, so reordered notifications are unequal.
        if (notifications_ != other.notifications_) {
            if (notifications_.Count != other.notifications_.Count)
                return false;
            for (int ix = 0; ix < notifications_.Count; ix++) {
                if (!notifications_[ix].Equals(other.notifications_[ix])) 
                    return false;
            }
        }
        return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("notifications", notifications_, writer);
    }

  }

  #endregion
  
}

#endregion Designer generated code
