/*
 * Defines immutable protocol-buffer lite messages for clan-wide settings. GlobalClanSettings holds
 * range, price, role, count, time-to-live, rating-interval, donate and duel fields, and its nested
 * ClanRoleDefinition and RoleAuthorities describe a role and its seven boolean permission flags.
 * Each message is built either from constructor arguments or by reading tagged fields from an
 * ICodedInputStream, and after that it only exposes read-only properties. WriteTo emits the fields
 * that count as present, in field-number order, and CalcSerializedSize counts the same fields byte
 * for byte. Each type keeps a static default instance that nested reads pass to ReadMessage, and
 * each static constructor touches Clan.Descriptor so that Clan's type initializer runs first.
 */
namespace Sh.Settings {
  
  #region Messages
  
  /// <summary>
  /// Top-level settings message, and every field is readonly, so an instance never changes after
  /// construction. Plain int32 fields have no presence flag and are always serialized, even at 0.
  /// Message fields are written only when non-null, and the two repeated fields only when
  /// non-empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GlobalClanSettings : Google.ProtocolBuffers.GeneratedMessageLite<GlobalClanSettings> {
    
    #region Nested Types
    /// <summary>
    /// Container for the two nested message types; it has no members of its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      /// <summary>
      /// Seven optional boolean flags, fields 1 to 7. Each value has a separate has-field, so "set
      /// to false" and "absent" are distinct states, and Equals and WriteTo tell them apart.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RoleAuthorities : Google.ProtocolBuffers.GeneratedMessageLite<RoleAuthorities> {
        /// <summary>
        /// All seven arguments are null, so every has-flag stays false and every value stays false;
        /// serializing this default writes zero bytes.
        /// </summary>
        private static readonly RoleAuthorities defaultInstance = new RoleAuthorities(null, null, null, null, null, null, null);
        /// <summary>
        /// Each value field defaults to false, and its getter returns that false whenever the
        /// matching has-flag is false.
        /// </summary>
        private readonly bool hasCanEditClan;
        private readonly bool canEditClan_ = default(bool);
        private readonly bool hasCanInviteAndAcceptNewMembers;
        private readonly bool canInviteAndAcceptNewMembers_ = default(bool);
        private readonly bool hasCanStartAndCancelClanWars;
        private readonly bool canStartAndCancelClanWars_ = default(bool);
        private readonly bool hasCanEditClanWarsMap;
        private readonly bool canEditClanWarsMap_ = default(bool);
        private readonly bool hasCanDistributeClanRewards;
        private readonly bool canDistributeClanRewards_ = default(bool);
        private readonly bool hasCanSetMessageOfTheDay;
        private readonly bool canSetMessageOfTheDay_ = default(bool);
        private readonly bool hasCanChangeRolesName;
        private readonly bool canChangeRolesName_ = default(bool);
        
        /// <summary>
        /// A null argument leaves that flag absent, and any non-null value, including false, marks
        /// it present. Example: (true, null, false, null, null, null, null) gives HasCanEditClan
        /// true with CanEditClan true, HasCanInviteAndAcceptNewMembers false, and
        /// HasCanStartAndCancelClanWars true with the value false.
        /// </summary>
        public RoleAuthorities(bool? _canEditClan, bool? _canInviteAndAcceptNewMembers, bool? _canStartAndCancelClanWars, bool? _canEditClanWarsMap, bool? _canDistributeClanRewards, bool? _canSetMessageOfTheDay, bool? _canChangeRolesName) {
          if (_canEditClan.HasValue) {
            canEditClan_ = _canEditClan.Value;
            hasCanEditClan = true;
          }
          if (_canInviteAndAcceptNewMembers.HasValue) {
            canInviteAndAcceptNewMembers_ = _canInviteAndAcceptNewMembers.Value;
            hasCanInviteAndAcceptNewMembers = true;
          }
          if (_canStartAndCancelClanWars.HasValue) {
            canStartAndCancelClanWars_ = _canStartAndCancelClanWars.Value;
            hasCanStartAndCancelClanWars = true;
          }
          if (_canEditClanWarsMap.HasValue) {
            canEditClanWarsMap_ = _canEditClanWarsMap.Value;
            hasCanEditClanWarsMap = true;
          }
          if (_canDistributeClanRewards.HasValue) {
            canDistributeClanRewards_ = _canDistributeClanRewards.Value;
            hasCanDistributeClanRewards = true;
          }
          if (_canSetMessageOfTheDay.HasValue) {
            canSetMessageOfTheDay_ = _canSetMessageOfTheDay.Value;
            hasCanSetMessageOfTheDay = true;
          }
          if (_canChangeRolesName.HasValue) {
            canChangeRolesName_ = _canChangeRolesName.Value;
            hasCanChangeRolesName = true;
          }
        }
        /// <summary>
        /// Reads fields until the stream reports no more tags. Each case label is a wire tag, the
        /// field number times 8 plus wire type 0 (varint): 8 is field 1, 16 is field 2, and so on
        /// up to 56 for field 7. If the same tag appears twice, the later value overwrites the
        /// earlier one.
        /// </summary>
        public RoleAuthorities(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              // Tag 0 is never valid in the wire format, so reading one aborts the parse with an
              // exception.
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              // The default branch is listed first, but C# matches case labels by value, so the
              // known tags below still reach their own cases. An end-group tag means this message
              // was read as a group and ends here; any other unknown tag goes to the base class's
              // ParseUnknownField.
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                // The return value of ReadBool becomes the presence flag, so each flag is marked
                // present only when its read succeeded.
                hasCanEditClan = input.ReadBool(out canEditClan_);
                break;
              }
              case 16: {
                hasCanInviteAndAcceptNewMembers = input.ReadBool(out canInviteAndAcceptNewMembers_);
                break;
              }
              case 24: {
                hasCanStartAndCancelClanWars = input.ReadBool(out canStartAndCancelClanWars_);
                break;
              }
              case 32: {
                hasCanEditClanWarsMap = input.ReadBool(out canEditClanWarsMap_);
                break;
              }
              case 40: {
                hasCanDistributeClanRewards = input.ReadBool(out canDistributeClanRewards_);
                break;
              }
              case 48: {
                hasCanSetMessageOfTheDay = input.ReadBool(out canSetMessageOfTheDay_);
                break;
              }
              case 56: {
                hasCanChangeRolesName = input.ReadBool(out canChangeRolesName_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Reading Clan.Descriptor makes Clan's static initializer run before this type is first
        /// used; the comparison result itself is discarded.
        /// </summary>
        static RoleAuthorities() {
          object.ReferenceEquals(Clan.Descriptor, null);
        }
        
        /// <summary>
        /// Overrides the base factory and returns a newly parsed instance, so the shared default
        /// instance is never altered by a read.
        /// </summary>
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new RoleAuthorities(input, extensionRegistry);
        }
        
        /// <summary>
        /// The shared empty message; nested reads pass it to ReadMessage when they parse this type.
        /// </summary>
        public static RoleAuthorities DefaultInstance {
          get {return defaultInstance;}
        }
        
        public override RoleAuthorities DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public bool HasCanEditClan {
          get { return hasCanEditClan; }
        }
        public bool CanEditClan {
          get { return canEditClan_; }
        }
        
        public bool HasCanInviteAndAcceptNewMembers {
          get { return hasCanInviteAndAcceptNewMembers; }
        }
        public bool CanInviteAndAcceptNewMembers {
          get { return canInviteAndAcceptNewMembers_; }
        }
        
        public bool HasCanStartAndCancelClanWars {
          get { return hasCanStartAndCancelClanWars; }
        }
        public bool CanStartAndCancelClanWars {
          get { return canStartAndCancelClanWars_; }
        }
        
        public bool HasCanEditClanWarsMap {
          get { return hasCanEditClanWarsMap; }
        }
        public bool CanEditClanWarsMap {
          get { return canEditClanWarsMap_; }
        }
        
        public bool HasCanDistributeClanRewards {
          get { return hasCanDistributeClanRewards; }
        }
        public bool CanDistributeClanRewards {
          get { return canDistributeClanRewards_; }
        }
        
        public bool HasCanSetMessageOfTheDay {
          get { return hasCanSetMessageOfTheDay; }
        }
        public bool CanSetMessageOfTheDay {
          get { return canSetMessageOfTheDay_; }
        }
        
        public bool HasCanChangeRolesName {
          get { return hasCanChangeRolesName; }
        }
        public bool CanChangeRolesName {
          get { return canChangeRolesName_; }
        }
        
        /// <summary>
        /// Writes only the flags whose has-field is set, in field-number order, and each write
        /// matches one term of CalcSerializedSize.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          CalcSerializedSize();
          if (hasCanEditClan) {
            output.WriteBool(1, canEditClan_);
          }
          if (hasCanInviteAndAcceptNewMembers) {
            output.WriteBool(2, canInviteAndAcceptNewMembers_);
          }
          if (hasCanStartAndCancelClanWars) {
            output.WriteBool(3, canStartAndCancelClanWars_);
          }
          if (hasCanEditClanWarsMap) {
            output.WriteBool(4, canEditClanWarsMap_);
          }
          if (hasCanDistributeClanRewards) {
            output.WriteBool(5, canDistributeClanRewards_);
          }
          if (hasCanSetMessageOfTheDay) {
            output.WriteBool(6, canSetMessageOfTheDay_);
          }
          if (hasCanChangeRolesName) {
            output.WriteBool(7, canChangeRolesName_);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Each present flag costs ComputeBoolSize, which is one tag byte plus one value byte,
        /// because every tag here is below 128. Example: with canEditClan and canChangeRolesName
        /// set, the size is 2 + 2 = 4; with nothing set it is 0.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (hasCanEditClan) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(1, canEditClan_);
          }
          if (hasCanInviteAndAcceptNewMembers) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(2, canInviteAndAcceptNewMembers_);
          }
          if (hasCanStartAndCancelClanWars) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(3, canStartAndCancelClanWars_);
          }
          if (hasCanEditClanWarsMap) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(4, canEditClanWarsMap_);
          }
          if (hasCanDistributeClanRewards) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(5, canDistributeClanRewards_);
          }
          if (hasCanSetMessageOfTheDay) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(6, canSetMessageOfTheDay_);
          }
          if (hasCanChangeRolesName) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(7, canChangeRolesName_);
          }
          return size;
        }
        /// <summary>
        /// Returns 0 for every instance. This still agrees with Equals, since messages that are
        /// equal then also share a hash.
        /// </summary>
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Presence must match before values are compared. A message with canEditClan explicitly
        /// false is not equal to one where canEditClan is absent, even though both getters return
        /// false.
        /// </summary>
        public override bool Equals(object obj) {
          RoleAuthorities other = obj as RoleAuthorities;
          if (other == null) return false;
          if (hasCanEditClan != other.hasCanEditClan || (hasCanEditClan && !canEditClan_.Equals(other.canEditClan_))) return false;
          if (hasCanInviteAndAcceptNewMembers != other.hasCanInviteAndAcceptNewMembers || (hasCanInviteAndAcceptNewMembers && !canInviteAndAcceptNewMembers_.Equals(other.canInviteAndAcceptNewMembers_))) return false;
          if (hasCanStartAndCancelClanWars != other.hasCanStartAndCancelClanWars || (hasCanStartAndCancelClanWars && !canStartAndCancelClanWars_.Equals(other.canStartAndCancelClanWars_))) return false;
          if (hasCanEditClanWarsMap != other.hasCanEditClanWarsMap || (hasCanEditClanWarsMap && !canEditClanWarsMap_.Equals(other.canEditClanWarsMap_))) return false;
          if (hasCanDistributeClanRewards != other.hasCanDistributeClanRewards || (hasCanDistributeClanRewards && !canDistributeClanRewards_.Equals(other.canDistributeClanRewards_))) return false;
          if (hasCanSetMessageOfTheDay != other.hasCanSetMessageOfTheDay || (hasCanSetMessageOfTheDay && !canSetMessageOfTheDay_.Equals(other.canSetMessageOfTheDay_))) return false;
          if (hasCanChangeRolesName != other.hasCanChangeRolesName || (hasCanChangeRolesName && !canChangeRolesName_.Equals(other.canChangeRolesName_))) return false;
          return true;
        }
        
        /// <summary>
        /// Passes each has-flag together with its value, field by field in number order.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("canEditClan", hasCanEditClan, canEditClan_, writer);
          PrintField("canInviteAndAcceptNewMembers", hasCanInviteAndAcceptNewMembers, canInviteAndAcceptNewMembers_, writer);
          PrintField("canStartAndCancelClanWars", hasCanStartAndCancelClanWars, canStartAndCancelClanWars_, writer);
          PrintField("canEditClanWarsMap", hasCanEditClanWarsMap, canEditClanWarsMap_, writer);
          PrintField("canDistributeClanRewards", hasCanDistributeClanRewards, canDistributeClanRewards_, writer);
          PrintField("canSetMessageOfTheDay", hasCanSetMessageOfTheDay, canSetMessageOfTheDay_, writer);
          PrintField("canChangeRolesName", hasCanChangeRolesName, canChangeRolesName_, writer);
        }
      }
      /// <summary>
      /// One role entry: a ClanMemberRole, a name, a priority and an optional RoleAuthorities.
      /// Role, name and priority have no presence flags and are always serialized; only authorities
      /// can be absent, and null marks it absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanRoleDefinition : Google.ProtocolBuffers.GeneratedMessageLite<ClanRoleDefinition> {
        private static readonly ClanRoleDefinition defaultInstance;
        private readonly global::Sh.ServerInteraction.ClanMemberRole role_;
        private readonly string name_;
        private readonly int priority_;
        private readonly Types.RoleAuthorities authorities_;
        private ClanRoleDefinition() { }
        
        /// <summary>
        /// Stores the arguments as given. A null _authorities makes HasAuthorities false and leaves
        /// field 4 out of the output.
        /// </summary>
        public ClanRoleDefinition(global::Sh.ServerInteraction.ClanMemberRole _role, string _name, int _priority, Types.RoleAuthorities _authorities) {
          role_ = _role;
          name_ = _name;
          priority_ = _priority;
          authorities_ = _authorities;
        }
        /// <summary>
        /// The tags are 8 for field 1 (varint enum), 18 for field 2 (length-delimited string), 24
        /// for field 3 (varint) and 34 for field 4 (length-delimited nested RoleAuthorities). A
        /// field missing from the input keeps its C# default: enum value 0, a null name, priority 0
        /// or null authorities.
        /// </summary>
        public ClanRoleDefinition(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch (tag) {
              case 0: {
                throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadEnum(ref role_);
                break;
              }
              case 18: {
                input.ReadString(out name_);
                break;
              }
              case 24: {
                input.ReadInt32(out priority_);
                break;
              }
              case 34: {
                // The nested message is parsed through RoleAuthorities.DefaultInstance, and the
                // result replaces any authorities_ read earlier for this tag.
                authorities_ = input.ReadMessage(Types.RoleAuthorities.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        /// <summary>
        /// Builds the default with NO_ROLE, a null name, priority 0 and no authorities, and only
        /// then touches Clan.Descriptor.
        /// </summary>
        static ClanRoleDefinition() {
          defaultInstance = new ClanRoleDefinition(global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, null, 0, null);
          object.ReferenceEquals(Clan.Descriptor, null);
        }
        
        public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
          return new ClanRoleDefinition(input, extensionRegistry);
        }
        
        public static ClanRoleDefinition DefaultInstance {
          get {return defaultInstance;}
        }
        
        public override ClanRoleDefinition DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public global::Sh.ServerInteraction.ClanMemberRole Role {
          get { return role_; }
        }
        
        public string Name {
          get { return name_; }
        }
        
        public int Priority {
          get { return priority_; }
        }
        
        /// <summary>
        /// Presence for the nested message is a null check; there is no separate flag.
        /// </summary>
        public bool HasAuthorities {
          get { return authorities_ != null; }
        }
        public Types.RoleAuthorities Authorities {
          get { return authorities_; }
        }
        
        /// <summary>
        /// Role, name and priority are written unconditionally, then authorities only when it is
        /// non-null. The enum is passed both as its int value and as the enum itself.
        /// </summary>
        public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteEnum(1, (int) Role, Role);
          output.WriteString(2, Name);
          output.WriteInt32(3, Priority);
          if (authorities_ != null) {
            output.WriteMessage(4, Authorities);
          }
        }
        
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Follows WriteTo: three always-present fields, plus the authorities message when set.
        /// ComputeMessageSize for field 4 counts the tag, the length prefix and the nested body, so
        /// a 4-byte RoleAuthorities adds 1 + 1 + 4 = 6.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Role);
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, Name);
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Priority);
          if (authorities_ != null) {
            size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(4, Authorities);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Compares fields in number order. Strings use C# value equality, and authorities match
        /// only when both are null, or both are non-null and equal by RoleAuthorities.Equals.
        /// </summary>
        public override bool Equals(object obj) {
          ClanRoleDefinition other = obj as ClanRoleDefinition;
          if (other == null) return false;
          if (role_ != other.role_) return false;
          if (name_ != other.name_) return false;
          if (priority_ != other.priority_) return false;
          if (authorities_ != null ? !authorities_.Equals(other.authorities_) : other.authorities_ != null) return false;
          return true;
        }
        
        /// <summary>
        /// Presence is passed as true for the three scalar fields and as a null check for
        /// authorities.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("role", true, role_, writer);
          PrintField("name", true, name_, writer);
          PrintField("priority", true, priority_, writer);
          PrintField("authorities", authorities_ != null, authorities_, writer);
        }
      }
      
    }
    #endregion
    
    private static readonly GlobalClanSettings defaultInstance;
    private readonly IntRange nameLength_;
    private readonly IntRange descriptionLength_;
    private readonly Resources createClanPrice_;
    /// <summary>
    /// This field is never null once a constructor finishes, because every constructor falls back
    /// to the cached empty collection from ReadOnlyCollectionsCache. RolesNullOrEmpty,
    /// CalcSerializedSize and Equals read Count on it without a null check and depend on that.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition> roles_;
    private readonly int maxClanMembersCount_;
    private readonly int maxHighRanksCount_;
    private readonly int joinRequestTimeToLive_;
    private readonly int inviteRequestsTimeToLive_;
    /// <summary>
    /// Holds the values of field 14 and keeps the same non-null rule as roles_.
    /// </summary>
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> minClanRatingIntervals_;
    private readonly int kickFromClanNotificationTimeToLive_;
    private readonly int joinDeclinedNotificationTimeToLive_;
    private readonly ClanDonateSettings clanDonateSetting_;
    /// <summary>
    /// Among the scalar fields, only resetDonationPeriodSeconds records whether it was supplied.
    /// </summary>
    private readonly bool hasResetDonationPeriodSeconds;
    private readonly ClanDuelSettings duelSettings_;
    private readonly int maxMessageOfTheDayLength_;
    private readonly IntRange clanAliasLengthRange_;
    /// <summary>
    /// The initializer 86400 (24 × 3600 seconds) is what ResetDonationPeriodSeconds returns when
    /// the value was never supplied; HasResetDonationPeriodSeconds stays false in that case.
    /// </summary>
    private readonly int resetDonationPeriodSeconds_ = 86400;
    
    /// <summary>
    /// Leaves all the other fields at their defaults but still fills both collections, so the
    /// non-null rule holds.
    /// </summary>
    private GlobalClanSettings() {
      roles_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition>();
      minClanRatingIntervals_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
    }
    
    /// <summary>
    /// Builds the message from values. ReadOnlyCollection wraps the given list rather than copying
    /// it, so later changes to that list show through; a null list becomes the cached empty
    /// collection. A null _resetDonationPeriodSeconds keeps 86400 with the flag false, while any
    /// value, even 86400, sets the flag.
    /// </summary>
    public GlobalClanSettings(IntRange  _nameLength, IntRange  _descriptionLength, Resources  _createClanPrice, int  _maxClanMembersCount, int  _maxHighRanksCount, int  _joinRequestTimeToLive, int  _inviteRequestsTimeToLive, int  _kickFromClanNotificationTimeToLive, int  _joinDeclinedNotificationTimeToLive, int  _maxMessageOfTheDayLength, IntRange  _clanAliasLengthRange, global::System.Collections.Generic.IList<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition> _roles, global::System.Collections.Generic.IList<int>_minClanRatingIntervals, ClanDonateSettings  _clanDonateSetting, int?  _resetDonationPeriodSeconds, ClanDuelSettings  _duelSettings) {
      nameLength_ = _nameLength;
      descriptionLength_ = _descriptionLength;
      createClanPrice_ = _createClanPrice;
      roles_ = _roles == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition>() :  new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition>(_roles);
      maxClanMembersCount_ = _maxClanMembersCount;
      maxHighRanksCount_ = _maxHighRanksCount;
      joinRequestTimeToLive_ = _joinRequestTimeToLive;
      inviteRequestsTimeToLive_ = _inviteRequestsTimeToLive;
      minClanRatingIntervals_ = _minClanRatingIntervals == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>() :  new System.Collections.ObjectModel.ReadOnlyCollection<int>(_minClanRatingIntervals);
      kickFromClanNotificationTimeToLive_ = _kickFromClanNotificationTimeToLive;
      joinDeclinedNotificationTimeToLive_ = _joinDeclinedNotificationTimeToLive;
      clanDonateSetting_ = _clanDonateSetting;
      if (_resetDonationPeriodSeconds.HasValue) {
        resetDonationPeriodSeconds_ = _resetDonationPeriodSeconds.Value;
        hasResetDonationPeriodSeconds = true;
      }
      duelSettings_ = _duelSettings;
      maxMessageOfTheDayLength_ = _maxMessageOfTheDayLength;
      clanAliasLengthRange_ = _clanAliasLengthRange;
    }
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. Tags 10, 18 and 26 are messages in
    /// fields 1 to 3, and 58 is a role in field 7. Tags 64, 72, 88, 104, 120, 128, 152 and 168 are
    /// varint int32 fields 8, 9, 11, 13, 15, 16, 19 and 21. Tags 146, 162 and 178 are messages in
    /// fields 18, 20 and 22. Field numbers 4 to 6, 10, 12 and 17 have no case and go to
    /// ParseUnknownField.
    /// </summary>
    public GlobalClanSettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            nameLength_ = input.ReadMessage(IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            descriptionLength_ = input.ReadMessage(IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            createClanPrice_ = input.ReadMessage(Resources.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            // ReadMessageArray receives the actual tag and parses ClanRoleDefinition elements
            // through that type's default instance; the collection it returns is assigned to
            // roles_.
            roles_ = input.ReadMessageArray(tag, global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition.DefaultInstance, extensionRegistry);
            break;
          }
          case 64: {
            input.ReadInt32(out maxClanMembersCount_);
            break;
          }
          case 72: {
            input.ReadInt32(out maxHighRanksCount_);
            break;
          }
          case 88: {
            input.ReadInt32(out joinRequestTimeToLive_);
            break;
          }
          case 104: {
            input.ReadInt32(out inviteRequestsTimeToLive_);
            break;
          }
          // Field 14 is accepted in two encodings. Tag 112 (wire type 0) is a single varint, and
          // tag 114 (wire type 2) is a packed, length-delimited run; both go through
          // ReadInt32Array with the tag that was read.
          case 112:
          case 114: {
            minClanRatingIntervals_ = input.ReadInt32Array(tag);
            break;
          }
          case 120: {
            input.ReadInt32(out kickFromClanNotificationTimeToLive_);
            break;
          }
          case 128: {
            input.ReadInt32(out joinDeclinedNotificationTimeToLive_);
            break;
          }
          case 146: {
            clanDonateSetting_ = input.ReadMessage(ClanDonateSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 152: {
            // Presence is taken from the read, so the flag is true only when field 19 actually
            // arrives; without it, 86400 remains.
            hasResetDonationPeriodSeconds = input.ReadInt32(out resetDonationPeriodSeconds_);
            break;
          }
          case 162: {
            duelSettings_ = input.ReadMessage(ClanDuelSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 168: {
            input.ReadInt32(out maxMessageOfTheDayLength_);
            break;
          }
          case 178: {
            clanAliasLengthRange_ = input.ReadMessage(IntRange.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If fields 7 or 14 never appeared, these steps substitute the empty collections and restore
      // the non-null rule that Count-based members rely on.
      if (roles_ == null) {
        roles_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition>();
      }
      if (minClanRatingIntervals_ == null) {
        minClanRatingIntervals_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Passes 86400 rather than null for resetDonationPeriodSeconds. So, unlike an instance parsed
    /// without field 19, the default reports HasResetDonationPeriodSeconds true and serializes
    /// field 19. Every message field is null, both lists are empty, and every other int is 0.
    /// </summary>
    static GlobalClanSettings() {
      defaultInstance = new GlobalClanSettings(null, null, null, 0, 0, 0, 0, 0, 0, 0, null, null, null, null, 86400, null);
      object.ReferenceEquals(Clan.Descriptor, null);
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new GlobalClanSettings(input, extensionRegistry);
    }
    
    
    #region Properties
    
    public static GlobalClanSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GlobalClanSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public IntRange NameLength {
      get { return nameLength_; }
    }
    
    public IntRange DescriptionLength {
      get { return descriptionLength_; }
    }
    
    public Resources CreateClanPrice {
      get { return createClanPrice_; }
    }
    
    /// <summary>
    /// Checking Count is enough because roles_ is non-null after every constructor.
    /// </summary>
    public bool RolesNullOrEmpty {
      get { return roles_.Count == 0; }
    }
    
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition> RolesList {
      get { return roles_; }
    }
    
    public int MaxClanMembersCount {
      get { return maxClanMembersCount_; }
    }
    
    public int MaxHighRanksCount {
      get { return maxHighRanksCount_; }
    }
    
    public int JoinRequestTimeToLive {
      get { return joinRequestTimeToLive_; }
    }
    
    public int InviteRequestsTimeToLive {
      get { return inviteRequestsTimeToLive_; }
    }
    
    /// <summary>
    /// Checking Count is enough for the same non-null reason as RolesNullOrEmpty.
    /// </summary>
    public bool MinClanRatingIntervalsNullOrEmpty {
      get { return minClanRatingIntervals_.Count == 0; }
    }
    
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> MinClanRatingIntervalsList {
      get { return minClanRatingIntervals_; }
    }
    
    public int KickFromClanNotificationTimeToLive {
      get { return kickFromClanNotificationTimeToLive_; }
    }
    
    public int JoinDeclinedNotificationTimeToLive {
      get { return joinDeclinedNotificationTimeToLive_; }
    }
    
    /// <summary>
    /// Message fields have no flag; presence is just a null check.
    /// </summary>
    public bool HasClanDonateSetting {
      get { return clanDonateSetting_ != null; }
    }
    public ClanDonateSettings ClanDonateSetting {
      get { return clanDonateSetting_; }
    }
    
    /// <summary>
    /// Tells an explicit field 19 apart from the 86400 fallback, which ResetDonationPeriodSeconds
    /// alone cannot do.
    /// </summary>
    public bool HasResetDonationPeriodSeconds {
      get { return hasResetDonationPeriodSeconds; }
    }
    public int ResetDonationPeriodSeconds {
      get { return resetDonationPeriodSeconds_; }
    }
    
    public bool HasDuelSettings {
      get { return duelSettings_ != null; }
    }
    public ClanDuelSettings DuelSettings {
      get { return duelSettings_; }
    }
    
    public int MaxMessageOfTheDayLength {
      get { return maxMessageOfTheDayLength_; }
    }
    
    public IntRange ClanAliasLengthRange {
      get { return clanAliasLengthRange_; }
    }
    #endregion
    
    
    /// <summary>
    /// Writes fields in ascending number order. Null message fields and empty repeated fields are
    /// skipped, but the seven plain int32 fields (8, 9, 11, 13, 15, 16 and 21) are written even at
    /// 0.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      int size = SerializedSize;
      if (nameLength_ != null) {
        output.WriteMessage(1, NameLength);
      }
      if (descriptionLength_ != null) {
        output.WriteMessage(2, DescriptionLength);
      }
      if (createClanPrice_ != null) {
        output.WriteMessage(3, CreateClanPrice);
      }
      if (roles_ != null && roles_.Count > 0) {
        output.WriteMessageArray(7, roles_);
      }
      output.WriteInt32(8, MaxClanMembersCount);
      output.WriteInt32(9, MaxHighRanksCount);
      output.WriteInt32(11, JoinRequestTimeToLive);
      output.WriteInt32(13, InviteRequestsTimeToLive);
      if (minClanRatingIntervals_ != null && minClanRatingIntervals_.Count > 0) {
        output.WriteInt32Array(14, minClanRatingIntervals_);
      }
      output.WriteInt32(15, KickFromClanNotificationTimeToLive);
      output.WriteInt32(16, JoinDeclinedNotificationTimeToLive);
      if (clanDonateSetting_ != null) {
        output.WriteMessage(18, ClanDonateSetting);
      }
      if (hasResetDonationPeriodSeconds) {
        output.WriteInt32(19, ResetDonationPeriodSeconds);
      }
      if (duelSettings_ != null) {
        output.WriteMessage(20, DuelSettings);
      }
      output.WriteInt32(21, MaxMessageOfTheDayLength);
      if (clanAliasLengthRange_ != null) {
        output.WriteMessage(22, ClanAliasLengthRange);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Must stay in step with WriteTo. Each int32 field costs its tag plus a varint: field 8 at
    /// value 0 costs 2 bytes, and field 16 costs 3, because its tag 128 needs two varint bytes. A
    /// negative int32 takes a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (nameLength_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(1, NameLength);
      }
      if (descriptionLength_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(2, DescriptionLength);
      }
      if (createClanPrice_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, CreateClanPrice);
      }
      // Each role adds its own tag, length prefix and body; an empty list adds nothing.
      if (roles_ != null) {
        foreach (global::Sh.Settings.GlobalClanSettings.Types.ClanRoleDefinition element in RolesList) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(8, MaxClanMembersCount);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(9, MaxHighRanksCount);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(11, JoinRequestTimeToLive);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(13, InviteRequestsTimeToLive);
      // Field 14 is sized one entry per element: the varint bytes of each value plus one tag byte
      // each, since tag 112 fits in a single byte. Example: intervals [100, 500] cost 1 + 2 value
      // bytes and 2 tag bytes, 5 in total; an empty list adds 0.
      int minClanRatingIntervalsSizeCounter = 0;
      foreach (int element in MinClanRatingIntervalsList) {
        minClanRatingIntervalsSizeCounter += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size += minClanRatingIntervalsSizeCounter;
      size += 1 * minClanRatingIntervals_.Count;
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(15, KickFromClanNotificationTimeToLive);
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(16, JoinDeclinedNotificationTimeToLive);
      if (clanDonateSetting_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(18, ClanDonateSetting);
      }
      if (hasResetDonationPeriodSeconds) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(19, ResetDonationPeriodSeconds);
      }
      if (duelSettings_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(20, DuelSettings);
      }
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(21, MaxMessageOfTheDayLength);
      if (clanAliasLengthRange_ != null) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(22, ClanAliasLengthRange);
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Message fields compare first by null-ness, then by Equals. Each collection first checks
    /// reference identity, which skips the element loop when both sides point to the same object,
    /// and then compares the counts and each element in order.
    /// </summary>
    public override bool Equals(object obj) {
      GlobalClanSettings other = obj as GlobalClanSettings;
      if (other == null) return false;
      if (nameLength_ != null ? !nameLength_.Equals(other.nameLength_) : other.nameLength_ != null) return false;
      if (descriptionLength_ != null ? !descriptionLength_.Equals(other.descriptionLength_) : other.descriptionLength_ != null) return false;
      if (createClanPrice_ != null ? !createClanPrice_.Equals(other.createClanPrice_) : other.createClanPrice_ != null) return false;
      if(roles_ != other.roles_) {
        if(roles_.Count != other.roles_.Count) return false;
        for(int ix=0; ix < roles_.Count; ix++) {
          if(!roles_[ix].Equals(other.roles_[ix])) return false;
        }
      }
      if (maxClanMembersCount_ != other.maxClanMembersCount_) return false;
      if (maxHighRanksCount_ != other.maxHighRanksCount_) return false;
      if (joinRequestTimeToLive_ != other.joinRequestTimeToLive_) return false;
      if (inviteRequestsTimeToLive_ != other.inviteRequestsTimeToLive_) return false;
      if(minClanRatingIntervals_ != other.minClanRatingIntervals_) {
        if(minClanRatingIntervals_.Count != other.minClanRatingIntervals_.Count) return false;
        for(int ix=0; ix < minClanRatingIntervals_.Count; ix++) {
          if(minClanRatingIntervals_[ix] != other.minClanRatingIntervals_[ix]) return false;
        }
      }
      if (kickFromClanNotificationTimeToLive_ != other.kickFromClanNotificationTimeToLive_) return false;
      if (joinDeclinedNotificationTimeToLive_ != other.joinDeclinedNotificationTimeToLive_) return false;
      if (clanDonateSetting_ != null ? !clanDonateSetting_.Equals(other.clanDonateSetting_) : other.clanDonateSetting_ != null) return false;
      // As in RoleAuthorities, an absent 86400 and an explicit 86400 are not equal.
      if (hasResetDonationPeriodSeconds != other.hasResetDonationPeriodSeconds || (hasResetDonationPeriodSeconds && !resetDonationPeriodSeconds_.Equals(other.resetDonationPeriodSeconds_))) return false;
      if (duelSettings_ != null ? !duelSettings_.Equals(other.duelSettings_) : other.duelSettings_ != null) return false;
      if (maxMessageOfTheDayLength_ != other.maxMessageOfTheDayLength_) return false;
      if (clanAliasLengthRange_ != null ? !clanAliasLengthRange_.Equals(other.clanAliasLengthRange_) : other.clanAliasLengthRange_ != null) return false;
      return true;
    }
    
    /// <summary>
    /// Message and scalar fields are passed with presence true even when null or 0. Only the donate
    /// settings, duel settings and resetDonationPeriodSeconds pass their real presence, and the two
    /// collections use the overload without a flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("nameLength", true, nameLength_, writer);
      PrintField("descriptionLength", true, descriptionLength_, writer);
      PrintField("createClanPrice", true, createClanPrice_, writer);
      PrintField("roles", roles_, writer);
      PrintField("maxClanMembersCount", true, maxClanMembersCount_, writer);
      PrintField("maxHighRanksCount", true, maxHighRanksCount_, writer);
      PrintField("joinRequestTimeToLive", true, joinRequestTimeToLive_, writer);
      PrintField("inviteRequestsTimeToLive", true, inviteRequestsTimeToLive_, writer);
      PrintField("minClanRatingIntervals", minClanRatingIntervals_, writer);
      PrintField("kickFromClanNotificationTimeToLive", true, kickFromClanNotificationTimeToLive_, writer);
      PrintField("joinDeclinedNotificationTimeToLive", true, joinDeclinedNotificationTimeToLive_, writer);
      PrintField("clanDonateSetting", clanDonateSetting_ != null, clanDonateSetting_, writer);
      PrintField("resetDonationPeriodSeconds", hasResetDonationPeriodSeconds, resetDonationPeriodSeconds_, writer);
      PrintField("duelSettings", duelSettings_ != null, duelSettings_, writer);
      PrintField("maxMessageOfTheDayLength", true, maxMessageOfTheDayLength_, writer);
      PrintField("clanAliasLengthRange", true, clanAliasLengthRange_, writer);
    }
  }
  #endregion
  
}
