/*
 * An immutable protocol-buffer message that holds an ordered list of TutorialState entries and
 * extends BaseResponse under field number 220. Each nested TutorialState pairs a tutorial id with
 * a current step id, and both of them are always serialized. The outer message parses repeated
 * field 1 into that list, builds each element through the nested type, and replaces an absent list
 * with a shared empty read-only collection. Sizing, writing and equality all follow the same
 * pattern: the outer type sums or compares its elements, and each element handles its own two
 * integers.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialStateResponse : pb::GeneratedMessageLite<TutorialStateResponse> {
    /// <summary>
    /// The shared default has an empty state list and serializes to zero bytes.
    /// </summary>
    private static readonly TutorialStateResponse defaultInstance = new TutorialStateResponse((scg::IList<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState>) null);
    static TutorialStateResponse() {
      // Touching the Descriptor forces static setup of LocationResponses before either type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class TutorialState : pb::GeneratedMessageLite<TutorialState> {
        private TutorialState() {
        }
        /// <summary>
        /// The default entry has tutorial id 0 and step 0.
        /// </summary>
        private static readonly TutorialState defaultInstance = new TutorialState(0, 0);
        static TutorialState() {
          object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
        }

        public TutorialState(int _tutorialId, int _currentStepId) {
          tutorialId_ = _tutorialId;
          currentStepId_ = _currentStepId;
        }

        /// <summary>
        /// The same tag loop as the outer parser, but both fields are plain ints, so no empty-list
        /// fallback is needed afterwards.
        /// </summary>
        public TutorialState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
            switch(tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  {input.CheckLastTagZero();}
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              // Tag 8 is field 1, a varint, and sets the tutorial id.
              case 8: {
                input.ReadInt32(out tutorialId_);
                break;
              }
              // Tag 16 is field 2, a varint, because (2 << 3) | 0 = 16, and sets the current step.
              case 16: {
                input.ReadInt32(out currentStepId_);
                break;
              }
            }
          }
          {input.CheckLastTagZero();}
        }

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new TutorialState(input, extensionRegistry);
        }
        public static TutorialState DefaultInstance {
          get {
            return defaultInstance;
          }
        }

        public override TutorialState DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        private readonly int tutorialId_;
        public int TutorialId {
          get { return tutorialId_; }
        }

        private readonly int currentStepId_;
        public int CurrentStepId {
          get { return currentStepId_; }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
            // Both ids are written unconditionally, so even the default entry costs 4 bytes.
            output.WriteInt32(1, tutorialId_);
            output.WriteInt32(2, currentStepId_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          {
            // For example, tutorial 3 at step 7 gives 1 + 1 bytes for each field, so 4 in total.
            size += pb::CodedOutputStream.ComputeInt32Size(1, tutorialId_);
            size += pb::CodedOutputStream.ComputeInt32Size(2, currentStepId_);
          }
          return size;
        }

        #region Lite runtime methods
        public override int GetHashCode() {
          // Every entry hashes to 0, which is still consistent with Equals.
          int hash = 0;
          return hash;
        }

        public override bool Equals(object obj) {
          TutorialState other = obj as TutorialState;
          if (other == null) return false;
          // Entries are equal only when both ids match; no list or reference shortcut is involved
          // here.
          if (tutorialId_ != other.tutorialId_) return false;
          if (currentStepId_ != other.currentStepId_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("tutorialId", true, tutorialId_, writer);
          PrintField("currentStepId", true, currentStepId_, writer);
        }
        #endregion
      }
    }

    public static global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TutorialStateResponse> Cmd;
    public const int CmdFieldNumber = 220;
    public TutorialStateResponse(scg::IList<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState> _states) {
      // A null list becomes the cached empty collection; any other list is wrapped rather than
      // copied.
      states_ = _states == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState>(_states);
    }

    public TutorialStateResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              {input.CheckLastTagZero();}
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1, length-delimited; each occurrence holds one TutorialState, parsed
          // using the nested type's DefaultInstance.
          case 10: {
            states_ = input.ReadMessageArray<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState>(tag, global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // This keeps states_ non-null when no field 1 was read, so StatesNullOrEmpty and Equals can
      // read Count.
      if (states_ == null) {
        states_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState>();
      }
      {input.CheckLastTagZero();}
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialStateResponse(input, extensionRegistry);
    }
    public static TutorialStateResponse DefaultInstance {
      get {
        return defaultInstance;
      }
    }

    public override TutorialStateResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState> states_;
    public bool StatesNullOrEmpty {
      get { return states_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState> StatesList {
      get { return states_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, which matches the zero that CalcSerializedSize returns for
      // it.
      if (states_ != null && states_.Count > 0) {
        output.WriteMessageArray(1, states_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      {
        if (states_ != null) {
          foreach (global::Sh.ServerInteraction.TutorialStateResponse.Types.TutorialState element in states_) {
            // Continuing the example, a 4-byte TutorialState adds a tag byte and a one-byte
            // length, 1 + 1 + 4 = 6, so two such states make 12.
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
        }
      }
      return size;
    }

    #region Lite runtime methods
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      TutorialStateResponse other = obj as TutorialStateResponse;
      if (other == null) return false;
      // Sharing the same collection instance, such as the cached empty one, counts as equal;
      // otherwise the lists must match in length and order, with each entry compared by tutorial
      // id and step.
      if (states_ != other.states_) {
        if (states_.Count != other.states_.Count) { return false; }
        for (int ix=0; ix < states_.Count; ix++) {
          if (!states_[ix].Equals(other.states_[ix])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // The states are printed as a single repeated field.
      PrintField("states", states_, writer);
    }
    #endregion

  }
  
}

#endregion Designer generated code
