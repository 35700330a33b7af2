/*
 * Defines immutable protobuf-lite messages for clan data: ClanInfo with its nested ClanEmblem and
 * ClanRoleAlias types, and ClanMember. Each message is built either from explicit values, where a
 * null optional argument leaves its has flag false, or by a constructor that reads tags from an
 * ICodedInputStream until the input ends or an end-group tag appears. WriteTo and
 * CalcSerializedSize walk the same fields in ascending field-number order under the same presence
 * conditions. Equals checks presence flags before values, and every message keeps a static default
 * instance whose static constructor then reads Clan.Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages

  /// <summary>
  /// Clan summary message; every field is readonly and assigned only inside constructors, so an
  /// instance never changes after it is built.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanInfo : pb::GeneratedMessageLite<ClanInfo> {
    /// <summary>
    /// Sets only roleAliases_ to the shared cached collection; every other field keeps its
    /// initializer or type default, so localeId_ is 1 and invitePolicy_ is OPEN.
    /// </summary>
    private ClanInfo() {
      roleAliases_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias>();
    }
    /// <summary>
    /// The six leading arguments are stored as given, even a null name, description or emblem,
    /// while each nullable int sets its field and has flag only when it carries a value; passing
    /// null for _localeId leaves localeId_ at its initializer value 1 with HasLocaleId false.
    /// </summary>
    public ClanInfo(int _id, string _name, int _rating, global::Sh.ServerInteraction.ClanInvitePolicy _invitePolicy, global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem _standard, string _description, 
        int? _minRatingToJoin, int? _membersCount, int? _localeId, int? _clanWarRating, scg::IList<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias> _roleAliases) {
      id_ = _id;
      name_ = _name;
      rating_ = _rating;
      invitePolicy_ = _invitePolicy;
      standard_ = _standard;
      description_ = _description;
      if(_minRatingToJoin.HasValue) {
        minRatingToJoin_ = _minRatingToJoin.Value;
        hasMinRatingToJoin = true;
      }
      if(_membersCount.HasValue) {
        membersCount_ = _membersCount.Value;
        hasMembersCount = true;
      }
      if(_localeId.HasValue) {
        localeId_ = _localeId.Value;
        hasLocaleId = true;
      }
      if(_clanWarRating.HasValue) {
        clanWarRating_ = _clanWarRating.Value;
        hasClanWarRating = true;
      }
      // A null list becomes the shared cached collection; otherwise the caller's list is wrapped
      // by ReadOnlyCollection, not copied, so later changes made through that list show up in
      // RoleAliasesList.
      roleAliases_ = _roleAliases == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias>(_roleAliases);
    }

    /// <summary>
    /// Each tag packs field number and wire type as (number &lt;&lt; 3) | type, so 8 is field 1 as
    /// a varint, 18 is field 2 length-delimited, 50 is field 6 and 106 is field 13, both
    /// length-delimited. Fields absent from the stream keep their initializers, so a message
    /// without field 10 reports LocaleId 1 but HasLocaleId false.
    /// </summary>
    public ClanInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returning false at the end of input is the normal way out of this loop.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A zero tag can never be a valid field key, so it stops parsing with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag finishes this message inside an enclosing group; any other unlisted
            // tag, such as one for field 5 or 12, goes to ParseUnknownField instead of into a
            // field of this class.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 24: {
            input.ReadInt32(out rating_);
            break;
          }
          case 32: {
            input.ReadEnum(ref invitePolicy_);
            break;
          }
          case 50: {
            // The emblem is parsed with ClanEmblem's default instance as the prototype; a second
            // tag 50 in the stream assigns standard_ again, replacing the earlier emblem.
            standard_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            input.ReadString(out description_);
            break;
          }
          case 64: {
            // For optional ints the Boolean result of ReadInt32 becomes the has flag, so presence
            // depends on the field appearing in the stream, not on its value being nonzero.
            hasMinRatingToJoin = input.ReadInt32(out minRatingToJoin_);
            break;
          }
          case 72: {
            hasMembersCount = input.ReadInt32(out membersCount_);
            break;
          }
          case 80: {
            hasLocaleId = input.ReadInt32(out localeId_);
            break;
          }
          case 88: {
            hasClanWarRating = input.ReadInt32(out clanWarRating_);
            break;
          }
          case 106: {
            // The tag and ClanRoleAlias's default instance are passed so ReadMessageArray can
            // parse the repeated field 13 entries into the collection stored here.
            roleAliases_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // A stream with no field 13 leaves roleAliases_ null after the loop, so it gets the same
      // cached collection that the other constructors use.
      if (roleAliases_ == null) {
        roleAliases_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Forwards to the parsing constructor, so any instance, including DefaultInstance, can act as
    /// a prototype that builds fresh messages from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.ClanInfo(input, extensionRegistry);
    }
    
    /// <summary>
    /// All four nullable arguments 0, 0, 1 and 0 are non-null, so the default has all four optional
    /// flags true with those values, while Name, Standard and Description are null and
    /// RoleAliasesList is the cached collection.
    /// </summary>
    private static readonly global::Sh.ServerInteraction.ClanInfo defaultInstance = new global::Sh.ServerInteraction.ClanInfo(0, default(string), 0, global::Sh.ServerInteraction.ClanInvitePolicy.OPEN, default(global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem), default(string), 0, 0, 1, 0, default(scg::IList<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias>));
    /// <summary>
    /// Static field initializers run before this body, so defaultInstance already exists when
    /// Clan.Descriptor is read; the comparison result is discarded, and reading the member only
    /// makes Clan's static initialization run.
    /// </summary>
    static ClanInfo() { object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null); }
    
    public static ClanInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    
      /// <summary>
      /// Emblem message: frame, back and icon ids are always encoded, plus an optional icon color
      /// id tracked by hasIconColorId.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanEmblem : pb::GeneratedMessageLite<ClanEmblem> {
        private ClanEmblem() { }
        /// <summary>
        /// A null _iconColorId leaves IconColorId 0 and HasIconColorId false.
        /// </summary>
        public ClanEmblem(int _frameId, int _backId, int _iconId, int? _iconColorId) {
          frameId_ = _frameId;
          backId_ = _backId;
          iconId_ = _iconId;
          if(_iconColorId.HasValue) {
            iconColorId_ = _iconColorId.Value;
            hasIconColorId = true;
          }
        }

        /// <summary>
        /// Tags 8, 16, 24 and 32 are fields 1 to 4 as varints; only field 4 sets a has flag.
        /// </summary>
        public ClanEmblem(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                input.ReadInt32(out frameId_);
                break;
              }
              case 16: {
                input.ReadInt32(out backId_);
                break;
              }
              case 24: {
                input.ReadInt32(out iconId_);
                break;
              }
              case 32: {
                hasIconColorId = input.ReadInt32(out iconColorId_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem(input, extensionRegistry);
        }
        
        /// <summary>
        /// All four arguments are non-null, so the default emblem has HasIconColorId true with
        /// value 0.
        /// </summary>
        private static readonly global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem defaultInstance = new global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem(0, 0, 0, 0);
        static ClanEmblem() { object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null); }
        
        public static ClanEmblem DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanEmblem DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int frameId_;
        public int FrameId {
          get { return frameId_; }
        }
        
        private readonly int backId_;
        public int BackId {
          get { return backId_; }
        }
        
        private readonly int iconId_;
        public int IconId {
          get { return iconId_; }
        }
        
        private readonly bool hasIconColorId;
        private readonly int iconColorId_;
        public bool HasIconColorId {
          get { return hasIconColorId; }
        }
        public int IconColorId {
          get { return iconColorId_; }
        }
        
        /// <summary>
        /// Fields 1 to 3 are written even when they hold 0, so they appear in every encoding; field
        /// 4 only when flagged.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, frameId_);
          output.WriteInt32(2, backId_);
          output.WriteInt32(3, iconId_);
          if (hasIconColorId) {
            output.WriteInt32(4, iconColorId_);
          }
        }
        
        /// <summary>
        /// Recomputes the sum on each access; the class stores no size.
        /// </summary>
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Sums the tag plus value size of each field WriteTo emits, using the same hasIconColorId
        /// condition.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, frameId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, backId_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, iconId_);
          if (hasIconColorId) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, iconColorId_);
          }
          return size;
        }
        
        /// <summary>
        /// Every emblem hashes to 0, which stays consistent with Equals because equal emblems
        /// always get equal hashes.
        /// </summary>
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          ClanEmblem other = obj as ClanEmblem;
          if (other == null) {
            return false;
          }
          if (frameId_ != other.frameId_) return false;
          if (backId_ != other.backId_) return false;
          if (iconId_ != other.iconId_) return false;
          // Icon colors match when both are unset, whatever value is stored, or both set to the
          // same value: unset 5 equals unset 0, but set 5 differs from unset 5.
          if(hasIconColorId != other.hasIconColorId || (hasIconColorId && !iconColorId_.Equals(other.iconColorId_))) return false;
          return true;
        }
        
        /// <summary>
        /// Always-encoded fields pass true as the presence argument; iconColorId passes its has
        /// flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("frameId", true, frameId_, writer);
          PrintField("backId", true, backId_, writer);
          PrintField("iconId", true, iconId_, writer);
          PrintField("iconColorId", hasIconColorId, iconColorId_, writer);
        }
        
      }
      
      /// <summary>
      /// Pairs a ClanMemberRole with an alias string; both fields are always encoded and neither
      /// has a presence flag.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanRoleAlias : pb::GeneratedMessageLite<ClanRoleAlias> {
        private ClanRoleAlias() { }
        public ClanRoleAlias(global::Sh.ServerInteraction.ClanMemberRole _role, string _alias) {
          role_ = _role;
          alias_ = _alias;
        }

        /// <summary>
        /// Tag 8 reads the role as an enum varint and tag 18 reads the alias as a length-delimited
        /// string.
        /// </summary>
        public ClanRoleAlias(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              case 8: {
                input.ReadEnum(ref role_);
                break;
              }
              case 18: {
                input.ReadString(out alias_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias(input, extensionRegistry);
        }
        
        /// <summary>
        /// Default alias has role NO_ROLE and a null alias string.
        /// </summary>
        private static readonly global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias defaultInstance = new global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias(global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, default(string));
        static ClanRoleAlias() { object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null); }
        
        public static ClanRoleAlias DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ClanRoleAlias DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly global::Sh.ServerInteraction.ClanMemberRole role_;
        public global::Sh.ServerInteraction.ClanMemberRole Role {
          get { return role_; }
        }
        
        private readonly string alias_;
        public string Alias {
          get { return alias_; }
        }
        
        /// <summary>
        /// Both fields are emitted unconditionally, so even NO_ROLE appears in every encoding.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) role_, role_);
          output.WriteString(2, alias_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Role);
          size += pb::CodedOutputStream.ComputeStringSize(2, alias_);
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        public override bool Equals(object obj) {
          ClanRoleAlias other = obj as ClanRoleAlias;
          if (other == null) {
            return false;
          }
          if (role_ != other.role_) return false;
          // Aliases compare by string value through the string == operator.
          if (alias_ != other.alias_) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("role", true, role_, writer);
          PrintField("alias", true, alias_, writer);
        }
        
      }
      
    }
    #endregion
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    private readonly string name_;
    public string Name {
      get { return name_; }
    }
    
    private readonly int rating_;
    public int Rating {
      get { return rating_; }
    }
    
    /// <summary>
    /// OPEN applies when the parsing or private constructor leaves the field unset; the value
    /// constructor always overwrites it.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanInvitePolicy invitePolicy_ = global::Sh.ServerInteraction.ClanInvitePolicy.OPEN;
    public global::Sh.ServerInteraction.ClanInvitePolicy InvitePolicy {
      get { return invitePolicy_; }
    }
    
    /// <summary>
    /// Standard may be null; it is then left out of the encoding and size, and Equals treats it as
    /// equal only to another null.
    /// </summary>
    private readonly global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem standard_;
    public global::Sh.ServerInteraction.ClanInfo.Types.ClanEmblem Standard {
      get { return standard_; }
    }
    
    private readonly string description_;
    public string Description {
      get { return description_; }
    }
    
    /// <summary>
    /// Optional-field pattern used for fields 8 to 11: the has flag records presence, and the value
    /// stays at its initializer when the flag is false.
    /// </summary>
    private readonly bool hasMinRatingToJoin;
    private readonly int minRatingToJoin_;
    public bool HasMinRatingToJoin {
      get { return hasMinRatingToJoin; }
    }
    public int MinRatingToJoin {
      get { return minRatingToJoin_; }
    }
    
    private readonly bool hasMembersCount;
    private readonly int membersCount_;
    public bool HasMembersCount {
      get { return hasMembersCount; }
    }
    public int MembersCount {
      get { return membersCount_; }
    }
    
    private readonly bool hasLocaleId;
    /// <summary>
    /// Initializer 1 is what LocaleId returns when field 10 was absent from the stream or _localeId
    /// was null.
    /// </summary>
    private readonly int localeId_ = 1;
    public bool HasLocaleId {
      get { return hasLocaleId; }
    }
    public int LocaleId {
      get { return localeId_; }
    }
    
    private readonly bool hasClanWarRating;
    private readonly int clanWarRating_;
    public bool HasClanWarRating {
      get { return hasClanWarRating; }
    }
    public int ClanWarRating {
      get { return clanWarRating_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias> roleAliases_;
    /// <summary>
    /// Only tests Count == 0, so it is true for an empty list.
    /// </summary>
    public bool RoleAliasesNullOrEmpty {
      get { return roleAliases_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias> RoleAliasesList {
      get { return roleAliases_; }
    }
    
    /// <summary>
    /// Id, name, rating, invite policy and description are always written; Standard, the optional
    /// ints and the role aliases are written only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteString(2, Name);
      output.WriteInt32(3, rating_);
      output.WriteEnum(4, (int) invitePolicy_, invitePolicy_);
      if (standard_ != null) {
        output.WriteMessage(6, Standard);
      }
      output.WriteString(7, Description);
      if (hasMinRatingToJoin) {
        output.WriteInt32(8, minRatingToJoin_);
      }
      if (hasMembersCount) {
        output.WriteInt32(9, membersCount_);
      }
      if (hasLocaleId) {
        output.WriteInt32(10, localeId_);
      }
      if (hasClanWarRating) {
        output.WriteInt32(11, clanWarRating_);
      }
      // The alias list is written only when it has entries; an empty list adds nothing here and
      // sums to zero in the loop of CalcSerializedSize.
      if (roleAliases_ != null && roleAliases_.Count > 0) {
        output.WriteMessageArray(13, roleAliases_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each term is the tag plus encoded value size for one field WriteTo writes; each
    /// ClanRoleAlias adds its own tagged, length-prefixed size under field 13.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, Name);
      size += pb::CodedOutputStream.ComputeInt32Size(3, rating_);
      size += pb::CodedOutputStream.ComputeEnumSize(4, (int) InvitePolicy);
      if (standard_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, Standard);
      }
      size += pb::CodedOutputStream.ComputeStringSize(7, Description);
      if (hasMinRatingToJoin) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, minRatingToJoin_);
      }
      if (hasMembersCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, membersCount_);
      }
      if (hasLocaleId) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, localeId_);
      }
      if (hasClanWarRating) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, clanWarRating_);
      }
      if (roleAliases_ != null) {
        foreach (global::Sh.ServerInteraction.ClanInfo.Types.ClanRoleAlias element in RoleAliasesList) {
          size += pb::CodedOutputStream.ComputeMessageSize(13, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Every ClanInfo hashes to 0, which keeps hashing consistent with Equals since equal messages
    /// always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ClanInfo other = obj as ClanInfo;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) return false;
      if (name_ != other.name_) return false;
      if (rating_ != other.rating_) return false;
      if (invitePolicy_ != other.invitePolicy_) return false;
      // A null Standard equals only another null Standard; two non-null emblems compare through
      // ClanEmblem.Equals.
      if (standard_ == null || other.standard_ == null) {
        if (!object.ReferenceEquals(standard_, other.standard_)) return false;
      } else if (!standard_.Equals(other.standard_)) return false;
      if (description_ != other.description_) return false;
      if(hasMinRatingToJoin != other.hasMinRatingToJoin || (hasMinRatingToJoin && !minRatingToJoin_.Equals(other.minRatingToJoin_))) return false;
      if(hasMembersCount != other.hasMembersCount || (hasMembersCount && !membersCount_.Equals(other.membersCount_))) return false;
      if(hasLocaleId != other.hasLocaleId || (hasLocaleId && !localeId_.Equals(other.localeId_))) return false;
      if(hasClanWarRating != other.hasClanWarRating || (hasClanWarRating && !clanWarRating_.Equals(other.clanWarRating_))) return false;
      // Lists match when they are the same collection object, or have equal counts and pairwise
      // equal entries in the same order, so aliases [A, B] differ from [B, A].
      if(roleAliases_ != other.roleAliases_) {
        if(roleAliases_.Count != other.roleAliases_.Count) { return false; }
        for(int ix=0; ix < roleAliases_.Count; ix++) {
          if(!roleAliases_[ix].Equals(other.roleAliases_[ix])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// The repeated roleAliases field uses the list overload of PrintField, which takes no presence
    /// argument.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("rating", true, rating_, writer);
      PrintField("invitePolicy", true, invitePolicy_, writer);
      PrintField("standard", true, standard_, writer);
      PrintField("description", true, description_, writer);
      PrintField("minRatingToJoin", hasMinRatingToJoin, minRatingToJoin_, writer);
      PrintField("membersCount", hasMembersCount, membersCount_, writer);
      PrintField("localeId", hasLocaleId, localeId_, writer);
      PrintField("clanWarRating", hasClanWarRating, clanWarRating_, writer);
      PrintField("roleAliases", roleAliases_, writer);
    }
    
  }
  
  /// <summary>
  /// Membership message: clan id, role, optional join time, and an optional ClanChestPeriodData
  /// whose presence is its non-null reference rather than a flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanMember : pb::GeneratedMessageLite<ClanMember> {
    private ClanMember() { }
    /// <summary>
    /// A null _joinTime leaves HasJoinTime false; _clanChest is stored as given, and a null one
    /// makes HasClanChest false.
    /// </summary>
    public ClanMember(int _clanId, global::Sh.ServerInteraction.ClanMemberRole _clanMemberRole, int? _joinTime, global::Sh.ServerInteraction.ClanChestPeriodData _clanChest) {
      clanId_ = _clanId;
      clanMemberRole_ = _clanMemberRole;
      if(_joinTime.HasValue) {
        joinTime_ = _joinTime.Value;
        hasJoinTime = true;
      }
      clanChest_ = _clanChest;
    }

    /// <summary>
    /// Tags 8, 16 and 24 are varint fields 1 to 3; tag 34 is field 4, length-delimited, parsed with
    /// ClanChestPeriodData's default instance as the prototype.
    /// </summary>
    public ClanMember(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out clanId_);
            break;
          }
          case 16: {
            input.ReadEnum(ref clanMemberRole_);
            break;
          }
          case 24: {
            hasJoinTime = input.ReadInt32(out joinTime_);
            break;
          }
          case 34: {
            clanChest_ = input.ReadMessage(global::Sh.ServerInteraction.ClanChestPeriodData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.ClanMember(input, extensionRegistry);
    }
    
    /// <summary>
    /// Default member: clan id 0, NO_ROLE, join time 0 with HasJoinTime true because 0 is non-null,
    /// and no clan chest.
    /// </summary>
    private static readonly global::Sh.ServerInteraction.ClanMember defaultInstance = new global::Sh.ServerInteraction.ClanMember(0, global::Sh.ServerInteraction.ClanMemberRole.NO_ROLE, 0, default(global::Sh.ServerInteraction.ClanChestPeriodData));
    static ClanMember() { object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null); }
    
    public static ClanMember DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanMember DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int clanId_;
    public int ClanId {
      get { return clanId_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanMemberRole clanMemberRole_;
    public global::Sh.ServerInteraction.ClanMemberRole ClanMemberRole {
      get { return clanMemberRole_; }
    }
    
    private readonly bool hasJoinTime;
    private readonly int joinTime_;
    public bool HasJoinTime {
      get { return hasJoinTime; }
    }
    public int JoinTime {
      get { return joinTime_; }
    }
    
    private readonly global::Sh.ServerInteraction.ClanChestPeriodData clanChest_;
    /// <summary>
    /// Presence of the chest comes from the reference itself, so there is no separate flag to keep
    /// in step with it.
    /// </summary>
    public bool HasClanChest {
      get { return clanChest_ != null; }
    }
    public global::Sh.ServerInteraction.ClanChestPeriodData ClanChest {
      get { return clanChest_; }
    }
    
    /// <summary>
    /// Clan id and role are always written; join time and chest only when present, under the same
    /// conditions as CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, clanId_);
      output.WriteEnum(2, (int) clanMemberRole_, clanMemberRole_);
      if (hasJoinTime) {
        output.WriteInt32(3, joinTime_);
      }
      if (clanChest_ != null) {
        output.WriteMessage(4, ClanChest);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, clanId_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ClanMemberRole);
      if (hasJoinTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, joinTime_);
      }
      if (clanChest_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ClanChest);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ClanMember other = obj as ClanMember;
      if (other == null) {
        return false;
      }
      if (clanId_ != other.clanId_) return false;
      if (clanMemberRole_ != other.clanMemberRole_) return false;
      if(hasJoinTime != other.hasJoinTime || (hasJoinTime && !joinTime_.Equals(other.joinTime_))) return false;
      // Both chests null counts as equal, exactly one null as unequal, and otherwise
      // ClanChestPeriodData.Equals decides.
      if (clanChest_ == null || other.clanChest_ == null) {
        if (!object.ReferenceEquals(clanChest_, other.clanChest_)) return false;
      } else if (!clanChest_.Equals(other.clanChest_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("clanId", true, clanId_, writer);
      PrintField("clanMemberRole", true, clanMemberRole_, writer);
      PrintField("joinTime", hasJoinTime, joinTime_, writer);
      // The chest's presence argument is its null test, the same test HasClanChest uses.
      PrintField("clanChest", clanChest_ != null, clanChest_, writer);
    }
    
  }
  
  #endregion
  
}

#endregion Designer generated code
