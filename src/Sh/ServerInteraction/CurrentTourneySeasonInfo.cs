/*
 * An immutable protocol-buffer lite message describing the current tourney season: an optional
 * nested season record, an optional time until the next season starts, optional season leaders and
 * an optional player score. Instances come either from the nullable-argument constructor or from
 * the stream constructor, which fills the readonly fields tag by tag. WriteTo and
 * CalcSerializedSize then emit only fields marked present, using the field numbers 1 to 4 that the
 * parser expects. Int fields track presence with separate flags, while message fields count as
 * present when non-null.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CurrentTourneySeasonInfo : pb::GeneratedMessageLite<CurrentTourneySeasonInfo> {
    /// <summary>
    /// Shared empty instance with all four fields absent, so it serializes to zero bytes;
    /// DefaultInstance and DefaultInstanceForType both return it.
    /// </summary>
    static readonly CurrentTourneySeasonInfo defaultInstance = new CurrentTourneySeasonInfo(null, null, null, null);
    
    private readonly global::Sh.ServerInteraction.CurrentTourneySeasonInfo.Types.ActiveOrFinishedSeason currentSeason_;
    /// <summary>
    /// Presence flag for timeToNextSeasonStart_, because the int alone cannot tell an absent field
    /// from an explicit 0; WriteTo, CalcSerializedSize, Equals and PrintTo consult this flag rather
    /// than the value.
    /// </summary>
    readonly bool hasTimeToNextSeasonStart;
    private readonly int timeToNextSeasonStart_;
    private readonly global::Sh.ServerInteraction.TourneySeasonLeaders currentTop3_;
    /// <summary>
    /// Presence flag for playerScore_, used the same way as hasTimeToNextSeasonStart.
    /// </summary>
    readonly bool hasPlayerScore;
    private readonly int playerScore_;
    

    /// <summary>
    /// A null int? leaves the value at 0 and its flag false, so that field is omitted on write;
    /// null message arguments likewise mark their fields absent. Example: (season, null, null, 120)
    /// writes only fields 1 and 4.
    /// </summary>
    public CurrentTourneySeasonInfo(global::Sh.ServerInteraction.CurrentTourneySeasonInfo.Types.ActiveOrFinishedSeason _currentSeason, int? _timeToNextSeasonStart, global::Sh.ServerInteraction.TourneySeasonLeaders _currentTop3, int? _playerScore) {
      currentSeason_ = _currentSeason;
      if(_timeToNextSeasonStart != null) {
        timeToNextSeasonStart_ = _timeToNextSeasonStart.Value;
        hasTimeToNextSeasonStart = true;
      }
      currentTop3_ = _currentTop3;
      if(_playerScore != null) {
        playerScore_ = _playerScore.Value;
        hasPlayerScore = true;
      }
    }
    
    /// <summary>
    /// Reads tags until the stream reports no more, assigning each known field, so a repeated tag
    /// overwrites the earlier value. Unknown tags go to ParseUnknownField, and an end-group tag
    /// ends parsing early.
    /// </summary>
    public CurrentTourneySeasonInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 cannot encode a valid field number, so the input is rejected.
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
          // Tag 10 is field 1 shifted left by 3 with wire type 2 (length-delimited): the nested
          // season message, built from the default instance passed in as its template.
          case 10: {
            currentSeason_ = input.ReadMessage<global::Sh.ServerInteraction.CurrentTourneySeasonInfo.Types.ActiveOrFinishedSeason>(global::Sh.ServerInteraction.CurrentTourneySeasonInfo.Types.ActiveOrFinishedSeason.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // Tag 16 is field 2 with wire type 0 (varint); the read's boolean result becomes the
            // presence flag.
            hasTimeToNextSeasonStart = input.ReadInt32(out timeToNextSeasonStart_);
            break;
          }
          case 26: {
            // Tag 26 is field 3, length-delimited: the leaders message.
            currentTop3_ = input.ReadMessage<global::Sh.ServerInteraction.TourneySeasonLeaders>(global::Sh.ServerInteraction.TourneySeasonLeaders.DefaultInstance, extensionRegistry);
            break;
          }
          case 32: {
            // Tag 32 is field 4, varint, with presence taken from the read result as for field 2.
            hasPlayerScore = input.ReadInt32(out playerScore_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    
    
    static CurrentTourneySeasonInfo() {
      // Reading Tourney.Descriptor makes that type's static initialization run before this message
      // is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CurrentTourneySeasonInfo(input, extensionRegistry);
    }
    
    public static CurrentTourneySeasonInfo DefaultInstance { 
      get { return defaultInstance; } 
    }
    
    public override CurrentTourneySeasonInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Message fields have no separate flag: null means absent.
    /// </summary>
    public bool HasCurrentSeason {
      get { return currentSeason_ != null; }
    }
    public global::Sh.ServerInteraction.CurrentTourneySeasonInfo.Types.ActiveOrFinishedSeason CurrentSeason {
      get { return currentSeason_; }
    }
    
    public bool HasTimeToNextSeasonStart {
      get { return hasTimeToNextSeasonStart; }
    }
    public int TimeToNextSeasonStart {
      get { return timeToNextSeasonStart_; }
    }
    
    public bool HasCurrentTop3 {
      get { return currentTop3_ != null; }
    }
    public global::Sh.ServerInteraction.TourneySeasonLeaders CurrentTop3 {
      get { return currentTop3_; }
    }
    
    public bool HasPlayerScore {
      get { return hasPlayerScore; }
    }
    public int PlayerScore {
      get { return playerScore_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Fields go out in ascending field number, matching the order CalcSerializedSize sums them;
      // absent fields contribute no bytes.
      if (currentSeason_ != null) {
        output.WriteMessage(1, currentSeason_);
      }
      if (hasTimeToNextSeasonStart) {
        output.WriteInt32(2, timeToNextSeasonStart_);
      }
      if (currentTop3_ != null) {
        output.WriteMessage(3, currentTop3_);
      }
      if (hasPlayerScore) {
        output.WriteInt32(4, playerScore_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag bytes plus payload bytes for each present field. Example: with only playerScore =
    /// 300 present, the result is 1 tag byte + 2 varint bytes = 3; a negative int32 costs 10 varint
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (currentSeason_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, currentSeason_);
      }
      if (hasTimeToNextSeasonStart) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, timeToNextSeasonStart_);
      }
      if (currentTop3_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, currentTop3_);
      }
      if (hasPlayerScore) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, playerScore_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares presence first and values only where present, so two messages that both lack
    /// playerScore are equal whatever their stored ints; nested messages compare through their own
    /// Equals.
    /// </summary>
    public override bool Equals(object obj) {
      CurrentTourneySeasonInfo other = obj as CurrentTourneySeasonInfo;
      if (other == null) return false;
      if (currentSeason_ == null) {
        if (other.currentSeason_ != null) return false;
      } else if (!currentSeason_.Equals(other.currentSeason_)) return false;
      if (hasTimeToNextSeasonStart != other.hasTimeToNextSeasonStart || (hasTimeToNextSeasonStart && !timeToNextSeasonStart_.Equals(other.timeToNextSeasonStart_))) return false;
      if (currentTop3_ == null) {
        if (other.currentTop3_ != null) return false;
      } else if (!currentTop3_.Equals(other.currentTop3_)) return false;
      if (hasPlayerScore != other.hasPlayerScore || (hasPlayerScore && !playerScore_.Equals(other.playerScore_))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field's presence test, the same one WriteTo uses, together with its name and
    /// value.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("currentSeason", currentSeason_ != null, currentSeason_, writer);
      PrintField("timeToNextSeasonStart", hasTimeToNextSeasonStart, timeToNextSeasonStart_, writer);
      PrintField("currentTop3", currentTop3_ != null, currentTop3_, writer);
      PrintField("playerScore", hasPlayerScore, playerScore_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ActiveOrFinishedSeason : pb::GeneratedMessageLite<ActiveOrFinishedSeason> {
        /// <summary>
        /// Season 0, not finished, no time to end; since number and finished are always written,
        /// even this instance serializes to 4 bytes (2 per field).
        /// </summary>
        static readonly ActiveOrFinishedSeason defaultInstance = new ActiveOrFinishedSeason(0, false, null);
        
        private readonly int number_;
        private readonly bool finished_;
        readonly bool hasTimeToEnd;
        private readonly int timeToEnd_;
        

        private ActiveOrFinishedSeason() { }
        
        public ActiveOrFinishedSeason(int _number, bool _finished, int? _timeToEnd) {
          number_ = _number;
          finished_ = _finished;
          if(_timeToEnd != null) {
            timeToEnd_ = _timeToEnd.Value;
            hasTimeToEnd = true;
          }
        }
        
        /// <summary>
        /// Same tag loop as the outer message: tag 8 is field 1, tag 16 field 2 and tag 24 field 3,
        /// all varints.
        /// </summary>
        public ActiveOrFinishedSeason(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                // The read's boolean result is ignored because number has no presence flag; if the
                // tag never appears, number stays 0.
                input.ReadInt32(out number_);
                break;
              }
              case 16: {
                input.ReadBool(out finished_);
                break;
              }
              case 24: {
                hasTimeToEnd = input.ReadInt32(out timeToEnd_);
                break;
              }
            }
          }
          input.CheckLastTagZero();
        }
        
        
        /// <summary>
        /// Same static-initialization trigger as the outer class.
        /// </summary>
        static ActiveOrFinishedSeason() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Tourney.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ActiveOrFinishedSeason(input, extensionRegistry);
        }
        
        public static ActiveOrFinishedSeason DefaultInstance { 
          get { return defaultInstance; } 
        }
        
        public override ActiveOrFinishedSeason DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Number {
          get { return number_; }
        }
        
        public bool Finished {
          get { return finished_; }
        }
        
        public bool HasTimeToEnd {
          get { return hasTimeToEnd; }
        }
        public int TimeToEnd {
          get { return timeToEnd_; }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          // Number and finished are written even when 0 or false, so every serialized record
          // carries fields 1 and 2.
          output.WriteInt32(1, number_);
          output.WriteBool(2, finished_);
          if (hasTimeToEnd) {
            output.WriteInt32(3, timeToEnd_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          // Example: number 3, finished true and timeToEnd 3600 give 2 + 2 + (1 tag + 2 varint) =
          // 7 bytes.
          size += pb::CodedOutputStream.ComputeInt32Size(1, number_);
          size += pb::CodedOutputStream.ComputeBoolSize(2, finished_);
          if (hasTimeToEnd) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, timeToEnd_);
          }
          return size;
        }
        
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Number and finished compare directly; timeToEnd compares only when both flags are set.
        /// </summary>
        public override bool Equals(object obj) {
          ActiveOrFinishedSeason other = obj as ActiveOrFinishedSeason;
          if (other == null) return false;
          if (number_ != other.number_) return false;
          if (finished_ != other.finished_) return false;
          if (hasTimeToEnd != other.hasTimeToEnd || (hasTimeToEnd && !timeToEnd_.Equals(other.timeToEnd_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("number", true, number_, writer);
          PrintField("finished", true, finished_, writer);
          PrintField("timeToEnd", hasTimeToEnd, timeToEnd_, writer);
        }
      }
      
    }
    #endregion
    
  }
  
  #endregion
  
}
