/*
 * Defines four response messages for battle replay work. Each one is tied to a BaseResponse
 * extension through a Cmd field number from 409 to 412. A message is built either from field
 * values or by reading tags from an ICodedInputStream until the stream ends or an end-group tag
 * appears, and unknown tags go to ParseUnknownField. WriteTo and CalcSerializedSize follow the
 * same field rules, so the size always matches what is written. Equals compares field values, and
 * each static constructor reads BattleResponses.Descriptor before the type's members are used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleStatisticResponse : pb::GeneratedMessageLite<BattleStatisticResponse> {
    private BattleStatisticResponse() { }
    /// <summary>
    /// Shared empty instance with replayId 0 and both nested messages absent, returned by
    /// DefaultInstance and DefaultInstanceForType.
    /// </summary>
    static readonly BattleStatisticResponse defaultInstance = new BattleStatisticResponse(0L, null, null);

    public const int CmdFieldNumber = 409;
    /// <summary>
    /// Extension handle for field 409 of BaseResponse; it has no initializer in this class, so it
    /// stays null until something assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.BattleStatisticResponse> Cmd;
private readonly long replayId_;
private readonly global::Sh.ServerInteraction.BattleInitialState initialState_;
private readonly global::Sh.ServerInteraction.ClientBattleStatistic statistic_;
    public BattleStatisticResponse(
      long _replayId, 
      global::Sh.ServerInteraction.BattleInitialState _initialState, 
      global::Sh.ServerInteraction.ClientBattleStatistic _statistic) {
      this.replayId_ = _replayId;
      this.initialState_ = _initialState;
      this.statistic_ = _statistic;
    }

    /// <summary>
    /// Fields may arrive in any order, and a field seen twice keeps its last value. Fields missing
    /// from the stream keep their defaults: replayId 0 and both nested messages null. Each tag is
    /// the field number times 8 plus the wire type.
    /// </summary>
    public BattleStatisticResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never encodes a field, so the stream is rejected instead of being skipped.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is nested as a group, so parsing stops
            // here instead of at the end of the stream.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 8 is field 1 with varint wire type 0 (1×8+0).
          case 8: {
            input.ReadInt64(out this.replayId_);
            break;
          }
          // 18 is field 2, length-delimited (2×8+2); the next case, 26, is field 3 in the same way
          // (3×8+2).
          case 18: {
            this.initialState_ = input.ReadMessage<global::Sh.ServerInteraction.BattleInitialState>(global::Sh.ServerInteraction.BattleInitialState.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            this.statistic_ = input.ReadMessage<global::Sh.ServerInteraction.ClientBattleStatistic>(global::Sh.ServerInteraction.ClientBattleStatistic.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading BattleResponses.Descriptor forces that class's static initialization to run before
    /// this type is used; the result of the comparison is not used.
    /// </summary>
    static BattleStatisticResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleStatisticResponse(input, extensionRegistry);
    }

    #region MessageLiteUtil

    public override BattleStatisticResponse DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return DefaultInstance; }
    }

    public static BattleStatisticResponse DefaultInstance {
      get { return defaultInstance; }
    }

    #endregion

    public long ReplayId {
      get { return replayId_; }
    }

    public bool HasInitialState {
      get { return initialState_ != null; }
    }
    public global::Sh.ServerInteraction.BattleInitialState InitialState {
      get { return initialState_; }
    }

    public bool HasStatistic {
      get { return statistic_ != null; }
    }
    public global::Sh.ServerInteraction.ClientBattleStatistic Statistic {
      get { return statistic_; }
    }

    /// <summary>
    /// replayId is written even when it is 0, but a nested message is written only when non-null.
    /// After a round trip, HasInitialState and HasStatistic are therefore true exactly when the
    /// message was present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt64(1, replayId_);
      if (initialState_ != null) {
        output.WriteMessage(2, initialState_);
      }
      if (statistic_ != null) {
        output.WriteMessage(3, statistic_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Matches WriteTo field by field. Example: replayId 0 with no nested messages costs 2 bytes,
    /// one tag byte (8) and one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt64Size(1, replayId_);
      if (initialState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, initialState_);
      }
      if (statistic_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, statistic_);
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which keeps it consistent with Equals because equal objects
    /// share the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Two null nested messages count as equal; a non-null one defers to its own Equals, which
    /// receives the other side even if that side is null.
    /// </summary>
    public override bool Equals(object obj) {
      BattleStatisticResponse other = obj as BattleStatisticResponse;
      if (other == null) return false;
      if (replayId_ != other.replayId_) return false;
      if (initialState_ == null && other.initialState_ != null) return false;
      if (initialState_ != null && !initialState_.Equals(other.initialState_)) return false;
      if (statistic_ == null && other.statistic_ != null) return false;
      if (statistic_ != null && !statistic_.Equals(other.statistic_)) return false;
      return true;
    }
    /// <summary>
    /// replayId is always printed, while the nested messages are printed only when present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("replayId", true, replayId_, writer);
      PrintField("initialState", initialState_ != null, initialState_, writer);
      PrintField("statistic", statistic_ != null, statistic_, writer);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetValidationReplayIdsResponse : pb::GeneratedMessageLite<GetValidationReplayIdsResponse> {
    /// <summary>
    /// Default holds an empty id list, because the constructor turns null into the cached empty
    /// collection.
    /// </summary>
    static readonly GetValidationReplayIdsResponse defaultInstance = new GetValidationReplayIdsResponse(null);

    public const int CmdFieldNumber = 410;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.GetValidationReplayIdsResponse> Cmd;
/// <summary>
/// Never null: both constructors substitute the cached empty collection for a missing list.
/// </summary>
private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<long> replayIds_;
    public GetValidationReplayIdsResponse(
      scg::IList<long> _replayIds) {
      // A non-null list is wrapped rather than copied, so later changes to the caller's list show
      // through ReplayIdsList.
      this.replayIds_ = _replayIds == null ? pb::ReadOnlyCollectionsCache.Get<long>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<long>(_replayIds);
    }

    public GetValidationReplayIdsResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a single varint, and 10 is field 1 as a packed length-delimited
          // run (1×8+2); both forms are accepted.
          case 8:
          case 10: {
            this.replayIds_ = input.ReadInt64Array(tag);
            break;
          }
        }
      }
      // A stream with no field 1 leaves the list null, so it is replaced with the empty collection
      // to keep the non-null rule.
      if (this.replayIds_ == null) { this.replayIds_ = pb::ReadOnlyCollectionsCache.Get<long>(); }
      input.CheckLastTagZero();
    }

    static GetValidationReplayIdsResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetValidationReplayIdsResponse(input, extensionRegistry);
    }

    #region MessageLiteUtil

    public override GetValidationReplayIdsResponse DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return DefaultInstance; }
    }

    public static GetValidationReplayIdsResponse DefaultInstance {
      get { return defaultInstance; }
    }

    #endregion

    /// <summary>
    /// The list is never null, so checking Count alone covers the empty case.
    /// </summary>
    public bool ReplayIdsNullOrEmpty {
      get { return replayIds_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<long> ReplayIdsList {
      get { return replayIds_; }
    }

    /// <summary>
    /// Each id is written with its own one-byte tag, which is the 1 × Count that CalcSerializedSize
    /// adds. An empty list writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (replayIds_ != null && replayIds_.Count > 0) {
        output.WriteInt64Array(1, replayIds_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Varint bytes of every id plus one tag byte per id. Example: ids {1, 300} take 1 + 2 = 3 data
    /// bytes plus 2 tag bytes, giving 5. A negative id takes 10 data bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (long element in ReplayIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * replayIds_.Count;
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// The two lists are equal when they are the same object, or when they have the same count and
    /// the same values in the same order. {1,2} and {2,1} differ.
    /// </summary>
    public override bool Equals(object obj) {
      GetValidationReplayIdsResponse other = obj as GetValidationReplayIdsResponse;
      if (other == null) return false;
      if (replayIds_ != other.replayIds_) {
        if (replayIds_.Count != other.replayIds_.Count) { return false; }
        for (int ix = 0; ix < replayIds_.Count; ix++) {
          if (!replayIds_[ix].Equals(other.replayIds_[ix])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<long>("replayIds", replayIds_, writer);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetInitialStateFromReplayResponse : pb::GeneratedMessageLite<GetInitialStateFromReplayResponse> {
    private GetInitialStateFromReplayResponse() { }
    /// <summary>
    /// Default holds a null state, so State returns null on it.
    /// </summary>
    static readonly GetInitialStateFromReplayResponse defaultInstance = new GetInitialStateFromReplayResponse(null);

    public const int CmdFieldNumber = 411;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.GetInitialStateFromReplayResponse> Cmd;
/// <summary>
/// Null when the stream had no field 1 or the instance was built with null.
/// </summary>
private readonly global::Sh.ServerInteraction.PlayableBattleState state_;
    public GetInitialStateFromReplayResponse(
      global::Sh.ServerInteraction.PlayableBattleState _state) {
      this.state_ = _state;
    }

    public GetInitialStateFromReplayResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 10 is field 1, length-delimited (1×8+2).
          case 10: {
            this.state_ = input.ReadMessage<global::Sh.ServerInteraction.PlayableBattleState>(global::Sh.ServerInteraction.PlayableBattleState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static GetInitialStateFromReplayResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GetInitialStateFromReplayResponse(input, extensionRegistry);
    }

    #region MessageLiteUtil

    public override GetInitialStateFromReplayResponse DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return DefaultInstance; }
    }

    public static GetInitialStateFromReplayResponse DefaultInstance {
      get { return defaultInstance; }
    }

    #endregion

    public global::Sh.ServerInteraction.PlayableBattleState State {
      get { return state_; }
    }

    /// <summary>
    /// An absent state writes nothing, so the serialized size is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (state_ != null) {
        output.WriteMessage(1, state_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (state_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, state_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// A null state equals only another null state; otherwise the comparison defers to the state's
    /// own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      GetInitialStateFromReplayResponse other = obj as GetInitialStateFromReplayResponse;
      if (other == null) return false;
      if (state_ == null && other.state_ != null) return false;
      if (state_ != null && !state_.Equals(other.state_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Presence is passed as true, so state is printed even when it is null.
      PrintField("state", true, state_, writer);
    }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ValidateBattleResultResponse : pb::GeneratedMessageLite<ValidateBattleResultResponse> {
    private ValidateBattleResultResponse() { }
    /// <summary>
    /// Default reports success as false.
    /// </summary>
    static readonly ValidateBattleResultResponse defaultInstance = new ValidateBattleResultResponse(false);

    public const int CmdFieldNumber = 412;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.ValidateBattleResultResponse> Cmd;
private readonly bool success_;
    public ValidateBattleResultResponse(
      bool _success) {
      this.success_ = _success;
    }

    public ValidateBattleResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // 8 is field 1, varint (1×8+0); the value is read into success_ as a bool.
          case 8: {
            input.ReadBool(out this.success_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ValidateBattleResultResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.BattleResponses.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ValidateBattleResultResponse(input, extensionRegistry);
    }

    #region MessageLiteUtil

    public override ValidateBattleResultResponse DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return DefaultInstance; }
    }

    public static ValidateBattleResultResponse DefaultInstance {
      get { return defaultInstance; }
    }

    #endregion

    public bool Success {
      get { return success_; }
    }

    /// <summary>
    /// success is written even when false, costing 2 bytes: tag 8 and one value byte.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteBool(1, success_);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeBoolSize(1, success_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Instances are equal exactly when their success flags match.
    /// </summary>
    public override bool Equals(object obj) {
      ValidateBattleResultResponse other = obj as ValidateBattleResultResponse;
      if (other == null) return false;
      if (success_ != other.success_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("success", true, success_, writer);
    }
  }
  #endregion
}

#endregion Designer generated code
