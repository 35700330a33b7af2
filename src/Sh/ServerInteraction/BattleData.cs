/*
 * Defines immutable protocol buffer lite messages for player extended info, characters paired with
 * clan data, and living-room entries made of timed pairs. Values are fixed at construction:
 * through constructor arguments, through a Builder for CharacterWithClanInfo, or by the stream
 * constructor, which reads tags until the input ends and dispatches on each tag. WriteTo emits
 * fields in field-number order, and SerializedSize recomputes the byte count on every call through
 * CalcSerializedSize. Optional scalars keep a separate has-flag, message fields count as absent
 * when null, and repeated fields are never null once constructed. Each static constructor builds
 * one shared default instance that serves as the parsing prototype for nested reads.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
#region Designer generated code

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Diagnostics;
namespace Sh.ServerInteraction {
  #region Messages
  /// <summary>
  /// Message with an int32 creation time in field 1, which is always serialized, and an optional
  /// bool in field 2 whose presence is kept apart from its value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerExtendedInfo : pb::GeneratedMessageLite<PlayerExtendedInfo> {
    /// <summary>
    /// Shared instance built once by the static constructor and returned by both DefaultInstance
    /// and DefaultInstanceForType.
    /// </summary>
    private static readonly PlayerExtendedInfo defaultInstance;

    private PlayerExtendedInfo() { }

    /// <summary>
    /// A null flag leaves HasIsPvpParticipant false. Any non-null value, false included, marks the
    /// field present, so WriteTo emits it and Equals compares it.
    /// </summary>
    public PlayerExtendedInfo(
          int _createTime,
          bool? _isPvpParticipant) {
      createTime_ = _createTime;
      if (_isPvpParticipant != null) {
        isPvpParticipant_ = _isPvpParticipant.Value;
        hasIsPvpParticipant = true;
      }
    }

    /// <summary>
    /// Reads tag after tag until ReadTag reports the end of input, storing each known field and
    /// handing every other tag to the unknown-field handler.
    /// </summary>
    public PlayerExtendedInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // A zero tag cannot name any field, so the input is rejected with an exception instead of
      // being skipped.
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      // An end-group tag ends this message early and returns with whatever fields have been read
      // so far.
      if(pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
      }

        switch (tag) {
          default: {
            // Unrecognised tags go to ParseUnknownField, so a field this class does not know about
            // does not stop the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type, (1 << 3) | 0. If the tag appears twice, the
          // second read overwrites the first, so the last value wins.
          case 8: {
            input.ReadInt32(out createTime_);
            break;
          }
          case 16: {
            // Tag 16 is field 2 as a varint. The has-flag takes ReadBool's return value instead of
            // being set to true directly.
            hasIsPvpParticipant = input.ReadBool(out isPvpParticipant_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #region Static

    static PlayerExtendedInfo() {
      // The flag is passed as null, so the default instance reports HasIsPvpParticipant as false.
      // It serializes to 2 bytes: tag 8 and 0.
      defaultInstance = new PlayerExtendedInfo(0, null);
      // Reading Location.Descriptor forces that type's static initialisation to run before this
      // type is used. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PlayerExtendedInfo(input, extensionRegistry);
    }

    public static PlayerExtendedInfo DefaultInstance {
        get { return defaultInstance; }
     }

    public override PlayerExtendedInfo DefaultInstanceForType {
        get { return DefaultInstance; }
     }

    #region Fields
    private readonly int createTime_;
    public int CreateTime {
      get { return createTime_; }
    }

    private readonly bool hasIsPvpParticipant;
    private readonly bool isPvpParticipant_;
    public bool HasIsPvpParticipant {
       get { return hasIsPvpParticipant; }
    }
    public bool IsPvpParticipant {
       get { return isPvpParticipant_; }
    }
    #endregion

    /// <summary>
    /// Field 1 is written even when it is 0, whereas field 2 is written only when its has-flag is
    /// set. This keeps the output in step with CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, createTime_);
      if (hasIsPvpParticipant) {
        output.WriteBool(2, IsPvpParticipant);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Worked example: createTime 300 needs 1 tag byte plus 2 varint bytes (0xAC 0x02), and a
    /// present flag adds 1 tag byte plus 1 value byte, so the total is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, createTime_);
      if (hasIsPvpParticipant) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, IsPvpParticipant);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// The flag values are compared only when both sides have the flag. Two instances that both
    /// lack it are equal whatever their stored bool is.
    /// </summary>
    public override bool Equals(object obj) {
      PlayerExtendedInfo other = obj as PlayerExtendedInfo;
      if (other == null)
        return false;
      if (createTime_ != other.createTime_) return false;
      if (hasIsPvpParticipant != other.hasIsPvpParticipant || hasIsPvpParticipant && !isPvpParticipant_.Equals(other.isPvpParticipant_)) return false;
      return true;
    }
    /// <summary>
    /// Passing true forces createTime into the text output even at 0. isPvpParticipant appears only
    /// when it is present.
    /// </summary>
    public override void PrintTo(StringBuilder writer) {
      pb::GeneratedMessageLite<PlayerExtendedInfo>.PrintField("createTime", true, createTime_, writer);
      pb::GeneratedMessageLite<PlayerExtendedInfo>.PrintField("isPvpParticipant", hasIsPvpParticipant, isPvpParticipant_, writer);
    }
  }

  /// <summary>
  /// Message with two optional nested messages: a Character in field 1 and a ClanInfo in field 2. A
  /// null reference means the field is absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CharacterWithClanInfo : pb::GeneratedMessageLite<CharacterWithClanInfo> {
    private static readonly CharacterWithClanInfo defaultInstance;

    private CharacterWithClanInfo() { }

    /// <summary>
    /// Either argument may be null. A null field is left out of serialisation, sizing and printing
    /// checks.
    /// </summary>
    public CharacterWithClanInfo(
          Character _character,
          ClanInfo _clanInfo) {
      character_ = _character;
      clanInfo_ = _clanInfo;
    }

    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with length-delimited wire type. ReadMessage parses the
    /// embedded bytes using the given default instance as the prototype.
    /// </summary>
    public CharacterWithClanInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      if(pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
      }

        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            character_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            clanInfo_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    #region Static

    /// <summary>
    /// With both fields null, the default instance serializes to zero bytes.
    /// </summary>
    static CharacterWithClanInfo() {
      defaultInstance = new CharacterWithClanInfo(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CharacterWithClanInfo(input, extensionRegistry);
    }

    public static CharacterWithClanInfo DefaultInstance {
        get { return defaultInstance; }
     }

    public override CharacterWithClanInfo DefaultInstanceForType {
        get { return DefaultInstance; }
     }

    #region Fields
    private readonly Character character_;
    public Character Character {
      get { return character_; }
    }

    private readonly ClanInfo clanInfo_;
    /// <summary>
    /// Presence is derived from the reference alone. No HasCharacter property exists, so callers
    /// test Character against null themselves.
    /// </summary>
    public bool HasClanInfo {
       get { return clanInfo_ != null; }
    }
    public ClanInfo ClanInfo {
      get { return clanInfo_; }
    }
    #endregion

    /// <summary>
    /// Null fields are skipped entirely, with no tag and no length prefix, matching the checks in
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (character_ != null) {
        output.WriteMessage(1, character_);
      }
      if (clanInfo_ != null) {
        output.WriteMessage(2, clanInfo_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each present field costs a tag byte, a varint length and the nested body. For example, a
    /// 20-byte character body gives 1+1+20=22, a 130-byte clan body gives 1+2+130=133, and together
    /// they total 155.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (character_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, character_);
      }
      if (clanInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, clanInfo_);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// A null field equals only a null field. Otherwise the comparison is delegated to the nested
    /// message's own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CharacterWithClanInfo other = obj as CharacterWithClanInfo;
      if (other == null)
        return false;
      if (character_ == null) {
        if (other.character_ != null) return false;
      }
      else if (!character_.Equals(other.character_)) return false;
      if (clanInfo_ == null) {
        if (other.clanInfo_ != null) return false;
      }
      else if (!clanInfo_.Equals(other.clanInfo_)) return false;
      return true;
    }
    public override void PrintTo(StringBuilder writer) {
      // The character field is printed with a presence of true even when it is null, while
      // clanInfo is printed only when it is set.
      pb::GeneratedMessageLite<CharacterWithClanInfo>.PrintField("character", true, character_, writer);
      pb::GeneratedMessageLite<CharacterWithClanInfo>.PrintField("clanInfo", clanInfo_ != null, clanInfo_, writer);
    }

    /// <summary>
    /// Returns a new, empty builder on each call. The new modifier hides the base class member of
    /// the same name.
    /// </summary>
    public static new Builder CreateBuilder() {
      return new Builder();
    }

    /// <summary>
    /// Collects values until Build is called. Both fields start as null, each setter returns the
    /// builder for chaining, and passing null clears a field.
    /// </summary>
    public new sealed class Builder {
      private global::Sh.ServerInteraction.Character character_;
      private global::Sh.ServerInteraction.ClanInfo clanInfo_;

      public Builder SetCharacter(global::Sh.ServerInteraction.Character value) {
        character_ = value;
        return this;
      }

      public Builder SetClanInfo(global::Sh.ServerInteraction.ClanInfo value) {
        clanInfo_ = value;
        return this;
      }

      /// <summary>
      /// Every call creates a new message from the builder's current values, so one builder can
      /// produce several messages with later setter changes applied.
      /// </summary>
      public CharacterWithClanInfo Build() {
        return new CharacterWithClanInfo(character_, clanInfo_);
      }
    }
  }

  /// <summary>
  /// Message with two repeated message fields: CharacterWithClan entries in field 1 and ClanInfo
  /// entries in field 2. Both collections are non-null after either constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CharactersWithClansInfo : pb::GeneratedMessageLite<CharactersWithClansInfo> {
    private static readonly CharactersWithClansInfo defaultInstance;

    public CharactersWithClansInfo(
          IList<CharactersWithClansInfo.Types.CharacterWithClan> _characters,
          IList<ClanInfo> _clanInfo) {
      // A null list becomes the shared empty read-only collection from the cache. A non-null list
      // is wrapped in a ReadOnlyCollection, which does not copy it, so later changes to the
      // caller's list show through.
      characters_ = _characters == null ? pb::ReadOnlyCollectionsCache.Get<CharactersWithClansInfo.Types.CharacterWithClan>() : new ReadOnlyCollection<CharactersWithClansInfo.Types.CharacterWithClan>(_characters);
      clanInfo_ = _clanInfo == null ? pb::ReadOnlyCollectionsCache.Get<ClanInfo>() : new ReadOnlyCollection<ClanInfo>(_clanInfo);
    }

    public CharactersWithClansInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      if(pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
      }

        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // The field is set to the collection that ReadMessageArray returns for tag 10 (field
            // 1, length-delimited).
            characters_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.CharactersWithClansInfo.Types.CharacterWithClan.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            clanInfo_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A field whose tag never appeared is still null after the loop. It is given the cached
      // empty collection so that Count-based members never meet null.
      if (characters_ == null)  {
        characters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CharactersWithClansInfo.Types.CharacterWithClan>();
      }
      if (clanInfo_ == null)  {
        clanInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanInfo>();
      }
      input.CheckLastTagZero();
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message pairing an optional Character in field 1 with an optional int32 clan id in
      /// field 2.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CharacterWithClan : pb::GeneratedMessageLite<CharacterWithClan> {
        private static readonly CharacterWithClan defaultInstance;

        private CharacterWithClan() { }

        /// <summary>
        /// A null clan id leaves the field absent. A clan id of 0 is present and is written.
        /// </summary>
        public CharacterWithClan(
              Character _character,
              int? _clanId) {
          character_ = _character;
          if (_clanId != null) {
            clanId_ = _clanId.Value;
            hasClanId = true;
          }
        }

        public CharacterWithClan(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          if(tag == 0) {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          if(pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
          }

            switch (tag) {
              default: {
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 10: {
                character_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                // Tag 16 is field 2 as a varint. The has-flag takes ReadInt32's return value.
                hasClanId = input.ReadInt32(out clanId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        #region Static

        static CharacterWithClan() {
          // Passing null leaves the default instance without a clan id.
          defaultInstance = new CharacterWithClan(null, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        #endregion
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CharacterWithClan(input, extensionRegistry);
        }

        public static CharacterWithClan DefaultInstance {
            get { return defaultInstance; }
         }

        public override CharacterWithClan DefaultInstanceForType {
            get { return DefaultInstance; }
         }

        #region Fields
        private readonly Character character_;
        public Character Character {
          get { return character_; }
        }

        private readonly bool hasClanId;
        private readonly int clanId_;
        public bool HasClanId {
           get { return hasClanId; }
        }
        public int ClanId {
           get { return clanId_; }
        }
        #endregion

        /// <summary>
        /// A null character is skipped. The clan id is written only when its has-flag is set, as in
        /// CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          if (character_ != null) {
            output.WriteMessage(1, character_);
          }
          if (hasClanId) {
            output.WriteInt32(2, ClanId);
          }
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Worked example: clan id 5 adds 1+1=2 bytes. Clan id -1 adds 1+10=11 bytes, because a
        /// negative int32 is sign-extended to a 10-byte varint.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (character_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, character_);
          }
          if (hasClanId) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, ClanId);
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          CharacterWithClan other = obj as CharacterWithClan;
          if (other == null)
            return false;
          if (character_ == null) {
            if (other.character_ != null) return false;
          }
          else if (!character_.Equals(other.character_)) return false;
          // Both sides must agree on presence, and the ids are compared only when both have one.
          if (hasClanId != other.hasClanId || hasClanId && !clanId_.Equals(other.clanId_)) return false;
          return true;
        }
        public override void PrintTo(StringBuilder writer) {
          pb::GeneratedMessageLite<CharacterWithClan>.PrintField("character", true, character_, writer);
          pb::GeneratedMessageLite<CharacterWithClan>.PrintField("clanId", hasClanId, clanId_, writer);
        }
      }

    }
    #endregion
    #region Static

    static CharactersWithClansInfo() {
      defaultInstance = new CharactersWithClansInfo(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CharactersWithClansInfo(input, extensionRegistry);
    }

    public static CharactersWithClansInfo DefaultInstance {
        get { return defaultInstance; }
     }

    public override CharactersWithClansInfo DefaultInstanceForType {
        get { return DefaultInstance; }
     }

    #region Fields
    /// <summary>
    /// characters_ is never null after construction, so despite the name this tests only for an
    /// empty list.
    /// </summary>
    public bool CharactersNullOrEmpty {
       get { return characters_.Count == 0; } 
    }
    private readonly ReadOnlyCollection<CharactersWithClansInfo.Types.CharacterWithClan> characters_;
    public ReadOnlyCollection<CharactersWithClansInfo.Types.CharacterWithClan> CharactersList {
      get { return characters_; }
    }

    public bool ClanInfoNullOrEmpty {
       get { return clanInfo_.Count == 0; } 
    }
    private readonly ReadOnlyCollection<ClanInfo> clanInfo_;
    public ReadOnlyCollection<ClanInfo> ClanInfoList {
      get { return clanInfo_; }
    }
    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Empty lists write nothing. This matches CalcSerializedSize, whose loop adds 0 for an empty
      // list.
      if (characters_ != null && characters_.Count > 0) {
        output.WriteMessageArray(1, characters_);
      }
      if (clanInfo_ != null && clanInfo_.Count > 0) {
        output.WriteMessageArray(2, clanInfo_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each element is sized separately with its own tag and length. For example, two entries with
    /// 5-byte bodies give (1+1+5)*2=14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        if (characters_ != null) {
          foreach(CharactersWithClansInfo.Types.CharacterWithClan element in characters_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
      }
      {
        if (clanInfo_ != null) {
          foreach(ClanInfo element in clanInfo_) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Identical collection references, such as two instances sharing the cached empty list, skip
    /// the loop. Otherwise the counts must match and the elements must be equal at every index, so
    /// the same items in a different order are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      CharactersWithClansInfo other = obj as CharactersWithClansInfo;
      if (other == null)
        return false;
      if(characters_ != other.characters_) {
        if(characters_.Count != other.characters_.Count) return false;
        for(int ix=0; ix < characters_.Count; ix++)
          if(!characters_[ix].Equals(other.characters_[ix])) return false;
      }
      if(clanInfo_ != other.clanInfo_) {
        if(clanInfo_.Count != other.clanInfo_.Count) return false;
        for(int ix=0; ix < clanInfo_.Count; ix++)
          if(!clanInfo_[ix].Equals(other.clanInfo_[ix])) return false;
      }
      return true;
    }
    public override void PrintTo(StringBuilder writer) {
      pb::GeneratedMessageLite<CharactersWithClansInfo>.PrintField("characters", characters_, writer);
      pb::GeneratedMessageLite<CharactersWithClansInfo>.PrintField("clanInfo", clanInfo_, writer);
    }
  }

  /// <summary>
  /// Message holding a repeated list of Pair entries in field 1. It also declares a static
  /// extension handle that attaches it to RoomEntry.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LivingRoomEntry : pb::GeneratedMessageLite<LivingRoomEntry> {
    private static readonly LivingRoomEntry defaultInstance;

    public LivingRoomEntry(
          IList<LivingRoomEntry.Types.Pair> _pairs) {
      // Null becomes the cached empty collection. A non-null list is wrapped, not copied.
      pairs_ = _pairs == null ? pb::ReadOnlyCollectionsCache.Get<LivingRoomEntry.Types.Pair>() : new ReadOnlyCollection<LivingRoomEntry.Types.Pair>(_pairs);
    }

    /// <summary>
    /// The field number 100 pairs with Ext, a mutable static field that is typed as a RoomEntry
    /// extension carrying a LivingRoomEntry. Nothing in this class assigns Ext.
    /// </summary>
    public const int ExtFieldNumber = 100;
    public static pb::GeneratedExtensionLite<RoomEntry, global::Sh.ServerInteraction.LivingRoomEntry> Ext;

    public LivingRoomEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      if(pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
      }

        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Tag 10 is field 1 as length-delimited. The field takes the collection returned by
            // ReadMessageArray.
            pairs_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If no tag 10 appeared, pairs_ is still null here and gets the cached empty collection,
      // which keeps PairsNullOrEmpty and Equals free of null checks.
      if (pairs_ == null)  {
        pairs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.LivingRoomEntry.Types.Pair>();
      }
      input.CheckLastTagZero();
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message of four int32 fields. None has a has-flag, so a missing field and a zero
      /// value cannot be told apart.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Pair : pb::GeneratedMessageLite<Pair> {
        private static readonly Pair defaultInstance;

        private Pair() { }

        /// <summary>
        /// All four values are required arguments, and every one of them is serialized, including
        /// zeros.
        /// </summary>
        public Pair(
              int _startTime,
              int _duration,
              int _maleId,
              int _femaleId) {
          startTime_ = _startTime;
          duration_ = _duration;
          maleId_ = _maleId;
          femaleId_ = _femaleId;
        }

        public Pair(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          if(tag == 0) {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          if(pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
          }

            switch (tag) {
              default: {
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // Tags 8, 16, 24 and 32 are fields 1 to 4 as varints. Any field absent from the
              // input keeps its default of 0.
              case 8: {
                input.ReadInt32(out startTime_);
                break;
              }
              case 16: {
                input.ReadInt32(out duration_);
                break;
              }
              case 24: {
                input.ReadInt32(out maleId_);
                break;
              }
              case 32: {
                input.ReadInt32(out femaleId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        #region Static

        /// <summary>
        /// The all-zero default instance serializes to 8 bytes, one tag byte and one zero byte for
        /// each of the four fields.
        /// </summary>
        static Pair() {
          defaultInstance = new Pair(0, 0, 0, 0);
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
        }
        #endregion
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Pair(input, extensionRegistry);
        }

        public static Pair DefaultInstance {
            get { return defaultInstance; }
         }

        public override Pair DefaultInstanceForType {
            get { return DefaultInstance; }
         }

        #region Fields
        private readonly int startTime_;
        public int StartTime {
          get { return startTime_; }
        }

        private readonly int duration_;
        public int Duration {
          get { return duration_; }
        }

        private readonly int maleId_;
        public int MaleId {
          get { return maleId_; }
        }

        private readonly int femaleId_;
        public int FemaleId {
          get { return femaleId_; }
        }
        #endregion

        /// <summary>
        /// All four fields are written unconditionally, in field-number order.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, startTime_);
          output.WriteInt32(2, duration_);
          output.WriteInt32(3, maleId_);
          output.WriteInt32(4, femaleId_);
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        /// <summary>
        /// Worked example: startTime 1000 takes 1+2=3 bytes, duration 60 takes 2, and ids 7 and 9
        /// take 2 each, for a total of 9.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, startTime_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, maleId_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, femaleId_);
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        /// <summary>
        /// Two pairs are equal only when all four integers match.
        /// </summary>
        public override bool Equals(object obj) {
          Pair other = obj as Pair;
          if (other == null)
            return false;
          if (startTime_ != other.startTime_) return false;
          if (duration_ != other.duration_) return false;
          if (maleId_ != other.maleId_) return false;
          if (femaleId_ != other.femaleId_) return false;
          return true;
        }
        public override void PrintTo(StringBuilder writer) {
          pb::GeneratedMessageLite<Pair>.PrintField("startTime", true, startTime_, writer);
          pb::GeneratedMessageLite<Pair>.PrintField("duration", true, duration_, writer);
          pb::GeneratedMessageLite<Pair>.PrintField("maleId", true, maleId_, writer);
          pb::GeneratedMessageLite<Pair>.PrintField("femaleId", true, femaleId_, writer);
        }
      }

    }
    #endregion
    #region Static

    static LivingRoomEntry() {
      defaultInstance = new LivingRoomEntry(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.Location.Descriptor, null);
    }
    #endregion
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new LivingRoomEntry(input, extensionRegistry);
    }

    public static LivingRoomEntry DefaultInstance {
        get { return defaultInstance; }
     }

    public override LivingRoomEntry DefaultInstanceForType {
        get { return DefaultInstance; }
     }

    #region Fields
    /// <summary>
    /// pairs_ is never null after construction, so this tests only for an empty list.
    /// </summary>
    public bool PairsNullOrEmpty {
       get { return pairs_.Count == 0; } 
    }
    private readonly ReadOnlyCollection<LivingRoomEntry.Types.Pair> pairs_;
    public ReadOnlyCollection<LivingRoomEntry.Types.Pair> PairsList {
      get { return pairs_; }
    }
    #endregion

    /// <summary>
    /// An empty list writes no bytes, in step with CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (pairs_ != null && pairs_.Count > 0) {
        output.WriteMessageArray(1, pairs_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      {
        if (pairs_ != null) {
          foreach(LivingRoomEntry.Types.Pair element in pairs_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      LivingRoomEntry other = obj as LivingRoomEntry;
      if (other == null)
        return false;
      // Identical references skip the loop. Otherwise the pairs must have the same count and be
      // equal at each index, in order.
      if(pairs_ != other.pairs_) {
        if(pairs_.Count != other.pairs_.Count) return false;
        for(int ix=0; ix < pairs_.Count; ix++)
          if(!pairs_[ix].Equals(other.pairs_[ix])) return false;
      }
      return true;
    }
    public override void PrintTo(StringBuilder writer) {
      pb::GeneratedMessageLite<LivingRoomEntry>.PrintField("pairs", pairs_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
