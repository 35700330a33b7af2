/*
 * Models a wallpost as an immutable lite protocol buffer message with an id, an owner id, a
 * WallpostType, repeated WallpostLike and WallpostComment entries and an optional delay, and
 * accepts extensions from other messages. Instances come from the value constructor or from the
 * stream constructor, which maps wire tags to fields; afterwards the getters only read. WriteTo
 * emits fields 1, 2 and 3 unconditionally, fields 7 and 8 only when non-empty, field 9 only when a
 * delay is present, then the extensions, and CalcSerializedSize sums the same pieces so
 * SerializedSize matches the written bytes. The nested Types class holds the enum and the two
 * entry message types.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FakeWallpost : pb::ExtendableMessageLite<FakeWallpost> {
    /// <summary>
    /// The shared default has zero ids, SIMPLE_TEXT_WALLPOST, empty like and comment lists and no
    /// delay, since a null delay leaves hasDelay false.
    /// </summary>
    private static readonly FakeWallpost defaultInstance = new FakeWallpost(0, 0, FakeWallpost.Types.WallpostType.SIMPLE_TEXT_WALLPOST, null, null, 0);
    
    private readonly int id_;
    private readonly int ownerId_;
    /// <summary>
    /// The initializer matters for the stream constructor: ReadEnum takes the field by ref, and a
    /// stream without field 3 leaves SIMPLE_TEXT_WALLPOST here, because the enum has no member with
    /// value 0.
    /// </summary>
    private readonly FakeWallpost.Types.WallpostType type_ = FakeWallpost.Types.WallpostType.SIMPLE_TEXT_WALLPOST;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost.Types.WallpostLike> likes_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost.Types.WallpostComment> comments_;
    /// <summary>
    /// Presence flag for field 9, needed because delay_ alone cannot tell a missing delay from a
    /// delay of 0.
    /// </summary>
    private readonly bool hasDelay;
    private readonly int delay_;
    private FakeWallpost() {
      likes_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost.Types.WallpostLike>();
      comments_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost.Types.WallpostComment>();
    }
    
    /// <summary>
    /// Null lists become the cached empty read-only collection and non-null lists are wrapped in a
    /// ReadOnlyCollection. A non-null _delay sets both delay_ and hasDelay, so passing 0 still
    /// counts as present and WriteTo will emit field 9 with value 0.
    /// </summary>
    public FakeWallpost(int _id, int _ownerId, FakeWallpost.Types.WallpostType _type, scg::IList<FakeWallpost.Types.WallpostLike> _likes, scg::IList<FakeWallpost.Types.WallpostComment> _comments, int? _delay) {
      id_ = _id;
      ownerId_ = _ownerId;
      type_ = _type;
      likes_ = _likes == null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost.Types.WallpostLike>() : new sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost.Types.WallpostLike>(_likes);
      comments_ = _comments == null ? pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost.Types.WallpostComment>() : new sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost.Types.WallpostComment>(_comments);
      if (_delay != null) {
        delay_ = _delay.Value;
        hasDelay = true;
      }
    }
    
    /// <summary>
    /// Each tag packs (field &lt;&lt; 3) | wire type: 8, 16 and 24 are varint fields 1, 2 and 3; 58
    /// and 66 are length-delimited fields 7 and 8 (7 × 8 + 2 = 58); 72 is varint field 9. A zero
    /// tag throws, an end-group tag returns early, and any other tag goes to ParseUnknownField with
    /// the extension registry.
    /// </summary>
    public FakeWallpost(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out ownerId_);
            break;
          }
          case 24: {
            input.ReadEnum(ref type_);
            break;
          }
          case 58: {
            // The collection returned by ReadMessageArray is assigned to likes_, replacing any
            // value stored earlier while reading this stream; the same holds for comments_ below.
            likes_ = input.ReadMessageArray(tag, global::Sh.Settings.FakeWallpost.Types.WallpostLike.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            comments_ = input.ReadMessageArray(tag, global::Sh.Settings.FakeWallpost.Types.WallpostComment.DefaultInstance, extensionRegistry);
            break;
          }
          case 72: {
            // ReadInt32 reports success through its return value, which becomes the presence flag
            // for field 9.
            hasDelay = input.ReadInt32(out delay_);
            break;
          }
        }
      }
      // After the loop, any list field still unset gets the shared empty collection, so the
      // Count-based getters and Equals find a list even when the stream held no likes or comments.
      if (likes_ == null) {
        likes_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost.Types.WallpostLike>();
      }
      if (comments_ == null) {
        comments_ = pbc::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost.Types.WallpostComment>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading FakeSocialNetwork.Descriptor runs that class's static initialization before this
    /// type is used; the result of the comparison is ignored.
    /// </summary>
    static FakeWallpost() {
      object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
      return new FakeWallpost(input, extensionRegistry);
    }
    
    public static FakeWallpost DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FakeWallpost DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public int OwnerId {
      get { return ownerId_; }
    }
    
    public global::Sh.Settings.FakeWallpost.Types.WallpostType Type {
      get { return type_; }
    }
    
    
    /// <summary>
    /// True when there are no likes; it reads Count directly, so it needs likes_ to be set.
    /// </summary>
    public bool LikesNullOrEmpty {
      get { return likes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost.Types.WallpostLike> LikesList {
      get { return likes_; }
    }
    public bool CommentsNullOrEmpty {
      get { return comments_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost.Types.WallpostComment> CommentsList {
      get { return comments_; }
    }
    
    public bool HasDelay {
      get { return hasDelay; }
    }
    /// <summary>
    /// Returns 0 when no delay was given, so check HasDelay to tell an absent delay from an
    /// explicit 0.
    /// </summary>
    public int Delay {
      get { return delay_; }
    }
    /// <summary>
    /// Fields are written in ascending number order, 1, 2, 3, 7, 8, 9, with extensions last; empty
    /// lists and an absent delay are left out entirely.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.Settings.FakeWallpost>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      output.WriteInt32(2, ownerId_);
      output.WriteEnum(3, (int) type_, type_);
      if (likes_ != null && likes_.Count > 0) {
        output.WriteMessageArray(7, likes_);
      }
      if (comments_ != null && comments_.Count > 0) {
        output.WriteMessageArray(8, comments_);
      }
      if (hasDelay) {
        output.WriteInt32(9, delay_);
      }
      // 536870912 is 2^29, one above the largest legal protobuf field number (2^29 − 1), so no
      // extension number reaches the bound and every extension is written here, after field 9.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must mirror WriteTo field for field: the three scalars always count, an empty list adds
    /// nothing in its loop just as WriteTo skips it, and the delay counts only with hasDelay.
    /// Example: id 5, ownerId 7, type 2 and nothing else cost 2 bytes each (one-byte tag plus
    /// one-byte varint), 6 in all before extensions; a negative id costs 11 bytes, since int32
    /// varints sign-extend to ten bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, ownerId_);
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Type);
      if (likes_ != null) {
        foreach (FakeWallpost.Types.WallpostLike element in likes_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      if (comments_ != null) {
        foreach (FakeWallpost.Types.WallpostComment element in comments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
      }
      if (hasDelay) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, delay_);
      }
      // ExtensionsSerializedSize accounts for the bytes the extension writer adds at the end of
      // WriteTo.
      size += ExtensionsSerializedSize;
      return size;
    }
    /// <summary>
    /// A constant keeps equal messages hashing alike without reading any field.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Fields are compared in declaration order and the first difference returns false. For each
    /// list, the element walk is skipped when both sides hold the same collection instance;
    /// otherwise counts must match and then each pair of elements is compared with its own Equals,
    /// in order.
    /// </summary>
    public override bool Equals(object obj) { 
      FakeWallpost other = obj as FakeWallpost;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (ownerId_ != other.ownerId_) return false;
      if (type_ != other.type_) return false;
      if (likes_ != other.likes_) {
        if(likes_.Count != other.likes_.Count) return false;
        for(int ix=0; ix < likes_.Count; ix++) 
          if(!likes_[ix].Equals(other.likes_[ix])) return false;
      }
      if (comments_ != other.comments_) {
        if(comments_.Count != other.comments_.Count) return false;
        for(int ix=0; ix < comments_.Count; ix++) 
          if(!comments_[ix].Equals(other.comments_[ix])) return false;
      }
      // Presence must match, and delay_ is compared only when both sides have a delay, so two
      // messages without one are equal whatever delay_ holds.
      if (hasDelay != other.hasDelay || (hasDelay && !delay_.Equals(other.delay_))) return false;
      // The base comparison runs only once every declared field has matched.
      if (!base.Equals(other)) return false;
      return true;
    }
    
    /// <summary>
    /// The scalar fields pass true as their presence flag while delay passes hasDelay, so delay is
    /// printed according to whether it was set; the lists use the collection overload, and
    /// base.PrintTo runs last.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("ownerId", true, ownerId_, writer);
      PrintField("type", true, type_, writer);
      PrintField("likes", likes_, writer);
      PrintField("comments", comments_, writer);
      PrintField("delay", hasDelay, delay_, writer);
      base.PrintTo(writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// The members start at 1, so the C# default value 0 names no member; FakeWallpost's type_
      /// field starts from SIMPLE_TEXT_WALLPOST instead.
      /// </summary>
      public enum WallpostType {
        SIMPLE_TEXT_WALLPOST = 1,
        CHANGE_PHOTO_WALLPOST = 2,
        CHANGE_STATUS_WALLPOST = 3,
      }
      
      /// <summary>
      /// Like entry with two int32 fields, show duration as field 1 and character id as field 2;
      /// both are always written, so even zeros take two bytes each.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WallpostLike : pb::GeneratedMessageLite<WallpostLike> {
        private static readonly WallpostLike defaultInstance = new WallpostLike(0, 0);
        private readonly int showDuration_;
        private readonly int characterId_;
        private WallpostLike() {
        }
        
        public WallpostLike(int _showDuration, int _characterId) {
          showDuration_ = _showDuration;
          characterId_ = _characterId;
        }
        
        /// <summary>
        /// Tag 8 is varint field 1 and tag 16 is varint field 2; zero, end-group and unknown tags
        /// are handled as in FakeWallpost's stream constructor.
        /// </summary>
        public WallpostLike(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out showDuration_);
                break;
              }
              case 16: {
                input.ReadInt32(out characterId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        static WallpostLike() {
          object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
          return new WallpostLike(input, extensionRegistry);
        }
        
        public static WallpostLike DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override WallpostLike DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ShowDuration {
          get { return showDuration_; }
        }
        
        public int CharacterId {
          get { return characterId_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, showDuration_);
          output.WriteInt32(2, characterId_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

      private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, showDuration_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, characterId_);
          return size;
      }
      public override int GetHashCode() {
          return 0;
      }
        
      /// <summary>
      /// Two likes are equal only when both the show duration and the character id match.
      /// </summary>
      public override bool Equals(object obj) { 
          WallpostLike other = obj as WallpostLike;
          if (other == null) return false;
          if (showDuration_ != other.showDuration_) return false;
          if (characterId_ != other.characterId_) return false;
          return true;
      }
        
      public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("showDuration", true, showDuration_, writer);
          PrintField("characterId", true, characterId_, writer);
      }
    }
      
      /// <summary>
      /// Comment entry carrying the two int fields of WallpostLike plus a message string as field
      /// 3, which the stream constructor reads at tag 26 (3 × 8 + 2).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WallpostComment : pb::GeneratedMessageLite<WallpostComment> {
        private static readonly WallpostComment defaultInstance = new WallpostComment(0, 0, null);
        private readonly int showDuration_;
        private readonly int characterId_;
        private readonly string message_;
        private WallpostComment() {
        }
        
        public WallpostComment(int _showDuration, int _characterId, string _message) {
          showDuration_ = _showDuration;
          characterId_ = _characterId;
          message_ = _message;
        }
        
        public WallpostComment(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out showDuration_);
                break;
              }
              case 16: {
                input.ReadInt32(out characterId_);
                break;
              }
              case 26: {
                input.ReadString(out message_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        static WallpostComment() {
          object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { 
          return new WallpostComment(input, extensionRegistry);
        }
        
        public static WallpostComment DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override WallpostComment DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int ShowDuration {
          get { return showDuration_; }
        }
        
        public int CharacterId {
          get { return characterId_; }
        }
        
        public string Message {
          get { return message_; }
        }
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, showDuration_);
          output.WriteInt32(2, characterId_);
          output.WriteString(3, message_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

      /// <summary>
      /// All three fields always count, so a comment with an empty message still adds two bytes for
      /// field 3: one for the tag and one for the zero length.
      /// </summary>
      private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, showDuration_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, characterId_);
          size += pb::CodedOutputStream.ComputeStringSize(3, message_);
          return size;
      }
      public override int GetHashCode() {
          return 0;
      }
        
      /// <summary>
      /// Messages compare by content, so null equals null but differs from an empty string.
      /// </summary>
      public override bool Equals(object obj) { 
          WallpostComment other = obj as WallpostComment;
          if (other == null) return false;
          if (showDuration_ != other.showDuration_) return false;
          if (characterId_ != other.characterId_) return false;
          if (message_ != other.message_) return false;
          return true;
      }
        
      public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("showDuration", true, showDuration_, writer);
          PrintField("characterId", true, characterId_, writer);
          PrintField("message", true, message_, writer);
      }
    }
      
    }
    #endregion
    
  }
}
