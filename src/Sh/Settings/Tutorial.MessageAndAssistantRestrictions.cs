/*
 * Defines immutable protocol-buffer lite messages for a tutorial and for assistant restrictions.
 * Each message can parse itself from a coded stream, write itself back, report its encoded size
 * and compare itself field by field. Tutorial holds an id, three read-only lists (triggers, steps,
 * restrictions) and two optional booleans, each paired with a has-flag that decides whether it is
 * written, compared and printed. AssistantRestriction carries a type and an optional assistant id
 * and accepts extensions. The TriggeredTime and ShownTime payloads attach to it through Ext
 * handles numbered 101 and 102. All fields are readonly and set only in constructors, and WriteTo
 * must stay in step with CalcSerializedSize so the reported size matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  /// <summary>
  /// Immutable tutorial: every field is readonly, so a different tutorial means a new instance from
  /// the public or the stream constructor. The three list fields are non-null once any constructor
  /// finishes, which Equals and the NullOrEmpty properties rely on.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Tutorial : pb::GeneratedMessageLite<Tutorial> {
    /// <summary>
    /// Starts every list at the shared empty read-only collection so Count checks work without null
    /// tests.
    /// </summary>
    private Tutorial() {
      triggers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trigger>();
      steps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialStep>();
      restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }
    
    /// <summary>
    /// Null list arguments become the shared empty collection. Non-null lists are wrapped in a
    /// ReadOnlyCollection, which is a view over the caller's list, so later changes to that list
    /// show through.
    /// </summary>
    public Tutorial(int _id, global::System.Collections.Generic.IList<global::Sh.Settings.Trigger> _triggers, global::System.Collections.Generic.IList<global::Sh.Settings.TutorialStep> _steps, global::System.Nullable<bool> _skipOnReload, global::System.Nullable<bool> _resetToMainScreen, global::System.Collections.Generic.IList<global::Sh.Settings.Restriction> _restrictions) {
      id_ = _id;
      triggers_ = _triggers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trigger>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Trigger>(_triggers);
      steps_ = _steps == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialStep>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TutorialStep>(_steps);
      // A null nullable leaves the has-flag false, so the value is omitted by WriteTo and ignored
      // by Equals. For example, passing null for _skipOnReload keeps SkipOnReload false with
      // HasSkipOnReload false.
      if (_skipOnReload.HasValue) {
        skipOnReload_ = _skipOnReload.Value;
        hasSkipOnReload = true;
      }
      if (_resetToMainScreen.HasValue) {
        resetToMainScreen_ = _resetToMainScreen.Value;
        hasResetToMainScreen = true;
      }
      restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
    }
    
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag closes this message. Each tag packs
    /// (field &lt;&lt; 3) | wireType, so 8 is field 1 as a varint, 18, 26 and 50 are fields 2, 3
    /// and 6 length-delimited, and 32 and 40 are fields 4 and 5 as varints.
    /// </summary>
    public Tutorial(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {      
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          // A tag of 0 is never valid in the wire format, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was embedded as a group, so parsing
            // ends here.
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            
            // Any other tag goes to ParseUnknownField with the extension registry, including a
            // known field number arriving with a different wire type (field 1 length-delimited
            // would be tag 10).
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // Each occurrence of tag 18 assigns the collection returned by ReadMessageArray, with
            // Trigger.DefaultInstance passed as the element template.
            triggers_ = input.ReadMessageArray<global::Sh.Settings.Trigger>(_tag, global::Sh.Settings.Trigger.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            steps_ = input.ReadMessageArray<global::Sh.Settings.TutorialStep>(_tag, global::Sh.Settings.TutorialStep.DefaultInstance, extensionRegistry);
            
            break;
          }
          case 32: {
            // The has-flag takes ReadBool's return value, so it is set only when a value was read.
            hasSkipOnReload = input.ReadBool(out skipOnReload_);
            break;
          }
          case 40: {
            hasResetToMainScreen = input.ReadBool(out resetToMainScreen_);
            break;
          }
          case 50: {
            restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(_tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            
            break;
          }
        }
      }
      
      // Lists whose fields never appeared in the stream are still null at this point. Replacing
      // them with the shared empty collections restores the non-null rule the rest of the class
      // assumes.
      if (triggers_ == null) {
        triggers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trigger>();
      }
      if (steps_ == null) {
        steps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialStep>();
      }
      if (restrictions_ == null) {
        restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      // Asks the stream to verify that the last tag read was zero, which holds when the loop
      // stopped at end of input.
      input.CheckLastTagZero();}
    
    /// <summary>
    /// The shared default has id 0 and empty lists. Because it receives non-null false and true, it
    /// reports both booleans as present, with SkipOnReload false and ResetToMainScreen true.
    /// </summary>
    private static readonly Tutorial defaultInstance = new Tutorial(0, null, null, false, true, null);
    
    /// <summary>
    /// Reading the Descriptor property runs the static initialization of the Proto.Tutorial class
    /// before a Tutorial is used; the comparison result is discarded.
    /// </summary>
    static Tutorial() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Tutorial.Descriptor, null);
    }
    
    /// <summary>
    /// Lets a caller holding any Tutorial, such as DefaultInstance, parse another one without
    /// naming the constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Tutorial(input, extensionRegistry);
    }
    
    public static Tutorial DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Tutorial DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly int id_;
    public int Id {
      get { return id_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Trigger> triggers_;
    /// <summary>
    /// Because triggers_ is non-null after construction, only the count is checked despite the
    /// property name.
    /// </summary>
    public bool TriggersNullOrEmpty {
      get { return triggers_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Trigger> TriggersList {
      get { return triggers_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TutorialStep> steps_;
    public bool StepsNullOrEmpty {
      get { return steps_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.TutorialStep> StepsList {
      get { return steps_; }
    }
    
    private readonly bool hasSkipOnReload;
    private readonly bool skipOnReload_;
    public bool HasSkipOnReload {
      get { return hasSkipOnReload; }
    }
    public bool SkipOnReload {
      get { return skipOnReload_; }
    }
    
    private readonly bool hasResetToMainScreen;
    /// <summary>
    /// The initializer runs before any constructor body. A Tutorial parsed without field 5
    /// therefore reports ResetToMainScreen as true with HasResetToMainScreen false.
    /// </summary>
    private readonly bool resetToMainScreen_ = true;
    public bool HasResetToMainScreen {
      get { return hasResetToMainScreen; }
    }
    public bool ResetToMainScreen {
      get { return resetToMainScreen_; }
    }
    
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
    public bool RestrictionsNullOrEmpty {
      get { return restrictions_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
      get { return restrictions_; }
    }
    
    /// <summary>
    /// Writes fields in number order 1 to 6. Id is always written, even when 0. Lists are written
    /// only when non-empty and the booleans only when their has-flag is set, which matches what
    /// CalcSerializedSize counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, id_);
      if (triggers_ != null && triggers_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Trigger>(2, triggers_);
      }
      if (steps_ != null && steps_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.TutorialStep>(3, steps_);
      }
      if (hasSkipOnReload) {
        output.WriteBool(4, skipOnReload_);
      }
      if (hasResetToMainScreen) {
        output.WriteBool(5, resetToMainScreen_);
      }
      if (restrictions_ != null && restrictions_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Restriction>(6, restrictions_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Recomputed on every SerializedSize read. Example: id 5, one trigger whose encoding is 3
    /// bytes, and HasSkipOnReload set give 2 (tag and varint) + 5 (tag, length byte and 3 bytes) +
    /// 2 = 9. A negative id alone costs 11 bytes, since int32 varints sign-extend to ten bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      if (triggers_ != null) {
        foreach (global::Sh.Settings.Trigger element in triggers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (steps_ != null) {
        foreach (global::Sh.Settings.TutorialStep element in steps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (hasSkipOnReload) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, skipOnReload_);
      }
      if (hasResetToMainScreen) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, resetToMainScreen_);
      }
      if (restrictions_ != null) {
        foreach (global::Sh.Settings.Restriction element in restrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field and stops at the first difference. Lists that are the same
    /// reference, such as both being the shared empty collection, skip the loop. Otherwise counts
    /// must match and elements are compared pairwise in order, so the same triggers in another
    /// order make two tutorials unequal.
    /// </summary>
    public override bool Equals(object obj) {
      Tutorial other = obj as Tutorial;
      if (other == null) {
        return false;
      }
      if (!id_.Equals(other.id_)) return false;
      if (triggers_ != other.triggers_) {
        if(triggers_.Count != other.triggers_.Count) {
          return false;
        }
        for (int ix=0; ix < triggers_.Count; ix++) {
          if (!triggers_[ix].Equals(other.triggers_[ix])) return false;
        }
      }
      if (steps_ != other.steps_) {
        if(steps_.Count != other.steps_.Count) {
          return false;
        }
        for (int ix=0; ix < steps_.Count; ix++) {
          if (!steps_[ix].Equals(other.steps_[ix])) return false;
        }
      }
      // The booleans differ when exactly one side has the flag, or both have it with different
      // values; values behind a clear flag are never compared.
      if (hasSkipOnReload != other.hasSkipOnReload || (hasSkipOnReload && !skipOnReload_.Equals(other.skipOnReload_))) return false;
      if (hasResetToMainScreen != other.hasResetToMainScreen || (hasResetToMainScreen && !resetToMainScreen_.Equals(other.resetToMainScreen_))) return false;
      if (restrictions_ != other.restrictions_) {
        if(restrictions_.Count != other.restrictions_.Count) {
          return false;
        }
        for (int ix=0; ix < restrictions_.Count; ix++) {
          if (!restrictions_[ix].Equals(other.restrictions_[ix])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Id is printed with presence true, while the two booleans use their has-flags as presence.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("triggers", triggers_, writer);
      PrintField("steps", steps_, writer);
      PrintField("skipOnReload", hasSkipOnReload, skipOnReload_, writer);
      PrintField("resetToMainScreen", hasResetToMainScreen, resetToMainScreen_, writer);
      PrintField("restrictions", restrictions_, writer);
    }
  }
  
  /// <summary>
  /// Restriction with a type and an optional assistant id, extendable by the payload messages
  /// below, whose Ext handles use field numbers 101 and 102.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AssistantRestriction : pb::ExtendableMessageLite<AssistantRestriction> {
    private AssistantRestriction() { }
    /// <summary>
    /// The default has type ASSISTANT_TRIGGERED_TIME. Because 0 is passed as a non-null value,
    /// HasAssistantId is true with id 0.
    /// </summary>
    private static readonly AssistantRestriction defaultInstance = new AssistantRestriction(AssistantRestriction.Types.Type.ASSISTANT_TRIGGERED_TIME, 0);
    
    public AssistantRestriction(AssistantRestriction.Types.Type _restrictionType, global::System.Nullable<int> _assistantId){
      restrictionType_ = _restrictionType;
      if (_assistantId.HasValue) {
        assistantId_ = _assistantId.Value;
        hasAssistantId = true;
      }
    }
    
    /// <summary>
    /// Tag 8 is field 1 (the enum) and tag 24 is field 3 as a varint. No case exists for field 2,
    /// so tag 16, extension fields and any other tag go to ParseUnknownField.
    /// </summary>
    public AssistantRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case 8: {
            // The enum is read by reference, so restrictionType_ keeps its initializer
            // ASSISTANT_TRIGGERED_TIME when field 1 is absent.
            input.ReadEnum<AssistantRestriction.Types.Type>(ref restrictionType_);
            
            break;
          }
          case 24: {
            hasAssistantId = input.ReadInt32(out assistantId_);
            
            break;
          }
        }
      }
      
      input.CheckLastTagZero();}

    static AssistantRestriction() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TutorialAssistant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AssistantRestriction(input, extensionRegistry);
    }
    
    public static AssistantRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AssistantRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values start at 1, so no member corresponds to 0.
      /// </summary>
      public enum Type {
        ASSISTANT_TRIGGERED_TIME = 1,
        ASSISTANT_SHOWN_TIME = 2,
        ASSISTANT_SHOWN_COUNT = 3,
      }
      
    }
    #endregion
    
    private readonly AssistantRestriction.Types.Type restrictionType_ = AssistantRestriction.Types.Type.ASSISTANT_TRIGGERED_TIME;
    public AssistantRestriction.Types.Type RestrictionType {
      get { return restrictionType_; }
    }
    
    private readonly bool hasAssistantId;
    private readonly int assistantId_;
    public bool HasAssistantId {
      get { return hasAssistantId; }
    }
    public int AssistantId {
      get { return assistantId_; }
    }
    
    /// <summary>
    /// The extension writer is created before the regular fields are written. It then writes every
    /// extension numbered below 536870912, one past the largest legal field number, so all
    /// extensions follow fields 1 and 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      pb::ExtendableMessageLite<AssistantRestriction>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) restrictionType_, restrictionType_);
      if (hasAssistantId) {
        output.WriteInt32(3, assistantId_);
      }
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds ExtensionsSerializedSize so the total matches WriteTo. Example: ASSISTANT_SHOWN_TIME
    /// (2) with assistant id 7 and no extensions gives 2 + 2 = 4 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) restrictionType_);
      if (hasAssistantId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, assistantId_);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// The regular fields are compared first; the base class comparison runs only when both already
    /// match.
    /// </summary>
    public override bool Equals(object obj) {
      AssistantRestriction other = obj as AssistantRestriction;
      if (other == null) {
        return false;
      }
      if (!restrictionType_.Equals(other.restrictionType_)) return false;
      if (hasAssistantId != other.hasAssistantId || (hasAssistantId && !assistantId_.Equals(other.assistantId_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }

    /// <summary>
    /// Type prints with presence true and the id according to its has-flag, before the base class
    /// adds its part.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("restrictionType", true, restrictionType_, writer);
      PrintField("assistantId", hasAssistantId, assistantId_, writer);
      base.PrintTo(writer);
    }
  }
  /// <summary>
  /// Payload holding a compare type and a number of seconds, attached to AssistantRestriction
  /// through Ext under field 101. Neither field has a has-flag, so both are always written and
  /// always compared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AssistantRestrictionTriggeredTime : pb::GeneratedMessageLite<AssistantRestrictionTriggeredTime> {
    private AssistantRestrictionTriggeredTime() { }
    /// <summary>
    /// The default uses COMPARE_MORE and 0 seconds. These are the same values the field
    /// initializers leave in a parsed message that lacks either field.
    /// </summary>
    private static readonly AssistantRestrictionTriggeredTime defaultInstance = new AssistantRestrictionTriggeredTime(AssistantCompareType.COMPARE_MORE, 0);
    
    public AssistantRestrictionTriggeredTime(AssistantCompareType _compareType, int _seconds){
      compareType_ = _compareType;
      seconds_ = _seconds;
    }
    
    /// <summary>
    /// Tag 8 is field 1 (compare type) and tag 16 is field 2 (seconds), both varints; every other
    /// tag goes to ParseUnknownField.
    /// </summary>
    public AssistantRestrictionTriggeredTime(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case 8: {
            input.ReadEnum<AssistantCompareType>(ref compareType_);
            
            break;
          }
          case 16: {
            input.ReadInt32(out seconds_);
            
            break;
          }
        }
      }
      
      input.CheckLastTagZero();}

    static AssistantRestrictionTriggeredTime() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TutorialAssistant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AssistantRestrictionTriggeredTime(input, extensionRegistry);
    }
    
    /// <summary>
    /// Field number under which this payload rides inside AssistantRestriction; being below
    /// 536870912, it is emitted by that message's extension writer.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AssistantRestriction, global::Sh.Settings.AssistantRestrictionTriggeredTime> Ext;
    
    public static AssistantRestrictionTriggeredTime DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AssistantRestrictionTriggeredTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly AssistantCompareType compareType_ = AssistantCompareType.COMPARE_MORE;
    public AssistantCompareType CompareType {
      get { return compareType_; }
    }
    
    private readonly int seconds_;
    public int Seconds {
      get { return seconds_; }
    }
    
    /// <summary>
    /// Writes both fields even at their defaults, so 0 seconds still costs two bytes for field 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) compareType_, compareType_);
      output.WriteInt32(2, seconds_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Reads compare type through the CompareType property, which returns compareType_, so the
    /// count agrees with WriteTo. Seconds of 300 need a two-byte varint, giving 3 bytes for field
    /// 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) this.CompareType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, seconds_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Equal only when compare type and seconds both match; there are no has-flags to consult.
    /// </summary>
    public override bool Equals(object obj) {
      AssistantRestrictionTriggeredTime other = obj as AssistantRestrictionTriggeredTime;
      if (other == null) {
        return false;
      }
      if (!compareType_.Equals(other.compareType_)) return false;
      if (!seconds_.Equals(other.seconds_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("compareType", true, compareType_, writer);
      PrintField("seconds", true, seconds_, writer);
    }
  }
  
  /// <summary>
  /// Same two fields and encoding as AssistantRestrictionTriggeredTime, but attached to
  /// AssistantRestriction through its own Ext under field 102. On the wire the two payloads are
  /// told apart by field number, not by content.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AssistantRestrictionShownTime : pb::GeneratedMessageLite<AssistantRestrictionShownTime> {
    private AssistantRestrictionShownTime() { }
    private static readonly AssistantRestrictionShownTime defaultInstance = new AssistantRestrictionShownTime(AssistantCompareType.COMPARE_MORE, 0);
    
    public AssistantRestrictionShownTime(AssistantCompareType _compareType, int _seconds){
      compareType_ = _compareType;
      seconds_ = _seconds;
    }
    
    /// <summary>
    /// Parses the same tags as the triggered-time payload: 8 for compare type, 16 for seconds.
    /// </summary>
    public AssistantRestrictionShownTime(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint _tag;
      while (input.ReadTag(out _tag)) {
        switch (_tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(_tag)) {
              input.CheckLastTagZero();
              return;
            }
            
            ParseUnknownField(input, extensionRegistry, _tag);
            break;
          }
          case 8: {
            input.ReadEnum<AssistantCompareType>(ref compareType_);
            
            break;
          }
          case 16: {
            input.ReadInt32(out seconds_);
            
            break;
          }
        }
      }
      
      input.CheckLastTagZero();}

    /// <summary>
    /// As with the other restriction types, reading the descriptor forces static initialization of
    /// the TutorialAssistant class.
    /// </summary>
    static AssistantRestrictionShownTime() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TutorialAssistant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AssistantRestrictionShownTime(input, extensionRegistry);
    }
    
    public const int ExtFieldNumber = 102;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.AssistantRestriction, global::Sh.Settings.AssistantRestrictionShownTime> Ext;
    
    public static AssistantRestrictionShownTime DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AssistantRestrictionShownTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    private readonly AssistantCompareType compareType_ = AssistantCompareType.COMPARE_MORE;
    public AssistantCompareType CompareType {
      get { return compareType_; }
    }
    
    private readonly int seconds_;
    public int Seconds {
      get { return seconds_; }
    }
    
    /// <summary>
    /// Writes fields 1 and 2 unconditionally, matching CalcSerializedSize below.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteEnum(1, (int) compareType_, compareType_);
      output.WriteInt32(2, seconds_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) this.CompareType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, seconds_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// A triggered-time payload with identical values is never equal to this one, because the as
    /// cast to AssistantRestrictionShownTime yields null and returns false.
    /// </summary>
    public override bool Equals(object obj) {
      AssistantRestrictionShownTime other = obj as AssistantRestrictionShownTime;
      if (other == null) {
        return false;
      }
      if (!compareType_.Equals(other.compareType_)) return false;
      if (!seconds_.Equals(other.seconds_)) return false;
      return true;
    }

    /// <summary>
    /// Both fields print with presence true, since neither has a has-flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("compareType", true, compareType_, writer);
      PrintField("seconds", true, seconds_, writer);
    }
  }
  
}

#endregion


#pragma warning restore 1591, 0612
