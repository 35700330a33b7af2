/*
 * Holds an immutable protocol-buffers message and its three nested message types. Each type can be
 * built from values, parsed from an ICodedInputStream, written back out, sized, compared and
 * printed. The parsing constructors loop over wire tags and fill readonly fields, and they record
 * has-flags for optional scalars so that WriteTo, CalcSerializedSize, Equals and PrintTo can tell
 * a missing field from a sent default. Progress, PortalLevelEntry and PortalSpell instances travel
 * inside the outer message's fields 2, 7 and 8. The outer type is declared as an extension of
 * BaseResponse under field number 236.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalResponse : pb::GeneratedMessageLite<PortalResponse> {
    /// <summary>
    /// Leaves every list as a cached empty collection, every has-flag false, scalars at their
    /// defaults and soulModifier_ at 1 from its field initializer.
    /// </summary>
    private PortalResponse() {
      topPlayers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CharacterWithClanInfo>();
      levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry>();
      spells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell>();
      availableShopGroups_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    /// <summary>
    /// A null nullable argument leaves its has-flag false and its field at the default;
    /// SoulModifier then stays 1 through its initializer. Null lists become cached empty
    /// collections. A non-null list is wrapped in a ReadOnlyCollection, which is a view over the
    /// caller's list and not a copy, so later changes to that list show through this message.
    /// _progress and _shopEntry may be null, and the writers test those references.
    /// </summary>
    public PortalResponse(int _openTime, global::Sh.ServerInteraction.PortalResponse.Types.Progress _progress, int? _stopBattlesTime, int? _rating, float? _soulModifier, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.CharacterWithClanInfo> _topPlayers, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry> _levels, global::System.Collections.Generic.IList<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell> _spells, global::System.Collections.Generic.IList<int> _availableShopGroups, int? _throneGrade, global::Sh.ServerInteraction.PortalShopEntry _shopEntry) {
      this.openTime_ = _openTime;
      this.progress_ = _progress;
      if (_stopBattlesTime != null) {
        this.stopBattlesTime_ = _stopBattlesTime.Value;
        this.hasStopBattlesTime = true;
      }
      if (_rating != null) {
        this.rating_ = _rating.Value;
        this.hasRating = true;
      }
      if (_soulModifier != null) {
        this.soulModifier_ = _soulModifier.Value;
        this.hasSoulModifier = true;
      }
      this.topPlayers_ = _topPlayers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CharacterWithClanInfo>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.CharacterWithClanInfo>(_topPlayers);
      this.levels_ = _levels == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry>(_levels);
      this.spells_ = _spells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell>(_spells);
      this.availableShopGroups_ = _availableShopGroups == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_availableShopGroups);
      if (_throneGrade != null) {
        this.throneGrade_ = _throneGrade.Value;
        this.hasThroneGrade = true;
      }
      if (_shopEntry != null) {
        this.shopEntry_ = _shopEntry;
      }
    }

    /// <summary>
    /// Non-null 0 is passed for stopBattlesTime, rating and throneGrade, and 1 for soulModifier, so
    /// all four has-flags are true on this instance and WriteTo emits fields 3, 4, 5 and 10.
    /// Progress and shopEntry are null and every list is empty.
    /// </summary>
    private static readonly global::Sh.ServerInteraction.PortalResponse defaultInstance = new PortalResponse(0, null, 0, 0, 1F, null, null, null, null, 0, null);

    /// <summary>
    /// Reads fields until ReadTag reports no more tags. Each case label is a full wire tag,
    /// computed as field number times 8 plus wire type: 8 is field 1 as a varint and 18 is field 2
    /// length-delimited. A tag of 0 throws, and tags not listed go to ParseUnknownField. When a
    /// scalar field repeats, each read overwrites the last one, so the final value wins.
    /// </summary>
    public PortalResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message and returns at once, before any code after the
            // loop runs.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // openTime_ has no has-flag. A missing field 1 therefore leaves 0, and WriteTo later
            // emits that 0 explicitly.
            input.ReadInt32(out openTime_);
            break;
          }
          case 18: {
            // Uses Progress.DefaultInstance as the prototype. A second occurrence of field 2
            // replaces the earlier object instead of merging into it.
            progress_ = input.ReadMessage<global::Sh.ServerInteraction.PortalResponse.Types.Progress>(global::Sh.ServerInteraction.PortalResponse.Types.Progress.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // The has-flag takes the return value of the read call, so it is set only when that
            // call reports a value was read.
            hasStopBattlesTime = input.ReadInt32(out stopBattlesTime_);
            break;
          }
          case 32: {
            hasRating = input.ReadInt32(out rating_);
            break;
          }
          // Tag 45 is field 5 with wire type 5, the fixed 32-bit encoding floats use (5 * 8 + 5 =
          // 45). If the field never appears, soulModifier_ keeps its initializer value 1 and
          // hasSoulModifier stays false.
          case 45: {
            hasSoulModifier = input.ReadFloat(out soulModifier_);
            break;
          }
          case 50: {
            // Tags 50, 58 and 66 are fields 6, 7 and 8 as length-delimited messages.
            // ReadMessageArray receives the tag, and its result replaces the whole list field.
            topPlayers_ = input.ReadMessageArray<global::Sh.ServerInteraction.CharacterWithClanInfo>(tag, global::Sh.ServerInteraction.CharacterWithClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            levels_ = input.ReadMessageArray<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry>(tag, global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 66: {
            spells_ = input.ReadMessageArray<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell>(tag, global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 9 is accepted under tag 72 (one varint per element, 9 * 8 + 0) and tag 74 (one
          // length-delimited packed block, 9 * 8 + 2), so either encoding of the int list parses.
          case 74:
          case 72: {
            availableShopGroups_ = input.ReadInt32Array(tag);
            break;
          }
          case 80: {
            // Tag 80 is field 10 as a varint, and its has-flag comes from the read result.
            hasThroneGrade = input.ReadInt32(out throneGrade_);
            break;
          }
          case 90: {
            // Tag 90 is field 11 length-delimited, parsed with PortalShopEntry.DefaultInstance as
            // the prototype.
            shopEntry_ = input.ReadMessage<global::Sh.ServerInteraction.PortalShopEntry>(global::Sh.ServerInteraction.PortalShopEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Lists never seen in the stream are swapped for cached empty collections. The NullOrEmpty
      // accessors and Equals read Count with no null check and rely on this.
      if (topPlayers_ == null) {
        topPlayers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.CharacterWithClanInfo>();
      }
      if (levels_ == null) {
        levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry>();
      }
      if (spells_ == null) {
        spells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell>();
      }
      if (availableShopGroups_ == null) {
        availableShopGroups_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading LocationResponses.Descriptor forces that type's static initialization to run before
    /// this type is used. The comparison's result is discarded.
    /// </summary>
    static PortalResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }

    /// <summary>
    /// Lets library code parse a new PortalResponse through an existing instance by forwarding to
    /// the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PortalResponse(input, extensionRegistry);
    }
    /// <summary>
    /// Returns the shared instance described on defaultInstance. Its readonly fields cannot change
    /// after construction.
    /// </summary>
    public static PortalResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override PortalResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Field number under which this message is declared as an extension of BaseResponse. Cmd is
    /// the matching extension object, typed from BaseResponse to PortalResponse.
    /// </summary>
    public const int CmdFieldNumber = 236;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse,global::Sh.ServerInteraction.PortalResponse> Cmd;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Per-level record carried in field 7. level and completedCount have no has-flags,
      /// isAvailable and isCompleted are optional bools with has-flags, and mobIds is a repeated
      /// int list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PortalLevelEntry : pb::GeneratedMessageLite<PortalLevelEntry> {
        private PortalLevelEntry() {
          mobIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
        }

        /// <summary>
        /// Null bools leave their has-flags false, and a null mob list becomes the cached empty
        /// collection.
        /// </summary>
        public PortalLevelEntry(int _level, int _completedCount, bool? _isAvailable, bool? _isCompleted, global::System.Collections.Generic.IList<int> _mobIds) {
          this.level_ = _level;
          this.completedCount_ = _completedCount;
          if (_isAvailable != null) {
            this.isAvailable_ = _isAvailable.Value;
            this.hasIsAvailable = true;
          }
          if (_isCompleted != null) {
            this.isCompleted_ = _isCompleted.Value;
            this.hasIsCompleted = true;
          }
          this.mobIds_ = _mobIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_mobIds);
        }

        /// <summary>
        /// Passing false instead of null sets both has-flags on this default instance, so writing
        /// it emits fields 3 and 4 with the value false.
        /// </summary>
        private static readonly global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry defaultInstance = new PortalLevelEntry(0, 0, false, false, null);

        public PortalLevelEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out level_);
                break;
              }
              case 16: {
                input.ReadInt32(out completedCount_);
                break;
              }
              case 24: {
                // The read result sets the has-flag, so a field that was present with the value
                // false stays distinct from an absent field.
                hasIsAvailable = input.ReadBool(out isAvailable_);
                break;
              }
              case 32: {
                hasIsCompleted = input.ReadBool(out isCompleted_);
                break;
              }
              // Mob ids (field 5) are accepted as tag 40, one varint per element, or tag 42, a
              // packed length-delimited block.
              case 42:
              case 40: {
                mobIds_ = input.ReadInt32Array(tag);
                break;
              }
            }
          }

          if (mobIds_ == null) {
            mobIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
          }
          input.CheckLastTagZero();
        }

        static PortalLevelEntry() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PortalLevelEntry(input, extensionRegistry);
        }
        public static PortalLevelEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override PortalLevelEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly int level_;
        private readonly int completedCount_;
        private readonly bool hasIsAvailable;
        private readonly bool isAvailable_;
        private readonly bool hasIsCompleted;
        private readonly bool isCompleted_;
        private readonly pbc::ReadOnlyCollection<int> mobIds_;
        public int Level {
          get { return level_; }
        }

        public int CompletedCount {
          get { return completedCount_; }
        }

        public bool HasIsAvailable {
          get { return hasIsAvailable; }
        }
        public bool IsAvailable {
          get { return isAvailable_; }
        }

        public bool HasIsCompleted {
          get { return hasIsCompleted; }
        }
        public bool IsCompleted {
          get { return isCompleted_; }
        }

        /// <summary>
        /// Reads Count directly, so mobIds_ must not be null here.
        /// </summary>
        public bool MobIdsNullOrEmpty {
          get { return this.mobIds_.Count == 0; }
        }
        public pbc::ReadOnlyCollection<int> MobIdsList {
          get { return mobIds_; }
        }

        /// <summary>
        /// Writes fields in ascending number order. Fields 1 and 2 are written even when zero, the
        /// optional bools only when their has-flag is set, and field 5 only when the list is
        /// non-empty.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, level_);
          output.WriteInt32(2, completedCount_);
          if (hasIsAvailable) {
            output.WriteBool(3, isAvailable_);
          }
          if (hasIsCompleted) {
            output.WriteBool(4, isCompleted_);
          }
          if (mobIds_ != null && mobIds_.Count > 0) {
            output.WriteInt32Array(5, mobIds_);
          }
        }
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        /// <summary>
        /// Sums the tagged size of each written field. For mob ids it adds each element's varint
        /// size and then one tag byte per element. For ids [7, 300] that is 1 + 2 data bytes plus 2
        /// tag bytes, 5 in all. A negative id takes ten data bytes because negative int32 values
        /// are sign-extended to 64-bit varints.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, completedCount_);
          if (hasIsAvailable) {
            size += pb::CodedOutputStream.ComputeBoolSize(3, isAvailable_);
          }
          if (hasIsCompleted) {
            size += pb::CodedOutputStream.ComputeBoolSize(4, isCompleted_);
          }
          {
            int dataSize = 0;
            foreach (int element in MobIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * mobIds_.Count;
          }
          return size;
        }
        /// <summary>
        /// Returns the same value for every instance, which always agrees with Equals but gives
        /// hashed collections no spread.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// An optional bool matches only when both sides have the same has-flag, and its value is
        /// compared only when the flag is set. Mob ids must match in count and in order.
        /// </summary>
        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry other = obj as global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry;
            if (other == null) return false;
            if (level_ != other.level_) return false;
            if (completedCount_ != other.completedCount_) return false;
            if (hasIsAvailable != other.hasIsAvailable || (hasIsAvailable && !isAvailable_.Equals(other.isAvailable_))) return false;
            if (hasIsCompleted != other.hasIsCompleted || (hasIsCompleted && !isCompleted_.Equals(other.isCompleted_))) return false;
            if(mobIds_.Count != other.mobIds_.Count) return false;
            for(int ix=0; ix < mobIds_.Count; ix++)
              if(mobIds_[ix] != other.mobIds_[ix]) return false;
            return true;
        }

        /// <summary>
        /// Passes true as the presence flag for level and completedCount, and the has-flags for the
        /// two optional bools.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("level", true, level_, writer);
          PrintField("completedCount", true, completedCount_, writer);
          PrintField("isAvailable", hasIsAvailable, isAvailable_, writer);
          PrintField("isCompleted", hasIsCompleted, isCompleted_, writer);
          PrintField("mobIds", mobIds_, writer);
        }
      }

      /// <summary>
      /// Two-int record carried in field 8. Neither int has a has-flag, so both are always written
      /// and always compared.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PortalSpell : pb::GeneratedMessageLite<PortalSpell> {
        private PortalSpell() {
        }

        public PortalSpell(int _spellId, int _count) {
          this.spellId_ = _spellId;
          this.count_ = _count;
        }

        private static readonly global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell defaultInstance = new PortalSpell(0, 0);

        /// <summary>
        /// Reads spellId from tag 8 and count from tag 16. Either one, if absent, stays 0.
        /// </summary>
        public PortalSpell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out spellId_);
                break;
              }
              case 16: {
                input.ReadInt32(out count_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static PortalSpell() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new PortalSpell(input, extensionRegistry);
        }
        public static PortalSpell DefaultInstance {
          get { return defaultInstance; }
        }

        public override PortalSpell DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly int spellId_;
        private readonly int count_;
        public int SpellId {
          get { return spellId_; }
        }

        public int Count {
          get { return count_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, spellId_);
          output.WriteInt32(2, count_);
        }
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        /// <summary>
        /// Each int costs one tag byte plus its varint. For spellId 5 and count 2 that is (1 + 1) +
        /// (1 + 1) = 4 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, spellId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
          return size;
        }
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell other = obj as global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell;
            if (other == null) return false;
            if (spellId_ != other.spellId_) return false;
            if (count_ != other.count_) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("spellId", true, spellId_, writer);
          PrintField("count", true, count_, writer);
        }
      }

      /// <summary>
      /// Pair of 64-bit values carried in field 2 of the outer message, read with ReadInt64 under
      /// tags 8 and 16. Both values are always written.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Progress : pb::GeneratedMessageLite<Progress> {
        private Progress() {
        }

        public Progress(long _value, long _limit) {
          this.value_ = _value;
          this.limit_ = _limit;
        }

        private static readonly global::Sh.ServerInteraction.PortalResponse.Types.Progress defaultInstance = new Progress(0L, 0L);

        public Progress(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt64(out value_);
                break;
              }
              case 16: {
                input.ReadInt64(out limit_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        static Progress() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Progress(input, extensionRegistry);
        }
        public static Progress DefaultInstance {
          get { return defaultInstance; }
        }

        public override Progress DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly long value_;
        private readonly long limit_;
        public long Value {
          get { return value_; }
        }

        public long Limit {
          get { return limit_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt64(1, value_);
          output.WriteInt64(2, limit_);
        }
        public override int SerializedSize { get { return CalcSerializedSize(); } }
        /// <summary>
        /// For value 1000 and limit 0 the size is (1 tag + 2 varint) + (1 tag + 1 varint) = 5
        /// bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt64Size(1, value_);
          size += pb::CodedOutputStream.ComputeInt64Size(2, limit_);
          return size;
        }
        public override int GetHashCode() {
            return 0;
        }

        /// <summary>
        /// Equal when both longs match; this type has no optional parts.
        /// </summary>
        public override bool Equals(object obj) {
            global::Sh.ServerInteraction.PortalResponse.Types.Progress other = obj as global::Sh.ServerInteraction.PortalResponse.Types.Progress;
            if (other == null) return false;
            if (value_ != other.value_) return false;
            if (limit_ != other.limit_) return false;
            return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("value", true, value_, writer);
          PrintField("limit", true, limit_, writer);
        }
      }
    }
    #endregion

    /// <summary>
    /// Has no has-flag, so a sent 0 and an absent field look the same.
    /// </summary>
    private readonly int openTime_;
    private readonly global::Sh.ServerInteraction.PortalResponse.Types.Progress progress_;
    /// <summary>
    /// Each has* flag below records whether the scalar after it was given or parsed. The value
    /// alone cannot tell a sent 0 from a missing field.
    /// </summary>
    private readonly bool hasStopBattlesTime;
    private readonly int stopBattlesTime_;
    private readonly bool hasRating;
    private readonly int rating_;
    private readonly bool hasSoulModifier;
    /// <summary>
    /// Initialized to 1 instead of 0, so SoulModifier reads 1 whenever field 5 was absent, while
    /// hasSoulModifier stays false.
    /// </summary>
    private readonly float soulModifier_ = 1F;
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.CharacterWithClanInfo> topPlayers_;
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry> levels_;
    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell> spells_;
    private readonly pbc::ReadOnlyCollection<int> availableShopGroups_;
    private readonly bool hasThroneGrade;
    private readonly int throneGrade_;
    /// <summary>
    /// Has no separate has-flag; a null reference means field 11 is absent.
    /// </summary>
    private readonly global::Sh.ServerInteraction.PortalShopEntry shopEntry_;
    public int OpenTime {
      get { return openTime_; }
    }

    public global::Sh.ServerInteraction.PortalResponse.Types.Progress Progress {
      get { return progress_; }
    }

    public bool HasStopBattlesTime {
      get { return hasStopBattlesTime; }
    }
    public int StopBattlesTime {
      get { return stopBattlesTime_; }
    }

    public bool HasRating {
      get { return hasRating; }
    }
    public int Rating {
      get { return rating_; }
    }

    public bool HasSoulModifier {
      get { return hasSoulModifier; }
    }
    public float SoulModifier {
      get { return soulModifier_; }
    }

    /// <summary>
    /// Reads Count directly and relies on topPlayers_ not being null.
    /// </summary>
    public bool TopPlayersNullOrEmpty {
      get { return this.topPlayers_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.CharacterWithClanInfo> TopPlayersList {
      get { return topPlayers_; }
    }

    public bool LevelsNullOrEmpty {
      get { return this.levels_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry> LevelsList {
      get { return levels_; }
    }

    public bool SpellsNullOrEmpty {
      get { return this.spells_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell> SpellsList {
      get { return spells_; }
    }

    public bool AvailableShopGroupsNullOrEmpty {
      get { return this.availableShopGroups_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> AvailableShopGroupsList {
      get { return availableShopGroups_; }
    }

    public bool HasThroneGrade {
      get { return hasThroneGrade; }
    }
    public int ThroneGrade {
      get { return throneGrade_; }
    }

    /// <summary>
    /// Presence of field 11 is decided by the reference, not by a flag.
    /// </summary>
    public bool HasShopEntry {
       get { return shopEntry_ != null; }
    }
    public global::Sh.ServerInteraction.PortalShopEntry ShopEntry {
      get { return shopEntry_; }
    }

    /// <summary>
    /// Emits fields in ascending number order. openTime is always written; progress and shopEntry
    /// when non-null; optional scalars when flagged; lists when non-empty. A message with every
    /// flag false and empty lists still writes field 1, so openTime 0 costs 2 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, openTime_);
      if (progress_ != null) {
        output.WriteMessage(2, progress_);
      }
      if (hasStopBattlesTime) {
        output.WriteInt32(3, stopBattlesTime_);
      }
      if (hasRating) {
        output.WriteInt32(4, rating_);
      }
      if (hasSoulModifier) {
        output.WriteFloat(5, soulModifier_);
      }
      if (topPlayers_ != null && topPlayers_.Count > 0) {
        output.WriteMessageArray(6, topPlayers_);
      }
      if (levels_ != null && levels_.Count > 0) {
        output.WriteMessageArray(7, levels_);
      }
      if (spells_ != null && spells_.Count > 0) {
        output.WriteMessageArray(8, spells_);
      }
      if (availableShopGroups_ != null && availableShopGroups_.Count > 0) {
        output.WriteInt32Array(9, availableShopGroups_);
      }
      if (hasThroneGrade) {
        output.WriteInt32(10, throneGrade_);
      }
      if (shopEntry_ != null) {
        output.WriteMessage(11, shopEntry_);
      }
    }
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Applies the same conditions as WriteTo so that the total matches the bytes written.
    /// ComputeMessageSize counts the tag, the length prefix and the nested body, and an empty list
    /// adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, openTime_);
      if (progress_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, progress_);
      }
      if (hasStopBattlesTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, stopBattlesTime_);
      }
      if (hasRating) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, rating_);
      }
      if (hasSoulModifier) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, soulModifier_);
      }
      if (topPlayers_ != null) {
        foreach (global::Sh.ServerInteraction.CharacterWithClanInfo element in topPlayers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (levels_ != null) {
        foreach (global::Sh.ServerInteraction.PortalResponse.Types.PortalLevelEntry element in levels_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      if (spells_ != null) {
        foreach (global::Sh.ServerInteraction.PortalResponse.Types.PortalSpell element in spells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
      }
      {
        // Field 9 is sized as each element's varint plus one tag byte per element, which is the
        // unpacked form. Groups [1, 2, 200] give 1 + 1 + 2 = 4 data bytes plus 3 tag bytes, 7 in
        // all.
        int dataSize = 0;
        foreach (int element in AvailableShopGroupsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * availableShopGroups_.Count;
      }
      if (hasThroneGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, throneGrade_);
      }
      if (shopEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, shopEntry_);
      }
      return size;
    }
    /// <summary>
    /// Returns the same value for every instance, so it never contradicts Equals.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// Compares fields in order and stops at the first difference. progress and shopEntry match
    /// when both are null, or when Equals on this side's object agrees. soulModifier_ uses
    /// float.Equals, under which NaN equals NaN. Lists compare element by element in order, so the
    /// same players in a different order make the messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
        global::Sh.ServerInteraction.PortalResponse other = obj as global::Sh.ServerInteraction.PortalResponse;
        if (other == null) return false;
        if (openTime_ != other.openTime_) return false;
        if (!(progress_ == null && other.progress_ == null || (progress_ != null && progress_.Equals(other.progress_)))) return false;
        if (hasStopBattlesTime != other.hasStopBattlesTime || (hasStopBattlesTime && !stopBattlesTime_.Equals(other.stopBattlesTime_))) return false;
        if (hasRating != other.hasRating || (hasRating && !rating_.Equals(other.rating_))) return false;
        if (hasSoulModifier != other.hasSoulModifier || (hasSoulModifier && !soulModifier_.Equals(other.soulModifier_))) return false;
        if(topPlayers_.Count != other.topPlayers_.Count) return false;
        for(int ix=0; ix < topPlayers_.Count; ix++)
          if(!topPlayers_[ix].Equals(other.topPlayers_[ix])) return false;
        if(levels_.Count != other.levels_.Count) return false;
        for(int ix=0; ix < levels_.Count; ix++)
          if(!levels_[ix].Equals(other.levels_[ix])) return false;
        if(spells_.Count != other.spells_.Count) return false;
        for(int ix=0; ix < spells_.Count; ix++)
          if(!spells_[ix].Equals(other.spells_[ix])) return false;
        if(availableShopGroups_.Count != other.availableShopGroups_.Count) return false;
        for(int ix=0; ix < availableShopGroups_.Count; ix++)
          if(availableShopGroups_[ix] != other.availableShopGroups_[ix]) return false;
        if (hasThroneGrade != other.hasThroneGrade || (hasThroneGrade && !throneGrade_.Equals(other.throneGrade_))) return false;
        if (!(shopEntry_ == null && other.shopEntry_ == null || (shopEntry_ != null && shopEntry_.Equals(other.shopEntry_)))) return false;
        return true;
    }

    /// <summary>
    /// progress is always passed with a true flag, while shopEntry's flag is its non-null test. The
    /// lists go through the overload that takes no flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("openTime", true, openTime_, writer);
      PrintField("progress", true, progress_, writer);
      PrintField("stopBattlesTime", hasStopBattlesTime, stopBattlesTime_, writer);
      PrintField("rating", hasRating, rating_, writer);
      PrintField("soulModifier", hasSoulModifier, soulModifier_, writer);
      PrintField("topPlayers", topPlayers_, writer);
      PrintField("levels", levels_, writer);
      PrintField("spells", spells_, writer);
      PrintField("availableShopGroups", availableShopGroups_, writer);
      PrintField("throneGrade", hasThroneGrade, throneGrade_, writer);
      PrintField("shopEntry", shopEntry_ != null, shopEntry_, writer);
    }
  }
  #endregion
  
}
