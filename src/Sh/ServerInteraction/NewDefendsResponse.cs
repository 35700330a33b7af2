/*
 * Carries a server reply listing defend records and maps it to and from the protocol buffer wire
 * format. Each record is a Defend message with a Character, a battle time, a BattleResultType
 * result and an optional rating delta. The outer message reads and writes its list as repeated
 * field 1, and each Defend reads and writes its own fields 1 to 4. Instances are immutable: values
 * come either from the constructors or from parsing an ICodedInputStream until the stream ends or
 * an end-group tag appears. Serialized sizes are recomputed on each request rather than stored.
 */
namespace Sh.ServerInteraction {
  using pb = global::Google.ProtocolBuffers;
  using pbc = global::System.Collections.ObjectModel;
  using scg = global::System.Collections.Generic;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NewDefendsResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<NewDefendsResponse> {
    /// <summary>
    /// Shared empty instance: the null list makes the constructor fall back to the cached empty
    /// read-only collection, so NewDefendsList is empty rather than null here.
    /// </summary>
    private static readonly NewDefendsResponse defaultInstance = new NewDefendsResponse((scg::IList<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend>)null);

    /// <summary>
    /// Field number 408 under which this message is carried as the Cmd extension of BaseResponse.
    /// </summary>
    public const int CmdFieldNumber = 408;
    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NewDefendsResponse> Cmd;

    private readonly pbc::ReadOnlyCollection<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend> newDefends_;

    public NewDefendsResponse(scg::IList<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend> _newDefends) {
      // A null argument is replaced by the cached empty collection instead of being stored as
      // null.
      newDefends_ = _newDefends == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend>() : new pbc::ReadOnlyCollection<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend>(_newDefends);
    }

    /// <summary>
    /// Reads tags until the stream ends. Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), a
    /// length-delimited Defend. Tag 0 is never valid. An end-group tag stops parsing so that an
    /// enclosing group can close. Any other tag is passed to ParseUnknownField.
    /// </summary>
    public NewDefendsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // ReadMessageArray takes the tag just read and returns the Defend list, parsed with
          // Defend.DefaultInstance as the prototype.
          newDefends_ = input.ReadMessageArray<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend>(tag, global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // If field 1 never appeared the list is still null here, so the cached empty collection
      // takes its place before the getters see it.
      if (newDefends_ == null)
        newDefends_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend>();
      input.CheckLastTagZero();
    }

    static NewDefendsResponse() {
      // Reading BattleResponses.Descriptor makes that type run its static initialisation before
      // this class is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new NewDefendsResponse(input, extensionRegistry);
    }

    public static NewDefendsResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override NewDefendsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// True only for an empty list: it reads Count and does not test for null.
    /// </summary>
    public bool NewDefendsNullOrEmpty {
        get { return newDefends_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend> NewDefendsList {
      get { return newDefends_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing; each Defend goes out as its own field-1 entry.
      if (newDefends_ != null && newDefends_.Count > 0) {
        output.WriteMessageArray(1, newDefends_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds, for each Defend, the size of its field-1 tag, its length prefix and its encoded body;
    /// an empty list gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (newDefends_ != null)
        foreach (global::Sh.ServerInteraction.NewDefendsResponse.Types.Defend element in newDefends_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      return size;
    }

    /// <summary>
    /// A constant hash agrees with Equals for any two instances, so hashed collections decide by
    /// Equals alone.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      NewDefendsResponse other = obj as NewDefendsResponse;
      if (other == null) return false;
      // The same list object counts as equal at once; otherwise the lengths must match and the
      // elements are compared pairwise in order.
      if (newDefends_ != other.newDefends_) {
        if (newDefends_.Count != other.newDefends_.Count) return false;
        for (int ix=0; ix < newDefends_.Count; ix++)
          if (!newDefends_[ix].Equals(other.newDefends_[ix])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("newDefends", newDefends_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Defend : global::Google.ProtocolBuffers.GeneratedMessageLite<Defend> {
        /// <summary>
        /// Default Defend: no Character, battle time 0 and result WIN. Because the delta argument
        /// is 0 rather than null, HasRatingDelta is true with RatingDelta 0.
        /// </summary>
        private static readonly Defend defaultInstance = new Defend((Character)null, 0, global::Sh.Settings.BattleResultType.WIN, (int?)0);

        private readonly Character attacker_;
        private readonly int battleTime_;
        /// <summary>
        /// The initializer gives WIN to instances built by the private constructor, which sets
        /// nothing.
        /// </summary>
        private readonly global::Sh.Settings.BattleResultType result_ = global::Sh.Settings.BattleResultType.WIN;
        /// <summary>
        /// Records whether field 4 was supplied, so a delta of 0 stays distinguishable from an
        /// absent one.
        /// </summary>
        private readonly bool hasRatingDelta;
        private readonly int ratingDelta_;

        private Defend() { }

        /// <summary>
        /// A null delta leaves hasRatingDelta false and ratingDelta_ at 0; any value, 0 included,
        /// sets the flag.
        /// </summary>
        public Defend(Character _attacker, int _battleTime, global::Sh.Settings.BattleResultType _result, int? _ratingDelta) {
          attacker_ = _attacker;
          battleTime_ = _battleTime;
          result_ = _result;
          if (_ratingDelta != null) {
            ratingDelta_ = _ratingDelta.Value;
            hasRatingDelta = true;
          }
        }

        /// <summary>
        /// Same loop as the outer parser. Tag 10 is field 1 (Character message), 16 is field 2
        /// (varint, 2 &lt;&lt; 3), 24 is field 3 (enum varint) and 32 is field 4 (varint). Fields
        /// that never appear keep null, 0, WIN and no delta.
        /// </summary>
        public Defend(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              attacker_ = input.ReadMessage<Character>(Character.DefaultInstance, extensionRegistry);
              break;
            }
            case 16: {
              input.ReadInt32(out battleTime_);
              break;
            }
            case 24: {
              input.ReadEnum<global::Sh.Settings.BattleResultType>(ref result_);
              break;
            }
            case 32: {
              // The flag takes ReadInt32's return value rather than a fixed true.
              hasRatingDelta = input.ReadInt32(out ratingDelta_);
              break;
            }
          }
          }
          input.CheckLastTagZero();
        }

        static Defend() {
          object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
        }

        public override pb::IMessageLite Create (pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new Defend(input, extensionRegistry);
        }

        public static Defend DefaultInstance {
          get { return defaultInstance; }
        }

        public override Defend DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public Character Attacker {
          get { return attacker_; }
        }
        public int BattleTime {
          get { return battleTime_; }
        }
        public global::Sh.Settings.BattleResultType Result {
          get { return result_; }
        }

        public bool HasRatingDelta {
          get { return hasRatingDelta; }
        }
        public int RatingDelta {
          get { return ratingDelta_; }
        }

        /// <summary>
        /// Fields 2 and 3 are written on every call, even when 0 or WIN. Field 1 is written only
        /// when a Character is present, and field 4 only when the delta flag is set.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          if (attacker_ != null) {
            output.WriteMessage(1, attacker_);
          }
          output.WriteInt32(2, battleTime_);
          output.WriteEnum(3, (int) result_, result_);
          if (hasRatingDelta) {
            output.WriteInt32(4, ratingDelta_);
          }
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Follows WriteTo field by field, so the total matches the bytes WriteTo emits; Result
        /// returns result_.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (attacker_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, attacker_);
          }
          size += pb::CodedOutputStream.ComputeInt32Size(2, battleTime_);
          size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Result);
          if (hasRatingDelta) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, ratingDelta_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          Defend other = obj as Defend;
          if (other == null) return false;
          // Two null Characters match and a null never matches a non-null; otherwise
          // Character.Equals decides.
          if (attacker_ == null && other.attacker_ != null || (attacker_ != null && !attacker_.Equals(other.attacker_))) return false;
          if (battleTime_ != other.battleTime_) return false;
          if (result_ != other.result_) return false;
          // Deltas are compared only when both sides have one, so two records without a delta are
          // equal whatever ratingDelta_ holds.
          if (hasRatingDelta != other.hasRatingDelta || (hasRatingDelta && !ratingDelta_.Equals(other.ratingDelta_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("attacker", true, attacker_, writer);
          PrintField("battleTime", true, battleTime_, writer);
          PrintField("result", true, result_, writer);
          PrintField("ratingDelta", hasRatingDelta, ratingDelta_, writer);
        }
      }
      #endregion
    }

    #endregion
  }
}
