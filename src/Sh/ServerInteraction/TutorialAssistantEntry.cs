/*
 * Holds one immutable tutorial-assistant record and converts it to and from the protocol buffer
 * wire format. The record is an integer id plus an optional nested State message, which carries a
 * show count and two optional timestamps. Values come either from the public constructors or from
 * the stream constructors, which loop over tags and fill the readonly fields. WriteTo and
 * CalcSerializedSize then emit and measure the same fields in field-number order. The outer entry
 * reads the nested State through ReadMessage and leaves its writing, equality and printing to
 * State's own methods.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialAssistantEntry : pb::GeneratedMessageLite<TutorialAssistantEntry> {
    /// <summary>
    /// Shared empty value returned by DefaultInstance: id 0 and no State, so HasState is false.
    /// </summary>
    private static readonly TutorialAssistantEntry defaultInstance = new TutorialAssistantEntry(0, null);

    // Required fields
    private readonly int id_;
    /// <summary>
    /// Null means the State field was absent; HasState, WriteTo, CalcSerializedSize, Equals and
    /// PrintTo all test for null rather than a separate flag.
    /// </summary>
    private readonly global::Sh.ServerInteraction.TutorialAssistantEntry.Types.State state_;

    private TutorialAssistantEntry() {
      
    }

    /// <summary>
    /// Passing null for _state produces an entry with no State; neither argument is otherwise
    /// checked.
    /// </summary>
    public TutorialAssistantEntry(int _id, global::Sh.ServerInteraction.TutorialAssistantEntry.Types.State _state) {
      this.id_ = _id;
      this.state_ = _state;}

    /// <summary>
    /// Reads tags until ReadTag reports no more input, writing straight into the readonly fields,
    /// which C# permits only inside a constructor.
    /// </summary>
    public TutorialAssistantEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A tag is field number times 8 plus wire type: 8 is field 1 as a varint and 18 is field 2
        // as a length-delimited message.
        switch(tag) {
          case 0:
            // A zero tag is never valid in the wire format, so the input is rejected.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag ends this message when it is embedded as a group, so parsing
            // returns without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              
              return;
            }
            // Fields this type does not know are passed to the base class instead of failing the
            // parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // If field 1 appears more than once, the later value overwrites the earlier one.
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // State.DefaultInstance is passed as the prototype for reading the nested message; a
            // second field 2 replaces the earlier State rather than merging with it.
            state_ = input.ReadMessage<global::Sh.ServerInteraction.TutorialAssistantEntry.Types.State>(global::Sh.ServerInteraction.TutorialAssistantEntry.Types.State.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class State : pb::GeneratedMessageLite<State> {
        /// <summary>
        /// Empty State: show count 0 and both timestamps flagged absent.
        /// </summary>
        private static readonly State defaultInstance = new State(0, null, null);

        // Required fields

        // Optional fields
        private readonly bool hasLastTriggeredTimestamp;
        /// <summary>
        /// Each optional timestamp pairs a value with a has-flag; the value stays 0 when absent,
        /// and only the flag decides whether it is written, compared or shown as present.
        /// </summary>
        private readonly int lastTriggeredTimestamp_ = 0;
        private readonly bool hasLastShowTimestamp;
        private readonly int lastShowTimestamp_ = 0;
        /// <summary>
        /// Required show count, always written and compared, even when 0.
        /// </summary>
        private readonly int showCount_;

        private State() {
          
        }

        /// <summary>
        /// A null timestamp leaves its flag false and its value 0; for example State(2, 100, null)
        /// sets only the triggered timestamp, so WriteTo emits fields 1 and 3.
        /// </summary>
        public State(int _showCount, int? _lastTriggeredTimestamp, int? _lastShowTimestamp) {
          if (_lastTriggeredTimestamp.HasValue) {
            this.lastTriggeredTimestamp_ = _lastTriggeredTimestamp.Value;
            this.hasLastTriggeredTimestamp = true;
          }
          if (_lastShowTimestamp.HasValue) {
            this.lastShowTimestamp_ = _lastShowTimestamp.Value;
            this.hasLastShowTimestamp = true;
          }
          this.showCount_ = _showCount;}

        public State(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            // Tags 8, 16 and 24 are fields 1, 2 and 3 encoded as varints.
            switch(tag) {
              case 0:
                throw pb::InvalidProtocolBufferException.InvalidTag();
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                // The has-flag takes ReadInt32's return value, so it is set only when the read
                // reports success.
                hasLastTriggeredTimestamp = input.ReadInt32(out lastTriggeredTimestamp_);
                break;
              }
              case 16: {
                hasLastShowTimestamp = input.ReadInt32(out lastShowTimestamp_);
                break;
              }
              case 24: {
                input.ReadInt32(out showCount_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        /// <summary>
        /// Reading the Descriptor property makes the TutorialAssistant descriptor class run its
        /// static setup before this type is used; the comparison result is discarded.
        /// </summary>
        static State() {
          object.ReferenceEquals(global::Sh.ServerInteraction.Proto.TutorialAssistant.Descriptor, null);
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new State(input, extensionRegistry);
        }

        public static State DefaultInstance {
          get {
            return defaultInstance;
          }
        }

        public override State DefaultInstanceForType {
          get {
            return DefaultInstance;
          }
        }

        public bool HasLastTriggeredTimestamp {
          get { return hasLastTriggeredTimestamp; }
        }
        public int LastTriggeredTimestamp {
          get { return lastTriggeredTimestamp_; }
        }

        public bool HasLastShowTimestamp {
          get { return hasLastShowTimestamp; }
        }
        public int LastShowTimestamp {
          get { return lastShowTimestamp_; }
        }

        public int ShowCount {
          get { return showCount_; }
        }

        /// <summary>
        /// Fields go out in ascending number order: timestamps only when flagged, show count
        /// unconditionally.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          if (hasLastTriggeredTimestamp) {
            output.WriteInt32(1, lastTriggeredTimestamp_);
          }
          if (hasLastShowTimestamp) {
            output.WriteInt32(2, lastShowTimestamp_);
          }
          output.WriteInt32(3, showCount_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        /// <summary>
        /// Must stay in step with WriteTo. With only showCount 3 the size is 2, one tag byte and
        /// one value byte; adding lastTriggeredTimestamp 300 adds a tag byte and a two-byte varint,
        /// giving 5. A negative int32 takes ten value bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          if (hasLastTriggeredTimestamp) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, lastTriggeredTimestamp_);
          }
          if (hasLastShowTimestamp) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, lastShowTimestamp_);
          }
          size += pb::CodedOutputStream.ComputeInt32Size(3, showCount_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// An optional field matches only if both flags agree and, when set, both values agree; an
        /// unset value is ignored, while show count is always compared.
        /// </summary>
        public override bool Equals(object obj) {
          State other = obj as State;
          if (other == null) return false;
          if (hasLastTriggeredTimestamp != other.hasLastTriggeredTimestamp || (hasLastTriggeredTimestamp && !lastTriggeredTimestamp_.Equals(other.lastTriggeredTimestamp_))) return false;
          if (hasLastShowTimestamp != other.hasLastShowTimestamp || (hasLastShowTimestamp && !lastShowTimestamp_.Equals(other.lastShowTimestamp_))) return false;
          if (showCount_ != other.showCount_) return false;
          return true;
        }

        /// <summary>
        /// Each timestamp's has-flag is passed as PrintField's presence argument, and show count is
        /// passed as always present.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("lastTriggeredTimestamp", hasLastTriggeredTimestamp, lastTriggeredTimestamp_, writer);
          PrintField("lastShowTimestamp", hasLastShowTimestamp, lastShowTimestamp_, writer);
          PrintField("showCount", true, showCount_, writer);
        }
      }

    }

    public int Id {
      get { return id_; }
    }
    /// <summary>
    /// Presence is derived from state_ being non-null, not from a stored flag.
    /// </summary>
    public bool HasState {
      get { return state_ != null; }
    }
    public global::Sh.ServerInteraction.TutorialAssistantEntry.Types.State State {
      get { return state_; }
    }

    /// <summary>
    /// Field 1 is written even when id is 0; field 2 is written as a nested message only when a
    /// State exists.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      if (state_ != null) {
        output.WriteMessage(2, state_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Id 5 with no State gives 2 bytes, one tag byte plus one varint byte; a State adds its tag, a
    /// length prefix and its own size through ComputeMessageSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (state_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, state_);
      }
      return size;
    }

    /// <summary>
    /// Touching the descriptor runs that class's static setup before this type is used; the result
    /// is unused.
    /// </summary>
    static TutorialAssistantEntry() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Proto.TutorialAssistant.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialAssistantEntry(input, extensionRegistry);
    }

    public static TutorialAssistantEntry DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override TutorialAssistantEntry DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// A null State here equals only a null State on the other side; a non-null State defers to
    /// State.Equals, which returns false when given null.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialAssistantEntry other = obj as TutorialAssistantEntry;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (state_ == null && other.state_ != null || state_ != null && !state_.Equals(other.state_)) return false;
      return true;
    }

    /// <summary>
    /// The State is shown as present only when non-null, and the id always.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("state", state_ != null, state_, writer);
    }
  }
  
  #endregion
  
}
#endregion Designer generated code
