/*
 * Defines immutable protocol buffer lite messages for tourney state: a change set of participant
 * scores and phases, an active state, a finished state and a season leaders list.
 * TourneyStateActive carries a full TourneyInfo, a TourneyInfoChange and participation details,
 * and the change set in turn carries ParticipantScores entries. Each message is built either from
 * values through a public constructor or by a parsing constructor that loops over wire tags and
 * dispatches on each one. WriteTo writes fields in ascending field number order, and
 * SerializedSize applies the same presence checks through CalcSerializedSize. Every static
 * constructor builds the type's default instance and reads Tourney.Descriptor.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  /// <summary>
  /// Carries a version number plus repeated ParticipantScores and TourneyPhase entries. The value
  /// constructor turns a null list argument into the shared empty collection from
  /// ReadOnlyCollectionsCache, so callers get a collection rather than null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyInfoChange : pb::GeneratedMessageLite<TourneyInfoChange> {
    /// <summary>
    /// Starts both lists as the cached empty collections, so an instance made here reports no
    /// participants and no phases.
    /// </summary>
    private TourneyInfoChange() {
      participants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores>();
      phases_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneyPhase>();
    }
    private static readonly TourneyInfoChange defaultInstance;

    /// <summary>
    /// Has no presence flag, so the version is written on every serialization, even when it is 0.
    /// </summary>
    private readonly int version_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores> participants_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.TourneyPhase> phases_;

    
    /// <summary>
    /// ReadOnlyCollection wraps the given list without copying it, so later changes the caller
    /// makes to a passed list show through this message.
    /// </summary>
    public TourneyInfoChange(int _version, scg::IList<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores> _participants, scg::IList<global::Sh.ServerInteraction.TourneyPhase> _phases) {
      version_ = _version;
      participants_ = _participants != null ? new sco::ReadOnlyCollection<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores>(_participants) : pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores>();
      phases_ = _phases != null ? new sco::ReadOnlyCollection<global::Sh.ServerInteraction.TourneyPhase>(_phases) : pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneyPhase>();
    }
    
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. A tag is field number times 8 plus wire
    /// type: 8 is field 1 as a varint (1*8+0), and 18 and 26 are fields 2 and 3 as length-delimited
    /// records (2*8+2, 3*8+2).
    /// </summary>
    public TourneyInfoChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of 0 is never a valid field tag, so parsing stops with
          // InvalidProtocolBufferException.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // The order of case labels in a C# switch does not affect matching, so this default
          // branch handles only tags not listed below: an end-group tag ends this message, and any
          // other tag goes to ParseUnknownField.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out version_);
            break;
          }
          case 18: {
            // The tag and the element type's DefaultInstance go to the stream, which builds each
            // ParticipantScores element.
            participants_ = input.ReadMessageArray<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores>(tag, global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            phases_ = input.ReadMessageArray<global::Sh.ServerInteraction.TourneyPhase>(tag, global::Sh.ServerInteraction.TourneyPhase.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A field absent from the input leaves its list null. Coalescing it to the shared empty
      // collection lets the NullOrEmpty properties and Equals read Count.
      participants_ = participants_ ?? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores>();
      phases_ = phases_ ?? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TourneyPhase>();
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Parses a new instance from the stream through the parsing constructor; the instance this is
    /// called on is left unchanged.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TourneyInfoChange(input, extensionRegistry); }
    public static TourneyInfoChange DefaultInstance {
      get { return defaultInstance; }
    }
    public override TourneyInfoChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// The default instance has version 0 and two empty lists. The ReferenceEquals result is
    /// discarded; the call exists so that reading Tourney.Descriptor runs Tourney's static
    /// initialization if it has not run yet.
    /// </summary>
    static TourneyInfoChange() {
      defaultInstance = new TourneyInfoChange(0, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }

    public int Version {
      get { return version_; }
    }
    
    /// <summary>
    /// True when the participants list has no entries; it reads Count directly, so it relies on
    /// participants_ being set to a collection.
    /// </summary>
    public bool ParticipantsNullOrEmpty {
      get { return participants_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores> ParticipantsList {
      get { return participants_; }
    }
    
    public bool PhasesNullOrEmpty {
      get { return phases_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.TourneyPhase> PhasesList {
      get { return phases_; }
    }
    /// <summary>
    /// The version always goes out as field 1, and each list goes out only when it has entries, as
    /// one length-delimited record per element. For example, version 300 with empty lists writes
    /// tag byte 8 followed by the varint 0xAC 0x02, 3 bytes in all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, version_);
      if (participants_ != null && participants_.Count > 0) {
        output.WriteMessageArray(2, participants_);
      }
      if (phases_ != null && phases_.Count > 0) {
        output.WriteMessageArray(3, phases_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Sums the size of each field under the same rules WriteTo follows. Each list adds one
    /// ComputeMessageSize per element, so an empty list adds nothing. Version 0 with empty lists
    /// gives 2 (one tag byte and one value byte). A negative version takes a 10-byte varint, so
    /// version -1 gives 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, version_);
      if (participants_ != null) {
        foreach (global::Sh.ServerInteraction.TourneyInfoChange.Types.ParticipantScores element in participants_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (phases_ != null) {
        foreach (global::Sh.ServerInteraction.TourneyPhase element in phases_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, so instances that Equals treats as equal always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Compares the version, then each list. When both lists are the same reference the element
    /// loop is skipped; otherwise the counts must match and elements are compared by index, so the
    /// same entries in a different order count as unequal.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyInfoChange other = obj as TourneyInfoChange;
      if (other == null) return false;
      if (version_ != other.version_) return false;
      if (participants_ != other.participants_) {
        if (participants_.Count != other.participants_.Count) return false;
        for (int i = 0; i < participants_.Count; i++) {
            if (!participants_[i].Equals(other.participants_[i])) return false;
        }
      }
      if (phases_ != other.phases_) {
        if (phases_.Count != other.phases_.Count) return false;
        for (int i = 0; i < phases_.Count; i++) {
            if (!phases_[i].Equals(other.phases_[i])) return false;
        }
      }
      return true;
    }
    /// <summary>
    /// The version is passed with a present flag of true, so it is always printed; the lists use
    /// the collection overload of PrintField.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("version", true, version_, writer);
      PrintField("participants", participants_, writer);
      PrintField("phases", phases_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      
      /// <summary>
      /// Holds one participant's id, score and place, plus an optional IntRange. The three ints
      /// have no presence flags, and a null scoreForVictory means the field is absent.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ParticipantScores : pb::GeneratedMessageLite<ParticipantScores> {
        private ParticipantScores() {
        }
        private static readonly ParticipantScores defaultInstance;

        private readonly int participantId_;
        private readonly int score_;
        private readonly int place_;
        private readonly global::Sh.Settings.IntRange scoreForVictory_;

        public ParticipantScores(int _participantId, int _score, int _place, global::Sh.Settings.IntRange _scoreForVictory) {
          participantId_ = _participantId;
          score_ = _score;
          place_ = _place;
          scoreForVictory_ = _scoreForVictory;
        }
        
        /// <summary>
        /// Tags 8, 16 and 24 are fields 1 to 3 as varints, and 34 is field 4 as a length-delimited
        /// record (4*8+2). Nothing is coalesced after the loop: absent ints stay 0 and an absent
        /// range stays null.
        /// </summary>
        public ParticipantScores(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out participantId_);
                break;
              }
              case 16: {
                input.ReadInt32(out score_);
                break;
              }
              case 24: {
                input.ReadInt32(out place_);
                break;
              }
              case 34: {
                // Parses the nested IntRange from its DefaultInstance; if field 4 appears again,
                // the assignment replaces the earlier range.
                scoreForVictory_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new ParticipantScores(input, extensionRegistry); }
        public static ParticipantScores DefaultInstance {
          get { return defaultInstance; }
        }
        public override ParticipantScores DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        static ParticipantScores() {
          // The default instance has all three ints at 0 and no range.
          defaultInstance = new ParticipantScores(0, 0, 0, null);
          object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
        }

        public int ParticipantId {
          get { return participantId_; }
        }
        
        public int Score {
          get { return score_; }
        }
        
        public int Place {
          get { return place_; }
        }
        
        public global::Sh.Settings.IntRange ScoreForVictory {
          get { return scoreForVictory_; }
        }
        /// <summary>
        /// Writes all three ints even when they are 0, then writes field 4 only when a range is
        /// set. For example, id 5, score 0 and place 1 with no range write three 2-byte fields, 6
        /// bytes in all.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, participantId_);
          output.WriteInt32(2, score_);
          output.WriteInt32(3, place_);
          if (scoreForVictory_ != null) {
            output.WriteMessage(4, scoreForVictory_);
          }
        }
        public override int SerializedSize {
          get {
            return CalcSerializedSize();
          }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, participantId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, score_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, place_);
          if (scoreForVictory_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, scoreForVictory_);
          }
          return size;
        }

        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }

        /// <summary>
        /// The ints are compared directly. For the range, both null counts as equal; the first
        /// clause rejects the case where only this side is null, and when this side is set
        /// IntRange.Equals decides, including when the other side is null.
        /// </summary>
        public override bool Equals(object obj) {
          ParticipantScores other = obj as ParticipantScores;
          if (other == null) return false;
          if (participantId_ != other.participantId_) return false;
          if (score_ != other.score_) return false;
          if (place_ != other.place_) return false;
          if ((scoreForVictory_ == null && other.scoreForVictory_ != null) || (scoreForVictory_ != null && !scoreForVictory_.Equals(other.scoreForVictory_))) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("participantId", true, participantId_, writer);
          PrintField("score", true, score_, writer);
          PrintField("place", true, place_, writer);
          PrintField("scoreForVictory", true, scoreForVictory_, writer);
        }
      }
      
    }
    #endregion
  }

  /// <summary>
  /// Goes into TourneyState as extension field 103 through the static Ext. It holds the full
  /// tourney info, a change set, an optional remaining phase time and participation details. The
  /// three message fields use null to mean absent, while the int time has its own flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyStateActive : pb::GeneratedMessageLite<TourneyStateActive> {
    private TourneyStateActive() {
    }
    private static readonly TourneyStateActive defaultInstance;
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateActive> Ext;

    private readonly global::Sh.ServerInteraction.TourneyInfo fullInfo_;
    private readonly global::Sh.ServerInteraction.TourneyInfoChange infoChange_;
    /// <summary>
    /// Tells an absent phase time apart from 0. It is set when the constructor gets a non-null int?
    /// or when parsing reads field 3.
    /// </summary>
    private readonly bool hasPhaseRemainTime;
    private readonly int phaseRemainTime_;
    private readonly global::Sh.ServerInteraction.TourneyParticipationDetails participationDetails_;

    /// <summary>
    /// The parameter order differs from the field numbers: participation details come first here
    /// but are field 4 on the wire. A null phase time leaves the flag false and the time at 0.
    /// </summary>
    public TourneyStateActive(global::Sh.ServerInteraction.TourneyParticipationDetails _participationDetails, global::Sh.ServerInteraction.TourneyInfo _fullInfo, global::Sh.ServerInteraction.TourneyInfoChange _infoChange, int? _phaseRemainTime) {
      fullInfo_ = _fullInfo;
      infoChange_ = _infoChange;
      if (_phaseRemainTime != null) {
        phaseRemainTime_ = _phaseRemainTime.Value;
        hasPhaseRemainTime = true;
      }
      participationDetails_ = _participationDetails;
    }

    /// <summary>
    /// Tag 10 is field 1, 18 is field 2 and 34 is field 4, all length-delimited; tag 24 is field 3
    /// as a varint (3*8+0).
    /// </summary>
    public TourneyStateActive(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            fullInfo_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyInfo>(global::Sh.ServerInteraction.TourneyInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            infoChange_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyInfoChange>(global::Sh.ServerInteraction.TourneyInfoChange.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            // The bool that ReadInt32 returns becomes the presence flag, so a phase time that is
            // read marks the field present even when its value is 0.
            hasPhaseRemainTime = input.ReadInt32(out phaseRemainTime_);
            break;
          }
          case 34: {
            participationDetails_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyParticipationDetails>(global::Sh.ServerInteraction.TourneyParticipationDetails.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TourneyStateActive(input, extensionRegistry); }
    public static TourneyStateActive DefaultInstance {
      get { return defaultInstance; }
    }
    public override TourneyStateActive DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    static TourneyStateActive() {
      // The default instance is built with a null phase time, so its HasPhaseRemainTime is false
      // and nothing is written for that field on serialization.
      defaultInstance = new TourneyStateActive(null, null, null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }

    public bool HasFullInfo {
      get { return fullInfo_ != null; }
    }
    public global::Sh.ServerInteraction.TourneyInfo FullInfo {
      get { return fullInfo_; }
    }
    
    public bool HasInfoChange {
      get { return infoChange_ != null; }
    }
    public global::Sh.ServerInteraction.TourneyInfoChange InfoChange {
      get { return infoChange_; }
    }
    
    public bool HasPhaseRemainTime {
      get { return hasPhaseRemainTime; }
    }
    /// <summary>
    /// Returns 0 when the field is absent; check HasPhaseRemainTime to tell absent from zero.
    /// </summary>
    public int PhaseRemainTime {
      get { return phaseRemainTime_; }
    }
    
    public global::Sh.ServerInteraction.TourneyParticipationDetails ParticipationDetails {
      get { return participationDetails_; }
    }
    /// <summary>
    /// Writes each field only when it is present. For example, an instance holding only a phase
    /// time of 60 writes tag byte 24 and one value byte, 2 bytes in all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (fullInfo_ != null) {
        output.WriteMessage(1, fullInfo_);
      }
      if (infoChange_ != null) {
        output.WriteMessage(2, infoChange_);
      }
      if (hasPhaseRemainTime) {
        output.WriteInt32(3, phaseRemainTime_);
      }
      if (participationDetails_ != null) {
        output.WriteMessage(4, participationDetails_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (fullInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, fullInfo_);
      }
      if (infoChange_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, infoChange_);
      }
      if (hasPhaseRemainTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, phaseRemainTime_);
      }
      if (participationDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, participationDetails_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// The phase time counts only when both sides have it. If neither side has it, the stored
    /// values are ignored and the field counts as equal.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyStateActive other = obj as TourneyStateActive;
      if (other == null) return false;
      if ((fullInfo_ == null && other.fullInfo_ != null) || (fullInfo_ != null && !fullInfo_.Equals(other.fullInfo_))) return false;
      if ((infoChange_ == null && other.infoChange_ != null) || (infoChange_ != null && !infoChange_.Equals(other.infoChange_))) return false;
      if ((hasPhaseRemainTime != other.hasPhaseRemainTime) || (hasPhaseRemainTime && !phaseRemainTime_.Equals(other.phaseRemainTime_))) return false;
      if ((participationDetails_ == null && other.participationDetails_ != null) || (participationDetails_ != null && !participationDetails_.Equals(other.participationDetails_))) return false;
      return true;
    }
    /// <summary>
    /// The first three fields print only when present, but participationDetails is passed with a
    /// present flag of true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("fullInfo", fullInfo_ != null, fullInfo_, writer);
      PrintField("infoChange", infoChange_ != null, infoChange_, writer);
      PrintField("phaseRemainTime", hasPhaseRemainTime, phaseRemainTime_, writer);
      PrintField("participationDetails", true, participationDetails_, writer);
    }
  }

  /// <summary>
  /// Goes into TourneyState as extension field 104 through the static Ext. It holds two optional
  /// messages, the tourney info and participation details, with null meaning absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneyStateFinished : pb::GeneratedMessageLite<TourneyStateFinished> {
    private TourneyStateFinished() {
    }
    private static readonly TourneyStateFinished defaultInstance;
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TourneyState, global::Sh.ServerInteraction.TourneyStateFinished> Ext;

    private readonly global::Sh.ServerInteraction.TourneyInfo info_;
    private readonly global::Sh.ServerInteraction.TourneyParticipationDetails participationDetails_;

    public TourneyStateFinished(global::Sh.ServerInteraction.TourneyInfo _info, global::Sh.ServerInteraction.TourneyParticipationDetails _participationDetails) {
      info_ = _info;
      participationDetails_ = _participationDetails;
    }

    /// <summary>
    /// Tag 10 is info (field 1) and tag 18 is participation details (field 2). Any other tag that
    /// is neither 0 nor an end-group tag goes to ParseUnknownField.
    /// </summary>
    public TourneyStateFinished(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            info_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyInfo>(global::Sh.ServerInteraction.TourneyInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            participationDetails_ = input.ReadMessage<global::Sh.ServerInteraction.TourneyParticipationDetails>(global::Sh.ServerInteraction.TourneyParticipationDetails.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TourneyStateFinished(input, extensionRegistry); }
    public static TourneyStateFinished DefaultInstance {
      get { return defaultInstance; }
    }
    public override TourneyStateFinished DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    static TourneyStateFinished() {
      defaultInstance = new TourneyStateFinished(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }

    public global::Sh.ServerInteraction.TourneyInfo Info {
      get { return info_; }
    }
    
    public global::Sh.ServerInteraction.TourneyParticipationDetails ParticipationDetails {
      get { return participationDetails_; }
    }
    /// <summary>
    /// Writes info as field 1 and details as field 2, each only when it is non-null. When both are
    /// null nothing is written, and SerializedSize is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (info_ != null) {
        output.WriteMessage(1, info_);
      }
      if (participationDetails_ != null) {
        output.WriteMessage(2, participationDetails_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (info_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, info_);
      }
      if (participationDetails_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, participationDetails_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Each field counts as equal when both sides are null, or when this side's value Equals the
    /// other's.
    /// </summary>
    public override bool Equals(object obj) {
      TourneyStateFinished other = obj as TourneyStateFinished;
      if (other == null) return false;
      if ((info_ == null && other.info_ != null) || (info_ != null && !info_.Equals(other.info_))) return false;
      if ((participationDetails_ == null && other.participationDetails_ != null) || (participationDetails_ != null && !participationDetails_.Equals(other.participationDetails_))) return false;
      return true;
    }
    /// <summary>
    /// Both fields are passed with a present flag of true, so they go to PrintField even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("info", true, info_, writer);
      PrintField("participationDetails", true, participationDetails_, writer);
    }
  }

  /// <summary>
  /// Carries a repeated TopEntry list as field 1. Unlike the other messages it has no private
  /// parameterless constructor; its default instance comes from a null list, which becomes the
  /// shared empty collection.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySeasonLeaders : pb::GeneratedMessageLite<TourneySeasonLeaders> {
    private static readonly TourneySeasonLeaders defaultInstance;

    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry> leadersEntries_;

    public TourneySeasonLeaders(scg::IList<global::Sh.ServerInteraction.TopEntry> _leadersEntries) {
      leadersEntries_ = _leadersEntries != null ? new sco::ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry>(_leadersEntries) : pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
    }
    
    /// <summary>
    /// Tag 10 is field 1 as a length-delimited record, and each record is parsed as a TopEntry.
    /// </summary>
    public TourneySeasonLeaders(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            leadersEntries_ = input.ReadMessageArray<global::Sh.ServerInteraction.TopEntry>(tag, global::Sh.ServerInteraction.TopEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // A stream with no leaders entries leaves the list null, so it is replaced with the shared
      // empty collection that LeadersEntriesNullOrEmpty can read Count on.
      leadersEntries_ = leadersEntries_ ?? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TopEntry>();
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TourneySeasonLeaders(input, extensionRegistry); }
    public static TourneySeasonLeaders DefaultInstance {
      get { return defaultInstance; }
    }
    public override TourneySeasonLeaders DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    static TourneySeasonLeaders() {
      defaultInstance = new TourneySeasonLeaders(null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }

    public bool LeadersEntriesNullOrEmpty {
      get { return leadersEntries_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.TopEntry> LeadersEntriesList {
      get { return leadersEntries_; }
    }
    /// <summary>
    /// The list is written only when it has entries, as one tag-10 record per entry.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (leadersEntries_ != null && leadersEntries_.Count > 0) {
        output.WriteMessageArray(1, leadersEntries_);
      }
    }
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    /// <summary>
    /// Each entry adds its tag byte, a length varint and the entry's own size. For example, two
    /// entries of 5 bytes each give 2 * (1 + 1 + 5) = 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (leadersEntries_ != null) {
        foreach (global::Sh.ServerInteraction.TopEntry element in leadersEntries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Lists are equal when they are the same reference, or when they have the same count and every
    /// entry Equals its counterpart at the same index.
    /// </summary>
    public override bool Equals(object obj) {
      TourneySeasonLeaders other = obj as TourneySeasonLeaders;
      if (other == null) return false;
      if (leadersEntries_ != other.leadersEntries_) {
        if (leadersEntries_.Count != other.leadersEntries_.Count) return false;
        for (int i = 0; i < leadersEntries_.Count; i++) {
            if (!leadersEntries_[i].Equals(other.leadersEntries_[i])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("leadersEntries", leadersEntries_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
