/*
 * Describes one tutorial assistant as an immutable protocol buffer message: an id and a priority,
 * lists of triggers, assistant restrictions, steps and simple restrictions, and optional cooldown
 * settings held in the nested CooldownSettings message. Both constructors leave every list
 * non-null by putting in a shared empty collection where needed, so the NullOrEmpty properties,
 * Equals and the writers can use Count directly. WriteTo and CalcSerializedSize walk the fields in
 * the same order and under the same conditions, so the computed size matches the bytes written.
 * CooldownSettings keeps has flags for its optional fields, and only flagged values are written,
 * printed or compared.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TutorialAssistant : pb::GeneratedMessageLite<TutorialAssistant> {
    /// <summary>
    /// The default has id and priority 0, every list set to the shared empty collection, and no
    /// cooldown, so HasCooldown is false.
    /// </summary>
    private static readonly TutorialAssistant defaultInstance = new TutorialAssistant(0, 0, null, null, null, null, null);
    
    private readonly int id_;
    private readonly int priority_;
    /// <summary>
    /// These initializers run for every constructor, including the private one that the parser
    /// chains to, so each list starts as the shared empty collection.
    /// </summary>
    private readonly ReadOnlyCollection<global::Sh.Settings.Trigger> triggers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trigger>();
    private readonly ReadOnlyCollection<global::Sh.Settings.AssistantRestriction> assistantRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AssistantRestriction>();
    private readonly ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> steps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
    private readonly global::Sh.Settings.TutorialAssistant.Types.CooldownSettings cooldown_;
    private readonly ReadOnlyCollection<global::Sh.Settings.Restriction> simpleRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    
    private TutorialAssistant() { }
    
    public TutorialAssistant(int _id, int _priority, IList<global::Sh.Settings.Trigger> _triggers, IList<global::Sh.Settings.AssistantRestriction> _assistantRestrictions, IList<global::Sh.Settings.TutorialActionsContainer> _steps, global::Sh.Settings.TutorialAssistant.Types.CooldownSettings _cooldown, IList<global::Sh.Settings.Restriction> _simpleRestrictions) {
      id_ = _id;
      priority_ = _priority;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through this message; a null argument becomes the shared empty collection.
      triggers_ = _triggers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trigger>() : new ReadOnlyCollection<global::Sh.Settings.Trigger>(_triggers);
      assistantRestrictions_ = _assistantRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AssistantRestriction>() : new ReadOnlyCollection<global::Sh.Settings.AssistantRestriction>(_assistantRestrictions);
      steps_ = _steps == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>() : new ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer>(_steps);
      // Cooldown may stay null; HasCooldown, WriteTo, CalcSerializedSize, Equals and PrintTo all
      // treat null as absent.
      cooldown_ = _cooldown;
      simpleRestrictions_ = _simpleRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new ReadOnlyCollection<global::Sh.Settings.Restriction>(_simpleRestrictions);
    }
    /// <summary>
    /// Tags 8 and 16 are varint fields 1 and 2, while 26, 34, 42, 50 and 58 are length-delimited
    /// fields 3 to 7; for example 42 = (5 &lt;&lt; 3) | 2 selects the steps list. Unknown tags go
    /// to ParseUnknownField instead of failing.
    /// </summary>
    public TutorialAssistant(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      : this() {
      uint tag;
      while (input.ReadTag(out tag)) {
      if(tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      switch(tag) {
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out priority_);
            break;
          }
          case 26: {
            // ReadMessageArray receives the current tag and the Trigger prototype, and its result
            // replaces the whole triggers list.
            triggers_ = input.ReadMessageArray<global::Sh.Settings.Trigger>(tag, global::Sh.Settings.Trigger.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            assistantRestrictions_ = input.ReadMessageArray<global::Sh.Settings.AssistantRestriction>(tag, global::Sh.Settings.AssistantRestriction.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            steps_ = input.ReadMessageArray<global::Sh.Settings.TutorialActionsContainer>(tag, global::Sh.Settings.TutorialActionsContainer.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            // The nested message is built from the CooldownSettings prototype; a later field 6 in
            // the stream replaces one read earlier.
            cooldown_ = input.ReadMessage<global::Sh.Settings.TutorialAssistant.Types.CooldownSettings>(global::Sh.Settings.TutorialAssistant.Types.CooldownSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            simpleRestrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // Any list left null after parsing gets the shared empty collection back, which keeps the
      // Count-based members free of null checks.
      if (triggers_ == null) {
        triggers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Trigger>();
      }
      if (assistantRestrictions_ == null) {
        assistantRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AssistantRestriction>();
      }
      if (steps_ == null) {
        steps_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialActionsContainer>();
      }
      
      if (simpleRestrictions_ == null) {
        simpleRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the Descriptor field of Proto.TutorialAssistant makes that class initialize before
    /// this type is used.
    /// </summary>
    static TutorialAssistant() {
      object.ReferenceEquals(global::Sh.Settings.Proto.TutorialAssistant.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TutorialAssistant(input, extensionRegistry);
    }
    public static TutorialAssistant DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TutorialAssistant DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public int Priority {
      get { return priority_; }
    }
    
    /// <summary>
    /// The constructors never leave triggers_ null, so this comes down to an empty check.
    /// </summary>
    public bool TriggersNullOrEmpty {
      get { return triggers_.Count == 0; }
    }
    /// <summary>
    ///default to disable
    /// </summary>
    public ReadOnlyCollection<global::Sh.Settings.Trigger> TriggersList {
      get { return triggers_; }
    }
    
    public bool AssistantRestrictionsNullOrEmpty {
      get { return assistantRestrictions_.Count == 0; }
    }
    /// <summary>
    ///zero - always
    /// </summary>
    public ReadOnlyCollection<global::Sh.Settings.AssistantRestriction> AssistantRestrictionsList {
      get { return assistantRestrictions_; }
    }
    
    public bool StepsNullOrEmpty {
      get { return steps_.Count == 0; }
    }
    /// <summary>
    ///will play contaiers one by one
    /// </summary>
    public ReadOnlyCollection<global::Sh.Settings.TutorialActionsContainer> StepsList {
      get { return steps_; }
    }
    
    /// <summary>
    /// Cooldown is the only field whose presence is tracked by null rather than by Count or a flag.
    /// </summary>
    public bool HasCooldown {
      get { return cooldown_ != null; }
    }
    public global::Sh.Settings.TutorialAssistant.Types.CooldownSettings Cooldown {
      get { return cooldown_; }
    }

    /// <summary>
    /// List to check for enable assistent
    /// default to enable
    /// </summary>
    public bool SimpleRestrictionsNullOrEmpty {
      get { return simpleRestrictions_.Count == 0; }
    }

    /// <summary>
    /// List to check for enable assistent
    /// default to enable
    /// </summary>
    public ReadOnlyCollection<global::Sh.Settings.Restriction> SimpleRestrictionsList {
      get { return simpleRestrictions_; }
    }

    /// <summary>
    /// Id and Priority are written even when zero; each list is written only when it is non-empty
    /// and cooldown only when it is set, in field order 1 to 7.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, Id);
      output.WriteInt32(2, Priority);
      if (triggers_ != null && triggers_.Count > 0) {
        output.WriteMessageArray(3, triggers_);
      }
      if (assistantRestrictions_ != null && assistantRestrictions_.Count > 0) {
        output.WriteMessageArray(4, assistantRestrictions_);
      }
      if (steps_ != null && steps_.Count > 0) {
        output.WriteMessageArray(5, steps_);
      }
      if (cooldown_ != null) {
        output.WriteMessage(6, Cooldown);
      }
      if (simpleRestrictions_ != null && simpleRestrictions_.Count > 0) {
        output.WriteMessageArray(7, simpleRestrictions_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// This mirrors WriteTo: an empty list adds nothing because its foreach body never runs, which
    /// matches the skipped WriteMessageArray call. Each element counts its own tag and length
    /// prefix, so three triggers add three ComputeMessageSize(3, ...) terms.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      size += pb::CodedOutputStream.ComputeInt32Size(2, Priority);
      if (triggers_ != null) {
        foreach(global::Sh.Settings.Trigger element in triggers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (assistantRestrictions_ != null) {
        foreach(global::Sh.Settings.AssistantRestriction element in assistantRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (steps_ != null) {
        foreach(global::Sh.Settings.TutorialActionsContainer element in steps_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (cooldown_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, Cooldown);
      }
      if (simpleRestrictions_ != null) {
        foreach(global::Sh.Settings.Restriction element in simpleRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      return size;
    }

    /// <summary>
    /// Returns the same value for every instance, so equal instances always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      TutorialAssistant other = obj as TutorialAssistant;
      if (other == null)
        return false;
      if (id_ != other.id_) return false;
      if (priority_ != other.priority_) return false;
      // Checking reference inequality first lets two lists that are the same instance, such as the
      // shared empty collection, skip the walk; otherwise the counts are compared, then the
      // elements in order.
      if (triggers_ != other.triggers_) {
        if (triggers_.Count != other.triggers_.Count) return false;
        for (int ix=0; ix < triggers_.Count; ix++) {
          if (!triggers_[ix].Equals(other.triggers_[ix])) return false;
        }
      }
      if (assistantRestrictions_ != other.assistantRestrictions_) {
        if (assistantRestrictions_.Count != other.assistantRestrictions_.Count) return false;
        for (int ix=0; ix < assistantRestrictions_.Count; ix++) {
          if (!assistantRestrictions_[ix].Equals(other.assistantRestrictions_[ix])) return false;
        }
      }
      if (steps_ != other.steps_) {
        if (steps_.Count != other.steps_.Count) return false;
        for (int ix=0; ix < steps_.Count; ix++) {
          if (!steps_[ix].Equals(other.steps_[ix])) return false;
        }
      }
      // Two null cooldowns count as equal. If only other has one, the first clause fails; if only
      // this message has one, CooldownSettings.Equals receives null and returns false.
      if (cooldown_ == null && other.cooldown_ != null || cooldown_ != null && !cooldown_.Equals(other.cooldown_)) return false;
      if (simpleRestrictions_ != other.simpleRestrictions_) {
        if (simpleRestrictions_.Count != other.simpleRestrictions_.Count) return false;
        for (int ix=0; ix < simpleRestrictions_.Count; ix++) {
          if (!simpleRestrictions_[ix].Equals(other.simpleRestrictions_[ix])) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// The boolean argument decides whether a field is printed: id and priority always, cooldown
    /// only when set; the lists use the overload without a flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("priority", true, priority_, writer);
      PrintField("triggers", triggers_, writer);
      PrintField("assistantRestrictions", assistantRestrictions_, writer);
      PrintField("steps", steps_, writer);
      PrintField("cooldown", cooldown_ != null, cooldown_, writer);
      PrintField("simpleRestrictions", simpleRestrictions_, writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum FirstShootType {
        FIRST_SHOOT_INSTANT = 0,
        FIRST_SHOOT_AFTER_COOLDOWN = 1,
      }
      #region Messages
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CooldownSettings : pb::GeneratedMessageLite<CooldownSettings> {
        /// <summary>
        /// The default passes both optional values, so both of its has flags are true: shoot type
        /// FIRST_SHOOT_INSTANT and include-inactive-time false, with seconds 0.
        /// </summary>
        private static readonly CooldownSettings defaultInstance = new CooldownSettings(0, global::Sh.Settings.TutorialAssistant.Types.FirstShootType.FIRST_SHOOT_INSTANT, false);
        
        private readonly int seconds_;
        /// <summary>
        /// A has flag records whether an optional value was supplied or read; while the flag is
        /// false, the value stays at its type default.
        /// </summary>
        private readonly bool hasShootType;
        private readonly global::Sh.Settings.TutorialAssistant.Types.FirstShootType shootType_;
        private readonly bool hasIncludeInactiveTime;
        private readonly bool includeInactiveTime_;
        
        private CooldownSettings() { }
        
        /// <summary>
        /// A null argument leaves the matching has flag false, so that field is never written,
        /// printed or compared.
        /// </summary>
        public CooldownSettings(int _seconds, global::Sh.Settings.TutorialAssistant.Types.FirstShootType? _shootType, bool? _includeInactiveTime) {
          seconds_ = _seconds;
          if (_shootType != null) {
            shootType_ = _shootType.Value;
            hasShootType = true;
          }
          if (_includeInactiveTime != null) {
            includeInactiveTime_ = _includeInactiveTime.Value;
            hasIncludeInactiveTime = true;
          }
        }
        public CooldownSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
          : this() {
          uint tag;
          while (input.ReadTag(out tag)) {
          if(tag == 0) {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          switch(tag) {
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  input.CheckLastTagZero();
                  return;
                }
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out seconds_);
                break;
              }
              case 16: {
                // hasShootType is set only when ReadEnum returns true; otherwise shootType_ and
                // the flag keep their earlier state.
                if (input.ReadEnum(ref shootType_)) {
                  hasShootType = true;
                }
                break;
              }
              case 24: {
                // The flag comes from ReadBool's return value, apart from the bool that is stored
                // in includeInactiveTime_.
                hasIncludeInactiveTime = input.ReadBool(out includeInactiveTime_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }

        static CooldownSettings() {
          object.ReferenceEquals(global::Sh.Settings.Proto.TutorialAssistant.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new CooldownSettings(input, extensionRegistry);
        }
        public static CooldownSettings DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CooldownSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int Seconds {
          get { return seconds_; }
        }
        
        public bool HasShootType {
          get { return hasShootType; }
        }
        public global::Sh.Settings.TutorialAssistant.Types.FirstShootType ShootType {
          get { return shootType_; }
        }
        
        public bool HasIncludeInactiveTime {
          get { return hasIncludeInactiveTime; }
        }
        public bool IncludeInactiveTime {
          get { return includeInactiveTime_; }
        }

        /// <summary>
        /// Seconds is always written as field 1, even when zero; fields 2 and 3 are written only
        /// when their has flags are set, matching CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, Seconds);
          if (hasShootType) {
            output.WriteEnum(2, (int) shootType_, shootType_);
          }
          if (hasIncludeInactiveTime) {
            output.WriteBool(3, IncludeInactiveTime);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, Seconds);
          if (hasShootType) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ShootType);
          }
          if (hasIncludeInactiveTime) {
            size += pb::CodedOutputStream.ComputeBoolSize(3, IncludeInactiveTime);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        public override bool Equals(object obj) {
          CooldownSettings other = obj as CooldownSettings;
          if (other == null)
            return false;
          if (seconds_ != other.seconds_) return false;
          // Presence must match first, and values are compared only when both sides have the
          // field, so two instances without a shoot type are equal whatever shootType_ holds.
          if (hasShootType != other.hasShootType || hasShootType && !shootType_.Equals(other.shootType_)) return false;
          if (hasIncludeInactiveTime != other.hasIncludeInactiveTime || hasIncludeInactiveTime && !includeInactiveTime_.Equals(other.includeInactiveTime_)) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("seconds", true, seconds_, writer);
          PrintField("shootType", hasShootType, shootType_, writer);
          PrintField("includeInactiveTime", hasIncludeInactiveTime, includeInactiveTime_, writer);
        }
      }
      
      #endregion
    }
    #endregion
    
  }
}
  #endregion
