/*
 * Describes, as protocol-buffer lite messages, when an ability activates. A trigger holds lists of
 * ability ids and tags plus optional filters, and a condition holds a type plus an optional team,
 * weapon role and counted comparison. Each message is built either from constructor arguments,
 * where a null nullable argument leaves that field absent, or by reading wire tags from a coded
 * input stream. Each optional scalar pairs a readonly value with a has-flag, and WriteTo,
 * CalcSerializedSize, Equals and PrintTo all consult that flag, while field 1 is always written.
 * Both static constructors read Abilities.Descriptor so that class is initialized before either
 * message is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  /// <summary>
  /// Trigger message with ten fields. Field 1 is the activation type and is always present. Fields
  /// 2 and 10 are repeated ability ids and ability tags and are never null after construction.
  /// Fields 3 through 9 are optional scalars, each tracked by its own has-flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ActivateAbilityTrigger : pb::GeneratedMessageLite<ActivateAbilityTrigger> {
    /// <summary>
    /// Every nullable argument is given a value here, so all seven has-flags of the default
    /// instance are true and WriteTo emits fields 3 to 9 for it; both lists start as the shared
    /// empty collection.
    /// </summary>
    private static readonly ActivateAbilityTrigger defaultInstance = new ActivateAbilityTrigger(ActivateType.DEFAULT_ACTIVATE, null, Ability.Types.Type.DEFAULT_ATTACK, false, TargetTypeTeam.NO_TEAM, 0, false, 0, CompareType.EQUAL, null);
    static ActivateAbilityTrigger() {
      // Reading Abilities.Descriptor runs that class's static initialization before this type is
      // used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    /// <summary>
    /// Sets both lists to the cached empty collections so later Count reads never meet null.
    /// </summary>
    private ActivateAbilityTrigger() {
      abilityIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      abilityTags_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
    }
    
    // constructors
    public ActivateAbilityTrigger(ActivateType _activateType, 
        scg::IList<int> _abilityIds, 
        global::Sh.Settings.Ability.Types.Type? _type, 
        bool? _self, 
        TargetTypeTeam? _team, 
        int? _minDependedValue, 
        bool? _player, 
        int? _unitCount, 
        CompareType? _unitCountComparer, 
        scg::IList<global::Sh.Settings.Ability.Types.Tag> _abilityTags) {
      // A null nullable argument leaves the value at its field default and the has-flag false. For
      // example, _unitCount 0 stores 0 with HasUnitCount true, while null stores 0 with
      // HasUnitCount false, and only the first is written by WriteTo.
      activateType_ = _activateType;
      // A null list becomes the shared cached empty collection; otherwise the caller's list is
      // wrapped rather than copied, so later changes to that list show through AbilityIdsList.
      abilityIds_ = _abilityIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_abilityIds);
      if (_type.HasValue) {
        type_ = _type.Value;
        hasType = true;
      }
      if (_self.HasValue) {
        self_ = _self.Value;
        hasSelf = true;
      }
      if (_team.HasValue) {
        team_ = _team.Value;
        hasTeam = true;
      }
      if (_minDependedValue.HasValue) {
        minDependedValue_ = _minDependedValue.Value;
        hasMinDependedValue = true;
      }
      if (_player.HasValue) {
        player_ = _player.Value;
        hasPlayer = true;
      }
      if (_unitCount.HasValue) {
        unitCount_ = _unitCount.Value;
        hasUnitCount = true;
      }
      if (_unitCountComparer.HasValue) {
        unitCountComparer_ = _unitCountComparer.Value;
        hasUnitCountComparer = true;
      }
      // Equals and CalcSerializedSize read abilityTags_.Count without a null check, so this
      // assignment must never leave it null.
      abilityTags_ = _abilityTags == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>() : new sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_abilityTags);
    }
    /// <summary>
    /// Reads tags until ReadTag returns false. Each tag is the field number times eight plus the
    /// wire type, so 8 is field 1 as a varint and 18 is field 2 length-delimited. A later
    /// occurrence of a scalar field overwrites the earlier value.
    /// </summary>
    public ActivateAbilityTrigger(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 carries no valid field number, so it is rejected.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is read as a group; any other
            // unrecognised tag goes to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // activateType_ has no has-flag, so the ReadEnum result is ignored and the read value
            // just replaces the default.
            input.ReadEnum(ref activateType_);
            break;
          }
          // Tags 16 (single varint) and 18 (length-delimited block) both carry field 2, so either
          // encoding is accepted; the array read for the tag replaces abilityIds_.
          case 16:
          case 18: {
            abilityIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 24: {
            // The has-flag is set only when ReadEnum reports success; otherwise hasType stays
            // false.
            if (input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
          case 32: {
            // ReadBool's return value becomes the has-flag directly.
            hasSelf = input.ReadBool(out self_);
            break;
          }
          case 40: {
            if (input.ReadEnum(ref team_)) {
              hasTeam = true;
            }
            break;
          }
          case 48: {
            hasMinDependedValue = input.ReadInt32(out minDependedValue_);
            break;
          }
          case 56: {
            hasPlayer = input.ReadBool(out player_);
            break;
          }
          case 64: {
            hasUnitCount = input.ReadInt32(out unitCount_);
            break;
          }
          case 72: {
            if (input.ReadEnum(ref unitCountComparer_)) {
              hasUnitCountComparer = true;
            }
            break;
          }
          // Tags 80 and 82 are field 10 as varint or length-delimited, read into the ability tag
          // list.
          case 80:
          case 82: {
            abilityTags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
            break;
          }
        }
      }
      
      // Neither list has an initializer and this constructor does not call the private one, so
      // lists absent from the input are still null here. Filling them keeps the Count reads in
      // Equals and CalcSerializedSize from meeting null.
      if (abilityIds_ == null) {
        abilityIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (abilityTags_ == null) {
        abilityTags_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }
      input.CheckLastTagZero();
    }
    
    
    /// <summary>
    /// Builds a new instance from the stream through the parsing constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ActivateAbilityTrigger(input, extensionRegistry);
    }
    
    public static ActivateAbilityTrigger DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ActivateAbilityTrigger DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// No has-flag: field 1 always counts as present and is written even at its default value.
    /// </summary>
    private readonly ActivateType activateType_;
    public ActivateType ActivateType {
      get { return activateType_; }
    }
    
    private bool hasType;
    private readonly global::Sh.Settings.Ability.Types.Type type_;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.Settings.Ability.Types.Type Type {
      get { return type_; }
    }
    
    private sco::ReadOnlyCollection<int> abilityIds_;
    /// <summary>
    /// Only Count is tested; the constructors ensure abilityIds_ is never null.
    /// </summary>
    public bool AbilityIdsNullOrEmpty {
      get { return (abilityIds_.Count == 0); }
    }
    public sco::ReadOnlyCollection<int> AbilityIdsList {
      get { return abilityIds_; }
    }
    private bool hasSelf;
    /// <summary>
    /// The has-flag separates an explicit false from an absent value, which share the same stored
    /// bool.
    /// </summary>
    private readonly bool self_ = false;
    public bool HasSelf {
      get { return hasSelf; }
    }
    public bool Self {
      get { return self_; }
    }
    
    private bool hasMinDependedValue;
    private readonly int minDependedValue_ = 0;
    public bool HasMinDependedValue {
      get { return hasMinDependedValue; }
    }
    public int MinDependedValue {
      get { return minDependedValue_; }
    }
    
    private bool hasPlayer;
    private readonly bool player_ = false;
    public bool HasPlayer {
      get { return hasPlayer; }
    }
    public bool Player {
      get { return player_; }
    }
    
    private bool hasUnitCount;
    private readonly int unitCount_ = 0;
    public bool HasUnitCount {
      get { return hasUnitCount; }
    }
    public int UnitCount {
      get { return unitCount_; }
    }
    
    private bool hasUnitCountComparer;
    private readonly CompareType unitCountComparer_ = CompareType.EQUAL;
    public bool HasUnitCountComparer {
      get { return hasUnitCountComparer; }
    }
    public CompareType UnitCountComparer {
      get { return unitCountComparer_; }
    }
    
    private bool hasTeam;
    private readonly TargetTypeTeam team_;
    public bool HasTeam {
      get { return hasTeam; }
    }
    public TargetTypeTeam Team {
      get { return team_; }
    }
    
    private sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> abilityTags_;
    public bool AbilityTagsNullOrEmpty {
      get { return (abilityTags_.Count == 0); }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> AbilityTagsList {
      get { return abilityTags_; }
    }
    
    
    
    /// <summary>
    /// Writes fields in number order. Field 1 is written unconditionally, the lists only when
    /// non-empty, and the optional scalars only when their has-flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) activateType_, activateType_);
      if (abilityIds_ != null && abilityIds_.Count > 0) {
        output.WriteInt32Array(2, abilityIds_);
      }
      if (hasType) {
        output.WriteEnum(3, (int) type_, type_);
      }
      if (hasSelf) {
        output.WriteBool(4, self_);
      }
      if (hasTeam) {
        output.WriteEnum(5, (int) team_, team_);
      }
      if (hasMinDependedValue) {
        output.WriteInt32(6, minDependedValue_);
      }
      if (hasPlayer) {
        output.WriteBool(7, player_);
      }
      if (hasUnitCount) {
        output.WriteInt32(8, unitCount_);
      }
      if (hasUnitCountComparer) {
        output.WriteEnum(9, (int) unitCountComparer_, unitCountComparer_);
      }
      if (abilityTags_.Count > 0) {
        output.WriteEnumArray(10, abilityTags_);
      }
    }
    
    /// <summary>
    /// Sums each present field's tag plus encoded value size, following the same presence rules as
    /// WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ActivateType);
      {
        int dataSize = 0;
        foreach (int element in AbilityIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since tag 16 fits in a single varint byte. For example,
        // ids {1, 300} take 1 + 2 value bytes plus 2 tag bytes, giving 5.
        size += abilityIds_.Count;
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Type);
      }
      if (hasSelf) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, self_);
      }
      if (hasTeam) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Team);
      }
      if (hasMinDependedValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, minDependedValue_);
      }
      if (hasPlayer) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, player_);
      }
      if (hasUnitCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, unitCount_);
      }
      if (hasUnitCountComparer) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) UnitCountComparer);
      }
      {
        int dataSize = 0;
        // An empty tag list contributes nothing; each element otherwise adds its value size plus
        // one tag byte, as tag 80 is below 128.
        if (abilityTags_.Count > 0) {
          foreach (global::Sh.Settings.Ability.Types.Tag element in abilityTags_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += abilityTags_.Count;
        }
      }
      return size;
    }
    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals because equal messages
    /// always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Compares field by field. Optional scalars must agree on the has-flag, and their values are
    /// compared only when both are set. Lists must match in length and element order, so ids {1, 2}
    /// and {2, 1} are unequal.
    /// </summary>
    public override bool Equals(object obj) {
      ActivateAbilityTrigger other = obj as ActivateAbilityTrigger;
      if (other == null) return false;
      if (!activateType_.Equals(other.activateType_)) return false;
      if (abilityIds_.Count != other.abilityIds_.Count) return false;
      for (int ix = 0; ix < abilityIds_.Count; ix++) {
        if (!abilityIds_[ix].Equals(other.abilityIds_[ix])) return false;
      }
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (hasSelf != other.hasSelf || (hasSelf && !self_.Equals(other.self_))) return false;
      if (hasTeam != other.hasTeam || (hasTeam && !team_.Equals(other.team_))) return false;
      if (hasMinDependedValue != other.hasMinDependedValue || (hasMinDependedValue && !minDependedValue_.Equals(other.minDependedValue_))) return false;
      if (hasPlayer != other.hasPlayer || (hasPlayer && !player_.Equals(other.player_))) return false;
      if (hasUnitCount != other.hasUnitCount || (hasUnitCount && !unitCount_.Equals(other.unitCount_))) return false;
      if (hasUnitCountComparer != other.hasUnitCountComparer || (hasUnitCountComparer && !unitCountComparer_.Equals(other.unitCountComparer_))) return false;
      if (abilityTags_.Count != other.abilityTags_.Count) return false;
      for (int ix = 0; ix < abilityTags_.Count; ix++) {
        if (!abilityTags_[ix].Equals(other.abilityTags_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// activateType is passed with presence true because it has no has-flag; the lists go to
    /// PrintField without a flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("activateType", true, activateType_, writer);
      PrintField("abilityIds", abilityIds_, writer);
      PrintField("type", hasType, type_, writer);
      PrintField("self", hasSelf, self_, writer);
      PrintField("team", hasTeam, team_, writer);
      PrintField("minDependedValue", hasMinDependedValue, minDependedValue_, writer);
      PrintField("player", hasPlayer, player_, writer);
      PrintField("unitCount", hasUnitCount, unitCount_, writer);
      PrintField("unitCountComparer", hasUnitCountComparer, unitCountComparer_, writer);
      PrintField("abilityTags", abilityTags_, writer);
    }
  }
  
  /// <summary>
  /// Condition message with five fields. Field 1 is the condition type and is always present.
  /// Fields 2 to 5 hold the team, weapon role, count and count comparer, each with a has-flag. It
  /// has no lists, so no collection setup is needed.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ActivateAbilityCondition : pb::GeneratedMessageLite<ActivateAbilityCondition> {
    /// <summary>
    /// As with the trigger, every optional argument is supplied, so all four has-flags of the
    /// default instance are true.
    /// </summary>
    private static readonly ActivateAbilityCondition defaultInstance = new ActivateAbilityCondition(ActivateConditionType.NO_CONDITION, TargetTypeTeam.NO_TEAM, WeaponRole.UNKNOWN_ROLE, 0, CompareType.EQUAL);
    static ActivateAbilityCondition() {
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    /// <summary>
    /// Leaves every field at its default and every has-flag false.
    /// </summary>
    private ActivateAbilityCondition() {
    }
    
    // constructors
    public ActivateAbilityCondition(ActivateConditionType _type, 
        TargetTypeTeam? _team, 
        WeaponRole? _weaponRole, 
        int? _count, 
        CompareType? _countComparer) {
      // A null optional argument leaves its has-flag false; a count of 0 passed explicitly gives
      // HasCount true and is written, unlike a null count.
      type_ = _type;
      if (_team.HasValue) {
        team_ = _team.Value;
        hasTeam = true;
      }
      if (_weaponRole.HasValue) {
        weaponRole_ = _weaponRole.Value;
        hasWeaponRole = true;
      }
      if (_count.HasValue) {
        count_ = _count.Value;
        hasCount = true;
      }
      if (_countComparer.HasValue) {
        countComparer_ = _countComparer.Value;
        hasCountComparer = true;
      }
    }
    /// <summary>
    /// Uses the same tag loop as the trigger's parser. Tags 8, 16, 24, 32 and 40 are fields 1 to 5
    /// as varints. Tag 0 is rejected, an end-group tag stops parsing, and anything else goes to
    /// ParseUnknownField.
    /// </summary>
    public ActivateAbilityCondition(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // type_ has no has-flag, so ReadEnum's result is ignored.
            input.ReadEnum(ref type_);
            break;
          }
          case 16: {
            if (input.ReadEnum(ref team_)) {
              hasTeam = true;
            }
            break;
          }
          case 24: {
            if (input.ReadEnum(ref weaponRole_)) {
              hasWeaponRole = true;
            }
            break;
          }
          case 32: {
            // ReadInt32's return value is stored as hasCount.
            hasCount = input.ReadInt32(out count_);
            break;
          }
          case 40: {
            if (input.ReadEnum(ref countComparer_)) {
              hasCountComparer = true;
            }
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ActivateAbilityCondition(input, extensionRegistry);
    }
    
    public static ActivateAbilityCondition DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ActivateAbilityCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    /// <summary>
    /// Field 1 is always written and printed, even at its default value.
    /// </summary>
    private readonly ActivateConditionType type_;
    public ActivateConditionType Type {
      get { return type_; }
    }
    
    private bool hasTeam;
    private readonly TargetTypeTeam team_;
    public bool HasTeam {
      get { return hasTeam; }
    }
    public TargetTypeTeam Team {
      get { return team_; }
    }
    
    private bool hasWeaponRole;
    private readonly WeaponRole weaponRole_;
    public bool HasWeaponRole {
      get { return hasWeaponRole; }
    }
    public WeaponRole WeaponRole {
      get { return weaponRole_; }
    }
    
    private bool hasCount;
    private readonly int count_ = 0;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    private bool hasCountComparer;
    private readonly CompareType countComparer_ = CompareType.EQUAL;
    public bool HasCountComparer {
      get { return hasCountComparer; }
    }
    public CompareType CountComparer {
      get { return countComparer_; }
    }
    
    
    
    /// <summary>
    /// Writes field 1 unconditionally, then fields 2 to 5 in number order, each only when its
    /// has-flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      if (hasTeam) {
        output.WriteEnum(2, (int) team_, team_);
      }
      if (hasWeaponRole) {
        output.WriteEnum(3, (int) weaponRole_, weaponRole_);
      }
      if (hasCount) {
        output.WriteInt32(4, count_);
      }
      if (hasCountComparer) {
        output.WriteEnum(5, (int) countComparer_, countComparer_);
      }
    }
    
    /// <summary>
    /// Sums the tag and value size of each present field. A condition with only field 1 and a type
    /// value below 128 takes 2 bytes: one tag byte and one value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasTeam) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Team);
      }
      if (hasWeaponRole) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) WeaponRole);
      }
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, count_);
      }
      if (hasCountComparer) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) CountComparer);
      }
      return size;
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Constant 0 for every instance, consistent with Equals since equal messages share it.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Applies the same has-flag-then-value rule as the trigger's Equals across the five scalar
    /// fields.
    /// </summary>
    public override bool Equals(object obj) {
      ActivateAbilityCondition other = obj as ActivateAbilityCondition;
      if (other == null) return false;
      if (!type_.Equals(other.type_)) return false;
      if (hasTeam != other.hasTeam || (hasTeam && !team_.Equals(other.team_))) return false;
      if (hasWeaponRole != other.hasWeaponRole || (hasWeaponRole && !weaponRole_.Equals(other.weaponRole_))) return false;
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      if (hasCountComparer != other.hasCountComparer || (hasCountComparer && !countComparer_.Equals(other.countComparer_))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field's has-flag to PrintField, with true for type since it has no flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("team", hasTeam, team_, writer);
      PrintField("weaponRole", hasWeaponRole, weaponRole_, writer);
      PrintField("count", hasCount, count_, writer);
      PrintField("countComparer", hasCountComparer, countComparer_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
