/*
 * Defines immutable protocol buffer lite messages for clan war data: a squad placed in a numbered
 * slot together with its player, and a scores result that lists clans, each with a place, clan
 * info and two lists of per-activity score values. Each message is built either through its public
 * constructor or by parsing a coded input stream. The parse loop reads tags and dispatches on the
 * combined field-number and wire-type value, and passes any other tag to ParseUnknownField.
 * WriteTo emits fields and CalcSerializedSize counts them, and the two must include and skip
 * exactly the same fields. Repeated fields are kept as read-only collections, and a shared cached
 * empty collection is used when no list was supplied or parsed.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System.Collections.ObjectModel;
#region Designer generated code

// ReSharper disable

#pragma warning disable 0168, 0219, 0414, 1591

namespace Sh.ServerInteraction {
  /// <summary>
  /// Pairs a player and a squad with a slot index. The player and the squad may each be null, and a
  /// null one is left out of both the size and the output. slotIndex has no presence flag, so it is
  /// always written, even when it is zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarSquadUnits : pb::GeneratedMessageLite<ClanWarSquadUnits> {
    /// <summary>
    /// Used only for the default instance, whose fields keep their language defaults: a null
    /// player, slot 0 and a null squad.
    /// </summary>
    private ClanWarSquadUnits() { }
    private static readonly ClanWarSquadUnits defaultInstance = new ClanWarSquadUnits();
    private int slotIndex_;
    private Character player_;
    private Squad squad_;

    public ClanWarSquadUnits(global::Sh.ServerInteraction.Character _player, int _slotIndex, global::Sh.ServerInteraction.Squad _squad) {
      player_ = _player;
      slotIndex_ = _slotIndex;
      squad_ = _squad;
    }

    /// <summary>
    /// Reads until ReadTag reports the end of the input. Tag 10 is field 1 with the
    /// length-delimited wire type (1 &lt;&lt; 3 | 2), 24 is field 3 as a varint (3 &lt;&lt; 3 | 0),
    /// and 34 is field 4 length-delimited. If the same field occurs twice, the later value replaces
    /// the earlier one rather than being merged.
    /// </summary>
    public ClanWarSquadUnits(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Field numbers start at 1, so a zero tag can never be a valid field and parsing fails
          // at once.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early: CheckLastTagZero runs and the constructor
            // returns without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag goes here, including one for field 2, which this message does not
            // read.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            player_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            input.ReadInt32(out slotIndex_);
            break;
          }
          case 34: {
            squad_ = input.ReadMessage(global::Sh.ServerInteraction.Squad.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarSquadUnits(input, extensionRegistry);
    }
    public static ClanWarSquadUnits DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarSquadUnits DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.ServerInteraction.Character Player {
      get { return player_; }
    }

    public int SlotIndex {
      get { return slotIndex_; }
    }

    public global::Sh.ServerInteraction.Squad Squad {
      get { return squad_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is not used here; the fields below are then written in ascending
      // field-number order.
      CalcSerializedSize();
      if (player_ != null) {
        output.WriteMessage(1, player_);
      }
      // Always written, for example slot 5 gives the tag byte 24 followed by the varint byte 5,
      // two bytes in all; a negative slot is encoded as a ten-byte varint plus the tag byte.
      output.WriteInt32(3, slotIndex_);
      if (squad_ != null) {
        output.WriteMessage(4, squad_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Counts the same fields under the same null checks as WriteTo, so SerializedSize matches the
    /// bytes that WriteTo actually produces.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (player_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, player_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, slotIndex_);
      if (squad_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, squad_);
      }
      return size;
    }

    /// <summary>
    /// A constant hash keeps it consistent with Equals for any two messages, because equal messages
    /// always share it; every lookup therefore falls through to Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares field by field. Two null sub-messages count as equal, a null one never equals a
    /// non-null one, and sub-messages are compared through their own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      ClanWarSquadUnits other = obj as ClanWarSquadUnits;
      if (other == null) {
        return false;
      }
      if (player_ == null) {
        if (other.player_ != null) return false;
      } else if (!player_.Equals(other.player_)) return false;
      if (!slotIndex_.Equals(other.slotIndex_)) return false;
      if (squad_ == null) {
        if (other.squad_ != null) return false;
      } else if (!squad_.Equals(other.squad_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("player", true, player_, writer);
      PrintField("slotIndex", true, slotIndex_, writer);
      PrintField("squad", true, squad_, writer);
    }
    /// <summary>
    /// Reading ClanWars.Descriptor forces the ClanWars type to initialize before this type is used;
    /// the comparison result is discarded.
    /// </summary>
    static ClanWarSquadUnits() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
    }
  }

  /// <summary>
  /// Holds an ordered list of clan scores as repeated field 1. The list is never null after either
  /// constructor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarScoresResult : pb::GeneratedMessageLite<ClanWarScoresResult> {
    /// <summary>
    /// Passing null gives the default instance the shared empty collection instead of a null list.
    /// </summary>
    private static readonly ClanWarScoresResult defaultInstance = new ClanWarScoresResult(null);
    private readonly ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore> scores_;

    /// <summary>
    /// ReadOnlyCollection wraps the given list instead of copying it, so later changes the caller
    /// makes to that list show through this message.
    /// </summary>
    public ClanWarScoresResult(scg::IList<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore> _scores) {
      scores_ = _scores == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore>() : new ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore>(_scores);
    }

    public ClanWarScoresResult(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is field 1 with the length-delimited wire type, read as a repeated message
            // array.
            scores_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // When no field 1 appeared, the list is set to the cached empty collection so that Count and
      // the loops below never meet null.
      if (scores_ == null) {
        scores_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanWarScoresResult(input, extensionRegistry);
    }
    public static ClanWarScoresResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ClanWarScoresResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Only Count is checked, because both constructors leave scores_ non-null.
    /// </summary>
    public bool ScoresNullOrEmpty {
      get { return scores_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore> ScoresList {
      get { return scores_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, which matches CalcSerializedSize returning 0 for it.
      if (scores_ != null && scores_.Count > 0) {
        output.WriteMessageArray(1, scores_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each element carries its own tag and length prefix, so the size is the sum over elements
    /// with no separate count for the list.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (scores_ != null) {
        foreach (global::Sh.ServerInteraction.ClanWarScoresResult.Types.ClanScore element in scores_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ClanWarScoresResult other = obj as ClanWarScoresResult;
      if (other == null) {
        return false;
      }
      // Identical references, such as two messages that both hold the shared empty collection,
      // skip the loop. Otherwise order matters: the lists [a, b] and [b, a] are not equal.
      if (scores_ != other.scores_) {
        if (scores_.Count != other.scores_.Count) return false;
        for (int ix = 0; ix < scores_.Count; ix++) {
          if (!scores_[ix].Equals(other.scores_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("scores", scores_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      /// <summary>
      /// One clan's entry: place and clan as fields 1 and 2, and the two activity-value lists as
      /// repeated fields 3 and 4.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ClanScore : pb::GeneratedMessageLite<ClanScore> {
        /// <summary>
        /// Used for the default instance; both lists start as the shared empty collection.
        /// </summary>
        private ClanScore() {
          clanRatings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>();
          clanResource_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>();
        }
        private static readonly ClanScore defaultInstance = new ClanScore();
        private int place_;
        private ClanInfo clan_;
        private readonly ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue> clanRatings_;
        private readonly ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue> clanResource_;

        /// <summary>
        /// Null lists become the shared empty collection, and a non-null list is wrapped without
        /// being copied.
        /// </summary>
        public ClanScore(int _place, ClanInfo _clan, scg::IList<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue> _clanRatings, scg::IList<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue> _clanResource) {
          place_ = _place;
          clan_ = _clan;
          clanRatings_ = _clanRatings == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>() : new ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>(_clanRatings);
          clanResource_ = _clanResource == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>() : new ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>(_clanResource);
        }

        /// <summary>
        /// Tag 8 is place (field 1, varint), 18 is clan (field 2, length-delimited), and 26 and 34
        /// are the rating and resource lists (fields 3 and 4, length-delimited).
        /// </summary>
        public ClanScore(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out place_);
                break;
              }
              case 18: {
                clan_ = input.ReadMessage(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                clanRatings_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue.DefaultInstance, extensionRegistry);
                break;
              }
              case 34: {
                clanResource_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          // The readonly list fields start null in this constructor, so a list that was never seen
          // is set to the empty collection here.
          if (clanRatings_ == null) {
            clanRatings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>();
          }
          if (clanResource_ == null) {
            clanResource_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue>();
          }
          input.CheckLastTagZero();
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ClanScore(input, extensionRegistry);
        }
        public static ClanScore DefaultInstance {
          get { return defaultInstance; }
        }

        public override ClanScore DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int Place {
          get { return place_; }
        }

        public global::Sh.ServerInteraction.ClanInfo Clan {
          get { return clan_; }
        }

        public bool ClanRatingsNullOrEmpty {
          get { return clanRatings_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue> ClanRatingsList {
          get { return clanRatings_; }
        }

        public bool ClanResourceNullOrEmpty {
          get { return clanResource_.Count == 0; }
        }
        public ReadOnlyCollection<global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue> ClanResourceList {
          get { return clanResource_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // place has no presence flag and is written even when zero. The clan is written only
          // when set, and each list only when it is non-empty.
          output.WriteInt32(1, place_);
          if (clan_ != null) {
            output.WriteMessage(2, clan_);
          }
          if (clanRatings_ != null && clanRatings_.Count > 0) {
            output.WriteMessageArray(3, clanRatings_);
          }
          if (clanResource_ != null && clanResource_.Count > 0) {
            output.WriteMessageArray(4, clanResource_);
          }
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// Every element of both lists adds its own tagged, length-prefixed size, matching the
        /// per-element writes in WriteTo.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, place_);
          if (clan_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, clan_);
          }
          if (clanRatings_ != null) {
            foreach (global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue element in clanRatings_) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
          }
          if (clanResource_ != null) {
            foreach (global::Sh.ServerInteraction.ClanWarScoresResult.Types.ActivityScoreValue element in clanResource_) {
              size += pb::CodedOutputStream.ComputeMessageSize(4, element);
            }
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          ClanScore other = obj as ClanScore;
          if (other == null) {
            return false;
          }
          if (!place_.Equals(other.place_)) return false;
          if (clan_ == null) {
            if (other.clan_ != null) return false;
          } else if (!clan_.Equals(other.clan_)) return false;
          // Both lists use the same rule: a reference match is a quick pass, and otherwise the
          // lengths and then each element in order must match.
          if (clanRatings_ != other.clanRatings_) {
            if (clanRatings_.Count != other.clanRatings_.Count) return false;
            for (int ix = 0; ix < clanRatings_.Count; ix++) {
              if (!clanRatings_[ix].Equals(other.clanRatings_[ix])) return false;
            }
          }
          if (clanResource_ != other.clanResource_) {
            if (clanResource_.Count != other.clanResource_.Count) return false;
            for (int ix = 0; ix < clanResource_.Count; ix++) {
              if (!clanResource_[ix].Equals(other.clanResource_[ix])) return false;
            }
          }
          return true;
        }

        /// <summary>
        /// place and clan are always printed, while the two lists use the list overload of
        /// PrintField.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("place", true, place_, writer);
          PrintField("clan", true, clan_, writer);
          PrintField("clanRatings", clanRatings_, writer);
          PrintField("clanResource", clanResource_, writer);
        }
        static ClanScore() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
        }
      }

      /// <summary>
      /// One activity's score: an activity type, a value and an optional point id whose presence is
      /// tracked apart from its value.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ActivityScoreValue : pb::GeneratedMessageLite<ActivityScoreValue> {
        private ActivityScoreValue() { }
        /// <summary>
        /// The literal 0 for the point id converts to a non-null int?, so this default instance
        /// reports HasPointId as true with PointId 0 and writes field 3.
        /// </summary>
        private static readonly ActivityScoreValue defaultInstance = new ActivityScoreValue(global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType.PARTICIPATE_CLAN_WAR, 0, 0);
        /// <summary>
        /// This initializer is the fallback for a parsed message with no field 1 and for the
        /// private constructor.
        /// </summary>
        private readonly global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType activityType_ = global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType.PARTICIPATE_CLAN_WAR;
        private int value_;
        /// <summary>
        /// Records whether a point id was supplied or parsed, because PointId alone cannot tell a
        /// missing value from 0.
        /// </summary>
        private bool hasPointId;
        private int pointId_;

        /// <summary>
        /// A null _pointId leaves hasPointId false and pointId_ at 0.
        /// </summary>
        public ActivityScoreValue(global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType _activityType, int _value, int? _pointId) {
          activityType_ = _activityType;
          value_ = _value;
          if (_pointId != null) {
            pointId_ = _pointId.Value;
            hasPointId = true;
          }
        }

        public ActivityScoreValue(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // The field is readonly, but it may still be assigned by reference inside a
                // constructor.
                input.ReadEnum(ref activityType_);
                break;
              }
              case 16: {
                input.ReadInt32(out value_);
                break;
              }
              case 24: {
                // The presence flag comes from the return value of ReadInt32, so it is set only by
                // a field-3 read.
                hasPointId = input.ReadInt32(out pointId_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ActivityScoreValue(input, extensionRegistry);
        }
        public static ActivityScoreValue DefaultInstance {
          get { return defaultInstance; }
        }

        public override ActivityScoreValue DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public global::Sh.Settings.ClanWarsSettings.Types.ClanWarActivityType ActivityType {
          get { return activityType_; }
        }

        public int Value {
          get { return value_; }
        }

        public bool HasPointId {
          get { return hasPointId; }
        }
        public int PointId {
          get { return pointId_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // The activity type and the value are always written; the point id is written only when
          // it is present.
          output.WriteEnum(1, (int) activityType_, activityType_);
          output.WriteInt32(2, value_);
          if (hasPointId) {
            output.WriteInt32(3, pointId_);
          }
        }

        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }

        private int CalcSerializedSize() {
          int size = 0;
          // Reads the type through the ActivityType property, which returns the same field that
          // WriteTo uses.
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ActivityType);
          size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
          if (hasPointId) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, pointId_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          ActivityScoreValue other = obj as ActivityScoreValue;
          if (other == null) {
            return false;
          }
          if (!activityType_.Equals(other.activityType_)) return false;
          if (!value_.Equals(other.value_)) return false;
          // Point ids are compared only when both sides have one, so two values without a point id
          // are equal whatever their stored pointId_ holds.
          if (hasPointId != other.hasPointId || (hasPointId && !pointId_.Equals(other.pointId_))) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("activityType", true, activityType_, writer);
          PrintField("value", true, value_, writer);
          // The presence flag tells PrintField whether the point id is set.
          PrintField("pointId", hasPointId, pointId_, writer);
        }
        static ActivityScoreValue() {
          object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
        }
      }
      #endregion
    }
    #endregion
    /// <summary>
    /// Touching ClanWars.Descriptor makes the ClanWars type initialize before this outer message is
    /// first used.
    /// </summary>
    static ClanWarScoresResult() {
      object.ReferenceEquals(global::Sh.ServerInteraction.ClanWars.Descriptor, null);
    }
  }
  
}

#pragma warning restore 0168, 0219, 0414, 1591

#endregion
