/*
 * Defines two immutable protocol-buffer lite response messages, PlayersTopResponse and
 * FindFriendsResponse, each with a nested row type. Each message can be built from field values or
 * parsed from a coded input stream. Parsing constructors loop over wire tags, send each known tag
 * to its field reader and pass unknown tags to ParseUnknownField. WriteTo emits fields in
 * field-number order, and CalcSerializedSize sums the same fields to give SerializedSize. Every
 * class keeps a static default instance that serves as the prototype when nested messages are
 * read, and each response exposes a Cmd extension slot on BaseResponse keyed by its
 * CmdFieldNumber.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Top-list response with three fields: a locale string (field 1), a repeated TopEntry list
  /// (field 2) and an optional CharactersWithClansInfo (field 3).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayersTopResponse : pb::GeneratedMessageLite<PlayersTopResponse> {
    /// <summary>
    /// Shared default with a null locale, the cached empty entry list and no clan info, built once
    /// in the static constructor.
    /// </summary>
    private static readonly PlayersTopResponse defaultInstance;
    private PlayersTopResponse() {
      // Starts from the shared cached empty collection, so an instance made here has a non-null
      // entries_.
      entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>();
    }
    
    /// <summary>
    /// A null _entries becomes the shared empty collection. Otherwise the list is wrapped in a
    /// ReadOnlyCollection, which views the caller's list rather than copying it, so later changes
    /// to that list show through.
    /// </summary>
    public PlayersTopResponse(string _locale, global::Sh.ServerInteraction.CharactersWithClansInfo _charactersWithClansInfo, scg::IList<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry> _entries) {
      locale_ = _locale;
      entries_ = _entries == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>(_entries);
      charactersWithClansInfo_ = _charactersWithClansInfo;
    }
    
    /// <summary>
    /// Reads tags until the stream has no more, filling the readonly fields as their tags arrive. A
    /// field that appears twice keeps its last value.
    /// </summary>
    public PlayersTopResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never a valid protobuf field key, so the input is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early. That return also skips the empty-list
            // fallback after the loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any tag not handled below, such as a field added to the schema later, goes to
            // ParseUnknownField instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2 (1 << 3 | 2): the length-delimited locale string.
          case 10: {
            input.ReadString(out locale_);
            break;
          }
          case 18: {
            // Tag 18 is field 2 with wire type 2. The tag is passed in so ReadMessageArray can
            // collect repeated TopEntry records, each built from the DefaultInstance prototype.
            entries_ = input.ReadMessageArray<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>(tag, global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // Tag 26 is field 3 with wire type 2: the nested clan-info message, created through
            // its default instance.
            charactersWithClansInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CharactersWithClansInfo>(global::Sh.ServerInteraction.CharactersWithClansInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // If field 2 never appeared, the shared empty collection is used, so EntriesList and
      // EntriesNullOrEmpty can be read without a null check.
      if(entries_ == null) entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>();
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Lets a prototype such as DefaultInstance produce a freshly parsed instance; ReadMessage and
    /// ReadMessageArray are given default instances for this purpose.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayersTopResponse(input, extensionRegistry);
    }
    
    public static PlayersTopResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PlayersTopResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Field number under which this response is carried as an extension of BaseResponse through
    /// Cmd.
    /// </summary>
    public const int CmdFieldNumber = 222;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PlayersTopResponse> Cmd;
    static PlayersTopResponse() {
      defaultInstance = new PlayersTopResponse((string) null, (global::Sh.ServerInteraction.CharactersWithClansInfo) null, (scg::IList<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>) null);
      // Reading the static Descriptor forces the LocationResponses type initializer to run. The
      // comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    #region Nested types
    /// <summary>
    /// Container for the row type used by this response's repeated field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// One ranking row holding a character id (field 1) and its position change (field 2), both
      /// int32 varints.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TopEntry : pb::GeneratedMessageLite<TopEntry> {
        private static readonly TopEntry defaultInstance;
        /// <summary>
        /// Leaves both ints at 0, the same values as the default instance.
        /// </summary>
        private TopEntry() {}
        
        public TopEntry(int _characterId, int _positionDiff) {
          characterId_ = _characterId;
          positionDiff_ = _positionDiff;
        }
        
        /// <summary>
        /// Same tag loop as the outer message. Fields missing from the input stay 0.
        /// </summary>
        public TopEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Tag 8 is field 1 with wire type 0 (varint).
                input.ReadInt32(out characterId_);
                break;
              }
              case 16: {
                // Tag 16 is field 2 with wire type 0 (varint).
                input.ReadInt32(out positionDiff_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static TopEntry() {
          defaultInstance = new TopEntry(0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TopEntry(input, extensionRegistry);
        }
        
        public static TopEntry DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override TopEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly int characterId_;
        public int CharacterId {
          get { return characterId_; }
        }
        
        private readonly int positionDiff_;
        public int PositionDiff {
          get { return positionDiff_; }
        }
        
        /// <summary>
        /// Both ints are always written, so zero values take up bytes instead of being left out.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, characterId_);
          output.WriteInt32(2, positionDiff_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Each int32 costs a one-byte tag plus a varint. A negative value is sign-extended to 64
        /// bits and takes 10 bytes. For example, characterId 5 and positionDiff -1 give 2 + 11 = 13
        /// bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size_ = 0;
          size_ += pb::CodedOutputStream.ComputeInt32Size(1, characterId_);
          size_ += pb::CodedOutputStream.ComputeInt32Size(2, positionDiff_);
          return size_;
        }
        /// <summary>
        /// Every row hashes to 0, so rows that are Equals always share a hash, and hash-based
        /// collections fall back on Equals to tell rows apart.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Two rows are equal only when both ints match. A non-TopEntry or null argument returns
        /// false.
        /// </summary>
        public override bool Equals(object obj) {
          TopEntry other = obj as TopEntry;
          if (other == null) return false;
          if (characterId_ != other.characterId_) return false;
          if (positionDiff_ != other.positionDiff_) return false;
          return true;
        }
        
        /// <summary>
        /// Prints both fields by name for text dumps of the message.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("characterId", true, characterId_, writer);
          PrintField("positionDiff", true, positionDiff_, writer);
        }
      }
      
    }
    #endregion
    
    private readonly string locale_;
    public string Locale {
      get { return locale_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry> entries_;
    /// <summary>
    /// Reads Count directly, relying on entries_ having been set to a collection by the
    /// constructor.
    /// </summary>
    public bool EntriesNullOrEmpty {
      get { return entries_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry> EntriesList {
      get { return entries_; }
    }
    
    private readonly global::Sh.ServerInteraction.CharactersWithClansInfo charactersWithClansInfo_;
    public global::Sh.ServerInteraction.CharactersWithClansInfo CharactersWithClansInfo {
      get { return charactersWithClansInfo_; }
    }
    
    /// <summary>
    /// The locale is always written. The entry list is written only when it has rows, and clan info
    /// only when present, so an empty list or a null info adds no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, locale_);
      if (entries_ != null && entries_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>(2, entries_);
      }
      if (charactersWithClansInfo_ != null) {
        output.WriteMessage(3, charactersWithClansInfo_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Worked example: locale "en" costs 1 tag + 1 length + 2 = 4 bytes. One 13-byte TopEntry costs
    /// 1 tag + 1 length + 13 = 15 bytes. With no clan info the total is 19.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      size_ += pb::CodedOutputStream.ComputeStringSize(1, locale_);
      if (entries_ != null) {
        foreach (global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry element in entries_) {
          size_ += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (charactersWithClansInfo_ != null) {
        size_ += pb::CodedOutputStream.ComputeMessageSize(3, charactersWithClansInfo_);
      }
      return size_;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// The string != compares text, not references. The entry lists are compared element by element
    /// unless they are the same object, such as the shared empty collection.
    /// </summary>
    public override bool Equals(object obj) {
      PlayersTopResponse other = obj as PlayersTopResponse;
      if (other == null) return false;
      if (locale_ != other.locale_) return false;
      if ((object) entries_ != (object) other.entries_) {
        if(entries_.Count != other.entries_.Count) return false;
        for (int ix=0; ix < entries_.Count; ix++)
          if(!entries_[ix].Equals(other.entries_[ix])) return false;
      }
      // Clan info matches when both sides are null, or when this side's info is non-null and its
      // Equals accepts the other side's value.
      if ((charactersWithClansInfo_ == null && other.charactersWithClansInfo_ != null) || (charactersWithClansInfo_ != null && !charactersWithClansInfo_.Equals(other.charactersWithClansInfo_))) return false;
      return true;
    }
    
    /// <summary>
    /// Prints the locale, each entry and the clan info in field order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("locale", true, locale_, writer);
      PrintField<global::Sh.ServerInteraction.PlayersTopResponse.Types.TopEntry>("entries", entries_, writer);
      PrintField("charactersWithClansInfo", true, charactersWithClansInfo_, writer);
    }
  }
  
  /// <summary>
  /// Friend-search result holding only one repeated SocialFriend field (field 1).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FindFriendsResponse : pb::GeneratedMessageLite<FindFriendsResponse> {
    /// <summary>
    /// Shared default whose friend list is the cached empty collection.
    /// </summary>
    private static readonly FindFriendsResponse defaultInstance;
    
    /// <summary>
    /// A null list becomes the shared empty collection. A non-null list is wrapped, not copied.
    /// </summary>
    public FindFriendsResponse(scg::IList<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend> _friends) {
      friends_ = _friends == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>(_friends);
    }
    
    /// <summary>
    /// Same tag loop as PlayersTopResponse, with only field 1 handled directly.
    /// </summary>
    public FindFriendsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            // Tag 10 is field 1 with wire type 2: SocialFriend records built from that type's
            // default instance.
            friends_ = input.ReadMessageArray<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>(tag, global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // A message with no friends in the input gets the shared empty collection instead of null.
      if(friends_ == null) friends_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>();
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FindFriendsResponse(input, extensionRegistry);
    }
    
    public static FindFriendsResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FindFriendsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// Extension field number for this response inside BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 223;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.FindFriendsResponse> Cmd;
    /// <summary>
    /// Builds the default with an empty friend list, then forces LocationResponses to initialize.
    /// </summary>
    static FindFriendsResponse() {
      defaultInstance = new FindFriendsResponse((scg::IList<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>) null);
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// A friend found on a social account: account type enum (field 1), account string (field 2)
      /// and optional character/clan info (field 3).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SocialFriend : pb::GeneratedMessageLite<SocialFriend> {
        private static readonly SocialFriend defaultInstance;
        /// <summary>
        /// Leaves accountType_ at its WINDOWS initializer and the other two fields null.
        /// </summary>
        private SocialFriend() {}
        
        public SocialFriend(global::Sh.ServerInteraction.AccountType _accountType, string _account, global::Sh.ServerInteraction.CharacterWithClanInfo _friendInfo) {
          accountType_ = _accountType;
          account_ = _account;
          friendInfo_ = _friendInfo;
        }
        
        /// <summary>
        /// Parses the three fields by tag. The enum field is read over its initialized value.
        /// </summary>
        public SocialFriend(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // Tag 8 is field 1 as a varint. ReadEnum takes the field by ref, so if field 1 is
                // absent the WINDOWS initializer value stays.
                input.ReadEnum<global::Sh.ServerInteraction.AccountType>(ref accountType_);
                break;
              }
              case 18: {
                // Tag 18 is field 2, the length-delimited account string.
                input.ReadString(out account_);
                break;
              }
              case 26: {
                // Tag 26 is field 3, the nested CharacterWithClanInfo message.
                friendInfo_ = input.ReadMessage<global::Sh.ServerInteraction.CharacterWithClanInfo>(global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static SocialFriend() {
          // The default uses WINDOWS, the same value as the field initializer, so a default-built
          // friend and a parsed friend without field 1 agree on account type.
          defaultInstance = new SocialFriend(global::Sh.ServerInteraction.AccountType.WINDOWS, (string) null, (global::Sh.ServerInteraction.CharacterWithClanInfo) null);
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new SocialFriend(input, extensionRegistry);
        }
        
        public static SocialFriend DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SocialFriend DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        private readonly global::Sh.ServerInteraction.AccountType accountType_ = global::Sh.ServerInteraction.AccountType.WINDOWS;
        public global::Sh.ServerInteraction.AccountType AccountType {
          get { return accountType_; }
        }
        
        private readonly string account_;
        public string Account {
          get { return account_; }
        }
        
        private readonly global::Sh.ServerInteraction.CharacterWithClanInfo friendInfo_;
        public global::Sh.ServerInteraction.CharacterWithClanInfo FriendInfo {
          get { return friendInfo_; }
        }
        
        /// <summary>
        /// The enum and account string are always written. friendInfo is written only when it is
        /// non-null.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteEnum(1, (int) accountType_, accountType_);
          output.WriteString(2, account_);
          if (friendInfo_ != null) {
            output.WriteMessage(3, friendInfo_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        /// <summary>
        /// Worked example: account type value 0, account "ab" and no friend info give 1 + 1 for the
        /// enum plus 1 + 1 + 2 for the string, 6 bytes in all.
        /// </summary>
        private int CalcSerializedSize() {
          int size_ = 0;
          size_ += pb::CodedOutputStream.ComputeEnumSize(1, (int) AccountType);
          size_ += pb::CodedOutputStream.ComputeStringSize(2, account_);
          if (friendInfo_ != null) {
            size_ += pb::CodedOutputStream.ComputeMessageSize(3, friendInfo_);
          }
          return size_;
        }
        /// <summary>
        /// Constant hash keeps equal friends in the same bucket. Equals does the real comparison.
        /// </summary>
        public override int GetHashCode() {
          return 0;
        }
        
        /// <summary>
        /// Compares the account type, the account text and then friendInfo, using the same null
        /// handling as the clan info in PlayersTopResponse.
        /// </summary>
        public override bool Equals(object obj) {
          SocialFriend other = obj as SocialFriend;
          if (other == null) return false;
          if (accountType_ != other.accountType_) return false;
          if (account_ != other.account_) return false;
          if ((friendInfo_ == null && other.friendInfo_ != null) || (friendInfo_ != null && !friendInfo_.Equals(other.friendInfo_))) return false;
          return true;
        }
        
        /// <summary>
        /// Prints all three fields by name.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("accountType", true, accountType_, writer);
          PrintField("account", true, account_, writer);
          PrintField("friendInfo", true, friendInfo_, writer);
        }
      }
      
    }
    #endregion
    
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend> friends_;
    /// <summary>
    /// Checks Count without a null test; the constructors put a collection in friends_ before it is
    /// read.
    /// </summary>
    public bool FriendsNullOrEmpty {
      get { return friends_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend> FriendsList {
      get { return friends_; }
    }
    
    /// <summary>
    /// An empty friend list writes nothing, so the serialized message is zero bytes, matching
    /// CalcSerializedSize returning 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (friends_ != null && friends_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>(1, friends_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums each friend's tag, length prefix and body. Two friends of 6 bytes each cost 2 × (1 + 1
    /// + 6) = 16 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size_ = 0;
      if (friends_ != null) {
        foreach (global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend element in friends_) {
          size_ += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size_;
    }
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Lists that are the same object skip the loop. Otherwise the counts must match and then each
    /// friend must be equal in order.
    /// </summary>
    public override bool Equals(object obj) {
      FindFriendsResponse other = obj as FindFriendsResponse;
      if (other == null) return false;
      if ((object) friends_ != (object) other.friends_) {
        if(friends_.Count != other.friends_.Count) return false;
        for (int ix=0; ix < friends_.Count; ix++)
          if(!friends_[ix].Equals(other.friends_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Prints every friend under the "friends" name.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.ServerInteraction.FindFriendsResponse.Types.SocialFriend>("friends", friends_, writer);
    }
  }
  #endregion
}

#endregion Designer generated code
