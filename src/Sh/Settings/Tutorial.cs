/*
 * Defines immutable protocol-buffer messages for tutorial data. A TutorialStep carries an id, a UI
 * state, ordered substeps and rewards. Each substep is a TutorialActionsContainer holding
 * TutorialAction entries, and each action has a type, an optional max duration, and extension
 * payloads such as the two messages declared at numbers 101 and 102. Every class can be built from
 * values or parsed from an ICodedInputStream by a tag-dispatch loop, and WriteTo and
 * CalcSerializedSize walk the same fields back out. Each class keeps a static DefaultInstance,
 * which serves as the prototype when nested messages are read.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.Settings {
  /// <summary>
  /// Holds one ordered list of TutorialAction messages under field 1; TutorialStep uses it as the
  /// element type of its substeps, so one container is one substep.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialActionsContainer : global::Google.ProtocolBuffers.GeneratedMessageLite<TutorialActionsContainer> {
    /// <summary>
    /// Null becomes an empty collection, so actions_ is not null afterwards and ActionsNullOrEmpty
    /// can read Count directly. A non-null list is wrapped by ReadOnlyCollection rather than
    /// copied, so later edits to the caller's list show through this message.
    /// </summary>
    public TutorialActionsContainer(scg::IList<global::Sh.Settings.TutorialAction> _actions) {
      actions_ = _actions == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialAction>() : new sco::ReadOnlyCollection<global::Sh.Settings.TutorialAction>(_actions);
    }
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag arrives. A tag packs field number and
    /// wire type as (field &lt;&lt; 3) | type, so 10 is field 1, length-delimited. Tag 0 is never a
    /// legal tag and throws; any other unrecognised tag goes to ParseUnknownField.
    /// </summary>
    public TutorialActionsContainer(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group inside an outer one, so
            // parsing returns at once and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // The returned collection replaces actions_ outright, with the TutorialAction default
            // instance as the prototype for each element read.
            actions_ = input.ReadMessageArray(tag, global::Sh.Settings.TutorialAction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Input with no field 1, for example an empty stream, leaves actions_ null here; the empty
      // collection restores the non-null state the accessors depend on.
      if (actions_ == null) {
        actions_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialAction>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialActionsContainer(input, extensionRegistry);
    }
    
    /// <summary>
    /// Built through the public constructor with a null list, so the default container holds an
    /// empty action list.
    /// </summary>
    private static readonly TutorialActionsContainer defaultInstance = new TutorialActionsContainer(((scg::IList<global::Sh.Settings.TutorialAction>) null));
    /// <summary>
    /// Reading Descriptor makes Proto.Tutorial run its type initialization when this type is first
    /// used; the comparison's result is discarded. An explicit static constructor also stops the
    /// runtime from running the field initializers ahead of first use.
    /// </summary>
    static TutorialActionsContainer() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    public static TutorialActionsContainer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialActionsContainer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region message fields
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TutorialAction> actions_;
    /// <summary>
    /// Checks only Count, because both the value constructor and the stream constructor's fallback
    /// replace a null list with an empty one.
    /// </summary>
    public bool ActionsNullOrEmpty {
      get { return actions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TutorialAction> ActionsList {
      get { return actions_; }
    }
    #endregion
    
    #region message methods
    /// <summary>
    /// Writes nothing for an empty list, so an empty container serializes to zero bytes, and
    /// reading zero bytes back gives an empty list through the stream constructor's fallback.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (actions_ != null && actions_.Count > 0) {
        output.WriteMessageArray(1, actions_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums each element's framed size: ComputeMessageSize counts field 1's tag byte, the length
    /// prefix and the element's own bytes, so a 3-byte action adds 1 + 1 + 3 = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (actions_ != null) {
        foreach (global::Sh.Settings.TutorialAction i in actions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, i);
        }
      }
      
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which keeps equal messages at equal hash codes however Equals
    /// compares them.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares element by element using each TutorialAction's Equals, after a reference check that
    /// skips the loop when both sides hold the same collection. Lists [a, b] and [a] fail on Count
    /// before any element is compared.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialActionsContainer other = obj as TutorialActionsContainer;
      if (other == null) return false;
      if (actions_ != other.actions_) {
        if (actions_.Count != other.actions_.Count) return false;
        for (int ix=0; ix < actions_.Count; ix++) {
          if (!actions_[ix].Equals(other.actions_[ix])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("actions", actions_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// One tutorial step: a numeric id (field 1), a UI state (field 2), ordered substeps (field 3)
  /// each a TutorialActionsContainer, and rewards (field 4).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialStep : global::Google.ProtocolBuffers.GeneratedMessageLite<TutorialStep> {
    /// <summary>
    /// Leaves id_ and uiState_ at zero and sets both lists to empty collections, keeping the
    /// non-null state the list accessors read.
    /// </summary>
    private TutorialStep() {
      substeps_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
    }
    /// <summary>
    /// Null lists become empty collections; non-null ones are wrapped, not copied.
    /// </summary>
    public TutorialStep(
      int _id,
      global::Sh.Settings.TutorialShowUiState _uiState,
      scg::IList<global::Sh.Settings.TutorialActionsContainer> _substeps,
      scg::IList<global::Sh.Settings.Reward> _rewards) {
        id_ = _id;
        uiState_ = _uiState;
        substeps_ = _substeps == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>() : new sco::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer>(_substeps);
        rewards_ = _rewards == null ? global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>() : new sco::ReadOnlyCollection<global::Sh.Settings.Reward>(_rewards);
    }
    /// <summary>
    /// Same loop shape as TutorialActionsContainer's parser. Tag 8 is field 1 and 16 is field 2,
    /// both varints; 26 and 34 are fields 3 and 4, both length-delimited. When field 2 is absent,
    /// uiState_ keeps the zero value of TutorialShowUiState, which matches the default instance's
    /// TUTORIAL_UI_ALL only if that member is zero.
    /// </summary>
    public TutorialStep(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // The out argument writes straight into the readonly field, which C# allows inside a
            // constructor; if field 1 appears twice, the last value read stays.
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadEnum(ref uiState_);
            break;
          }
          case 26: {
            substeps_ = input.ReadMessageArray(tag, global::Sh.Settings.TutorialActionsContainer.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            rewards_ = input.ReadMessageArray(tag, global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Fields 3 and 4 may be missing from the stream; missing ones fall back to empty collections
      // so SubstepsNullOrEmpty and RewardsNullOrEmpty can read Count.
      if (substeps_ == null) {
        substeps_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      }
      if (rewards_ == null) {
        rewards_ = global::Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Reward>();
      }
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialStep(input, extensionRegistry);
    }
    
    /// <summary>
    /// The default step has id 0, TUTORIAL_UI_ALL, and no substeps or rewards.
    /// </summary>
    private static readonly TutorialStep defaultInstance = new TutorialStep(0, global::Sh.Settings.TutorialShowUiState.TUTORIAL_UI_ALL, ((scg::IList<global::Sh.Settings.TutorialActionsContainer>) null), ((scg::IList<global::Sh.Settings.Reward>) null));
    /// <summary>
    /// Same Descriptor access as in TutorialActionsContainer, for the same initialization reason.
    /// </summary>
    static TutorialStep() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    public static TutorialStep DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialStep DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region message fields
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    private readonly global::Sh.Settings.TutorialShowUiState uiState_;
    public global::Sh.Settings.TutorialShowUiState UiState {
      get { return uiState_; }
    }
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> substeps_;
    public bool SubstepsNullOrEmpty {
      get { return substeps_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> SubstepsList {
      get { return substeps_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Reward> rewards_;
    public bool RewardsNullOrEmpty {
      get { return rewards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Reward> RewardsList {
      get { return rewards_; }
    }
    #endregion
    
    #region message methods
    /// <summary>
    /// Id and UI state are written every time, even at zero, since they have no presence flag; each
    /// list is written only when it has elements. The default instance therefore still produces
    /// both scalar fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) uiState_, uiState_);
      if (substeps_ != null && substeps_.Count > 0) {
        output.WriteMessageArray(3, substeps_);
      }
      if (rewards_ != null && rewards_.Count > 0) {
        output.WriteMessageArray(4, rewards_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must match what WriteTo emits field for field; empty lists add nothing here, just as WriteTo
    /// skips them. Example: id 5 costs 1 tag byte plus 1 value byte, 2 in all, while a negative id
    /// is sign-extended to a 10-byte varint and costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) UiState);
      if (substeps_ != null) {
        foreach (global::Sh.Settings.TutorialActionsContainer i in substeps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, i);
        }
      }
      if (rewards_ != null) {
        foreach (global::Sh.Settings.Reward i in rewards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, i);
        }
      }
      
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Checks the scalars first, then each list in order. A step whose substeps match but whose
    /// second reward differs returns false only after walking every substep.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialStep other = obj as TutorialStep;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (uiState_ != other.uiState_) return false;
      if (substeps_ != other.substeps_) {
        if (substeps_.Count != other.substeps_.Count) return false;
        for (int ix=0; ix < substeps_.Count; ix++) {
          if (!substeps_[ix].Equals(other.substeps_[ix])) return false;
        }
      }
      if (rewards_ != other.rewards_) {
        if (rewards_.Count != other.rewards_.Count) return false;
        for (int ix=0; ix < rewards_.Count; ix++) {
          if (!rewards_[ix].Equals(other.rewards_[ix])) return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Passes true for the scalar fields, where TutorialAction passes its presence flag for
    /// maxDurationSec.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("uiState", true, uiState_, writer);
      PrintField("substeps", substeps_, writer);
      PrintField("rewards", rewards_, writer);
    }
    #endregion
    
  }
  /// <summary>
  /// A single tutorial action: a Type (field 1), an optional max duration in seconds (field 2), and
  /// extensions; the two message classes below declare extension numbers 101 and 102 against it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialAction : pb::ExtendableMessageLite<global::Sh.Settings.TutorialAction> {
    /// <summary>
    /// Leaves type_ at its field initializer value and no duration set.
    /// </summary>
    private TutorialAction() { }
    /// <summary>
    /// A null duration leaves hasMaxDurationSec false and maxDurationSec_ zero, which keeps an
    /// absent duration apart from an explicit 0: (type, 0) sets the flag, (type, null) does not.
    /// </summary>
    public TutorialAction(
      global::Sh.Settings.TutorialAction.Types.Type _type,
      int? _maxDurationSec = null) {
        type_ = _type;
        
        if (_maxDurationSec.HasValue) {
          maxDurationSec_ = _maxDurationSec.Value;
          hasMaxDurationSec = true;
        }
        
    }
    /// <summary>
    /// Tag 8 (field 1, varint) fills type_ and tag 16 (field 2, varint) fills the duration; every
    /// other tag goes to ParseUnknownField along with the extension registry.
    /// </summary>
    public TutorialAction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref type_);
            break;
          }
          case 16: {
            // The flag takes ReadInt32's return value, so presence is recorded only when the read
            // reports success.
            hasMaxDurationSec = input.ReadInt32(out maxDurationSec_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialAction(input, extensionRegistry);
    }
    
    #region Nested Types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Has no member with value 0; type_'s initializer gives a stream without field 1 a named
      /// value instead of 0.
      /// </summary>
      public enum Type {
        TUTORIAL_START_MAIN_TUTORIAL_BATTLE = 1,
        TUTORIAL_START_MAIN_TUTORIAL_LOCATION = 2,
        TUTORIAL_SHOW_NPC = 3,
        TUTORIAL_CLICK_UI = 4,
        TUTORIAL_CLICK_UNIT = 5,
        TUTORIAL_DRAG_UNIT = 6,
        TUTORIAL_EQUIP_UNIT = 7,
        TUTORIAL_CLICK_ROOM = 8,
        TUTORIAL_SHOW_ARROW_UI = 11,
        TUTORIAL_SHOW_ARROW_UNIT = 12,
        TUTORIAL_SHOW_ARROW_ROOM = 13,
        TUTORIAL_FORCE_UPGRADE = 14,
        TUTORIAL_WAIT_CLOSE_ALL_WINDOWS = 15,
        TUTORIAL_BUY_SHOP_GOOD = 16,
        TUTORIAL_OPEN_CHEST = 17,
        TUTORIAL_GO_TO_PVE = 18,
        TUTORIAL_SHOW_CUSTOM_ROOM = 19,
        TUTORIAL_UPGRADE_CUSTOM_ROOM = 20,
        TUTORIAL_SHOW_UNIT_IN_CUSTOM_ROOM = 21,
        TUTORIAL_GO_TO_AVAILABLE_BATTLE = 22,
        TUTORIAL_CAMERA_TWEEN_TO = 23,
        TUTORIAL_DRAG_QUEUED_UNIT = 24,
        TUTORIAL_SHOW_ARROW_ON_LOCATION_OBJECT = 25,
        TUTORIAL_CLAIM_QUEST_REWARD = 26,
        TUTORIAL_OPEN_UNIT_INFO = 27,
        TUTORIAL_SCROLL_TO_UI_ELEMENT = 28,
        TUTORIAL_DIALOG_WAIT_TO_FINISH = 29,
        TUTORIAL_CHANGE_GAME_STATE = 30,
        TUTORIAL_START_CUSTOM_DIALOG_TUTORIAL = 31,
        TUTORIAL_SWIPE_GLOBAL_MAP = 32,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Passing null leaves the default instance with HasMaxDurationSec false and a value of 0. It
    /// is therefore equal to an action built with a null duration.
    /// </summary>
    private static readonly TutorialAction defaultInstance = new TutorialAction(global::Sh.Settings.TutorialAction.Types.Type.TUTORIAL_START_MAIN_TUTORIAL_BATTLE, ((int?) null));
    /// <summary>
    /// Same Descriptor access as the other message classes in this file.
    /// </summary>
    static TutorialAction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    public static TutorialAction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialAction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region message fields
    /// <summary>
    /// Stays TUTORIAL_START_MAIN_TUTORIAL_BATTLE whenever the stream has no field 1.
    /// </summary>
    private readonly global::Sh.Settings.TutorialAction.Types.Type type_ = global::Sh.Settings.TutorialAction.Types.Type.TUTORIAL_START_MAIN_TUTORIAL_BATTLE;
    public global::Sh.Settings.TutorialAction.Types.Type Type {
      get { return type_; }
    }
    
    private readonly int maxDurationSec_;
    private readonly bool hasMaxDurationSec;
    public bool HasMaxDurationSec {
      get { return hasMaxDurationSec; }
    }
    public int MaxDurationSec {
      get { return maxDurationSec_; }
    }
    #endregion
    
    #region message methods
    /// <summary>
    /// Regular fields go out before extensions, so fields 1 and 2 precede extension numbers such as
    /// 101 and 102. The WriteUntil limit 536870912 is 2^29, one past the largest legal protobuf
    /// field number, so every extension is written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<global::Sh.Settings.TutorialAction>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      if (hasMaxDurationSec) {
        output.WriteInt32(2, maxDurationSec_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Adds ExtensionsSerializedSize so the total matches WriteTo, extensions included. Example:
    /// type 4 with duration 30 costs 2 + 2 = 4 bytes before extensions.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasMaxDurationSec) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, maxDurationSec_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Two actions with no duration are equal whatever maxDurationSec_ holds, while one with
    /// duration 30 and one without differ on the flag alone. Matching types and durations still go
    /// on to the base class comparison.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialAction other = obj as TutorialAction;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (hasMaxDurationSec != other.hasMaxDurationSec || hasMaxDurationSec && !maxDurationSec_.Equals(other.maxDurationSec_)) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("maxDurationSec", hasMaxDurationSec, maxDurationSec_, writer);
      base.PrintTo(writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Extension payload carried on TutorialAction at number 101, holding a single customBattleId in
  /// field 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialStartMainTutorialBattle : global::Google.ProtocolBuffers.GeneratedMessageLite<TutorialStartMainTutorialBattle> {
    private TutorialStartMainTutorialBattle() { }
    /// <summary>
    /// There is no presence flag, so after a round trip a 0 id cannot be told apart from an absent
    /// one.
    /// </summary>
    public TutorialStartMainTutorialBattle(
      int _customBattleId) {
        customBattleId_ = _customBattleId;
    }
    public TutorialStartMainTutorialBattle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out customBattleId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialStartMainTutorialBattle(input, extensionRegistry);
    }
    
    private static readonly TutorialStartMainTutorialBattle defaultInstance = new TutorialStartMainTutorialBattle(0);
    /// <summary>
    /// Same Descriptor access as the other message classes in this file.
    /// </summary>
    static TutorialStartMainTutorialBattle() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    public static TutorialStartMainTutorialBattle DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialStartMainTutorialBattle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Static and writable; this class declares it but does not assign it.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialStartMainTutorialBattle> Ext;
    #region message fields
    private readonly int customBattleId_;
    public int CustomBattleId {
      get { return customBattleId_; }
    }
    #endregion
    
    #region message methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Always writes field 1, even for 0, so the default instance encodes as two bytes: tag 8,
      // then 0.
      output.WriteInt32(1, customBattleId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Tag byte plus varint value: customBattleId 300 costs 1 + 2 = 3 bytes, and a negative id
    /// costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, customBattleId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Compares only customBattleId, so two payloads holding the same id are equal even when they
    /// are different instances.
    /// </summary>
    public override bool Equals(object obj) {
      TutorialStartMainTutorialBattle other = obj as TutorialStartMainTutorialBattle;
      if (other == null) return false;
      if (customBattleId_ != other.customBattleId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("customBattleId", true, customBattleId_, writer);
    }
    #endregion
    
  }
  
  /// <summary>
  /// Same layout and parsing as TutorialStartMainTutorialBattle, declared at extension number 102
  /// instead of 101.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialStartMainTutorialLocation : global::Google.ProtocolBuffers.GeneratedMessageLite<TutorialStartMainTutorialLocation> {
    private TutorialStartMainTutorialLocation() { }
    public TutorialStartMainTutorialLocation(
      int _customBattleId) {
        customBattleId_ = _customBattleId;
    }
    public TutorialStartMainTutorialLocation(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out customBattleId_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialStartMainTutorialLocation(input, extensionRegistry);
    }
    
    private static readonly TutorialStartMainTutorialLocation defaultInstance = new TutorialStartMainTutorialLocation(0);
    static TutorialStartMainTutorialLocation() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    public static TutorialStartMainTutorialLocation DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialStartMainTutorialLocation DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Distinct from the battle payload's 101, so both extensions can sit on the same
    /// TutorialAction without clashing.
    /// </summary>
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.TutorialAction, global::Sh.Settings.TutorialStartMainTutorialLocation> Ext;
    #region message fields
    private readonly int customBattleId_;
    public int CustomBattleId {
      get { return customBattleId_; }
    }
    #endregion
    
    #region message methods
    /// <summary>
    /// Like the battle payload, writes field 1 even when it is 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, customBattleId_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, customBattleId_);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      TutorialStartMainTutorialLocation other = obj as TutorialStartMainTutorialLocation;
      if (other == null) return false;
      if (customBattleId_ != other.customBattleId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("customBattleId", true, customBattleId_, writer);
    }
    #endregion
    
  }
  
}
