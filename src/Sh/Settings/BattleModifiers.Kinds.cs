/*
 * Defines seven immutable protocol-buffer lite messages, each a kind of battle modifier attached
 * to BattleModifier as an extension under its own ExtFieldNumber (100, 101 and 103 to 107). Every
 * class follows the same pattern. A parsing constructor reads wire tags from an ICodedInputStream
 * into readonly fields. Create lets the library build new instances from a stream by calling it on
 * DefaultInstance. WriteTo and CalcSerializedSize emit and measure the same fields in field-number
 * order. Each static constructor touches BattleModifiers.Descriptor so that type's static setup
 * runs before any of these messages is first used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Holds one repeated float field, field 1, exposed as a read-only list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ConsecutiveWinsDebuffModifier : pb::GeneratedMessageLite<ConsecutiveWinsDebuffModifier> {
    /// <summary>
    /// Built with a null list, so the default instance carries the cached collection from
    /// ReadOnlyCollectionsCache. DefaultInstanceForType returns it, and the library calls Create on
    /// it to parse new instances.
    /// </summary>
    private static readonly ConsecutiveWinsDebuffModifier defaultInstance = new ConsecutiveWinsDebuffModifier(
        (scg::IList<float>) null);
    
    public ConsecutiveWinsDebuffModifier(
        scg::IList<float> _modifiers) {
      // A null argument becomes the cached collection, so Count is always readable afterwards. A
      // non-null list is wrapped in a ReadOnlyCollection, not copied, so later changes to the
      // caller's list show through this message.
      modifiers_ = _modifiers == null ? pb::ReadOnlyCollectionsCache.Get<float>() : new sco::ReadOnlyCollection<float>(_modifiers);
    }
    
    public ConsecutiveWinsDebuffModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until ReadTag reports the end of the input. Each tag is the field number
      // shifted left by three, combined with the wire type.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A tag of 0 would mean field number 0, which the wire format does not allow, so parsing
          // stops with an exception.
          case 0:
          throw pb::InvalidProtocolBufferException.InvalidTag();
          default: {
            // An end-group tag ends parsing early. This return skips the null fallback after the
            // loop.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags this message does not define are handed to the base class's ParseUnknownField
            // instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2, the packed length-prefixed form. Tag 13 is field 1
          // with wire type 5, a single fixed32 float. Both go to ReadFloatArray with the tag so it
          // can tell the forms apart.
          case 10:
          case 13: {
            // Each occurrence of field 1 assigns a new list, replacing any list read earlier
            // rather than appending to it.
            modifiers_ = input.ReadFloatArray(tag);
            break;
          }
        }
      }
      // If field 1 never appeared, null is replaced with the cached collection.
      // ModifiersNullOrEmpty, WriteTo and CalcSerializedSize read Count without a null check.
      if (modifiers_ == null) {
        modifiers_ = pb::ReadOnlyCollectionsCache.Get<float>();
      }
      input.CheckLastTagZero();
    
    }
    
    /// <summary>
    /// Reading the Descriptor forces BattleModifiers' static initialization to run first. The
    /// comparison result itself is discarded.
    /// </summary>
    static ConsecutiveWinsDebuffModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    /// <summary>
    /// Called on an existing instance, usually the default one, to parse a fresh message of this
    /// type from the stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ConsecutiveWinsDebuffModifier(input, extensionRegistry);
    }
    
    public static ConsecutiveWinsDebuffModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConsecutiveWinsDebuffModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number under which this message is stored inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Extension handle that links BattleModifier to this message type. It is static and not
    /// readonly.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.ConsecutiveWinsDebuffModifier> Ext;
    
    private readonly sco::ReadOnlyCollection<float> modifiers_;
    /// <summary>
    /// True only when the list has no elements. It reads Count directly and assumes the field was
    /// set by a constructor.
    /// </summary>
    public bool ModifiersNullOrEmpty {
      get { return modifiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<float> ModifiersList {
      get { return modifiers_; }
    }
    
    
    /// <summary>
    /// Field 1 is written only when the list has elements, so an empty list adds no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (modifiers_ != null && modifiers_.Count > 0) {
        output.WriteFloatArray(1, modifiers_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Counts four bytes per float plus one tag byte per element. For example, three floats give 4
    /// × 3 + 3 = 15.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        dataSize = 4 * modifiers_.Count;
        size += dataSize;
        size += 1 * modifiers_.Count;
      }
      return size;
    }
    
    /// <summary>
    /// Returns 0 for every instance. Instances that Equals treats as equal therefore always share a
    /// hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Lists that are the same reference are equal at once. Otherwise lengths are compared, then
    /// elements pairwise with float !=, so NaN never matches and 0 matches -0.
    /// </summary>
    public override bool Equals(object obj) {
      ConsecutiveWinsDebuffModifier other = obj as ConsecutiveWinsDebuffModifier;
      if (other == null) {
        return false;
      }
      if (modifiers_ != other.modifiers_) {
        if (modifiers_.Count != other.modifiers_.Count) return false;
        for (int i = 0; i < modifiers_.Count; i++) {
          if (modifiers_[i] != other.modifiers_[i]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("modifiers", modifiers_, writer);
    }
  }
  
  /// <summary>
  /// Holds a single float field, field 1, read through BattleTime.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OverrideBattleTimeModifier : pb::GeneratedMessageLite<OverrideBattleTimeModifier> {
    /// <summary>
    /// The default instance has a battle time of 0.
    /// </summary>
    private static readonly OverrideBattleTimeModifier defaultInstance = new OverrideBattleTimeModifier(0F);
    
    /// <summary>
    /// Leaves battleTime_ at its zero default.
    /// </summary>
    private OverrideBattleTimeModifier() { }
    
    public OverrideBattleTimeModifier(
        float _battleTime) {
      battleTime_ = _battleTime;
    }
    
    public OverrideBattleTimeModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Only tag 13 (field 1, fixed32) is read here. Field 1 arriving with any other wire type
          // falls to the default branch as an unknown field.
          case 13: {
            // Passing the readonly field as out is allowed inside a constructor. If field 1
            // repeats, the last value read wins.
            input.ReadFloat(out battleTime_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    
    }
    
    static OverrideBattleTimeModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OverrideBattleTimeModifier(input, extensionRegistry);
    }
    
    public static OverrideBattleTimeModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OverrideBattleTimeModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number of this message inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.OverrideBattleTimeModifier> Ext;
    
    private readonly float battleTime_;
    public float BattleTime {
      get { return battleTime_; }
    }
    
    
    /// <summary>
    /// The float is written even when it is 0, so every serialized instance contains field 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteFloat(1, battleTime_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // One tag byte plus a four-byte float, so the size is 5 for any value.
      size += pb::CodedOutputStream.ComputeFloatSize(1, battleTime_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      OverrideBattleTimeModifier other = obj as OverrideBattleTimeModifier;
      if (other == null) {
        return false;
      }
      // Uses float !=, so a NaN battle time makes Equals return false even when comparing an
      // instance with itself.
      if (battleTime_ != other.battleTime_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battleTime", true, battleTime_, writer);
    }
  }
  
  /// <summary>
  /// Holds two repeated fields: ints in field 1 and Ability.Types.Tag enum values in field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DisableAbilitiesModifier : pb::GeneratedMessageLite<DisableAbilitiesModifier> {
    /// <summary>
    /// Both lists start null, so the default instance carries two cached collections.
    /// </summary>
    private static readonly DisableAbilitiesModifier defaultInstance = new DisableAbilitiesModifier(
        (scg::IList<int>) null,
        (scg::IList<global::Sh.Settings.Ability.Types.Tag>) null);
    
    public DisableAbilitiesModifier(
        scg::IList<int> _abilities,
        scg::IList<global::Sh.Settings.Ability.Types.Tag> _tags) {
      // Each argument is handled on its own. Null becomes the cached collection, and a non-null
      // list is wrapped without copying.
      abilities_ = _abilities == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_abilities);
      tags_ = _tags == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>() : new sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_tags);
    }
    
    public DisableAbilitiesModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 8 is field 1 as a single varint, and tag 10 is field 1 packed. ReadInt32Array
          // receives the tag to choose the form.
          case 8:
          case 10: {
            abilities_ = input.ReadInt32Array(tag);
            break;
          }
          // Tag 16 is field 2 as a single varint, and tag 18 is field 2 packed.
          case 16:
          case 18: {
            // Enum values are read as Tag. As with field 1, a later occurrence replaces the
            // earlier list.
            tags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
            break;
          }
        }
      }
      // Either list left null because its field never appeared gets the cached collection. This
      // keeps Count reads working in the members below.
      if (abilities_ == null) {
        abilities_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      if (tags_ == null) {
        tags_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }
      input.CheckLastTagZero();
    
    }
    
    static DisableAbilitiesModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DisableAbilitiesModifier(input, extensionRegistry);
    }
    
    public static DisableAbilitiesModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DisableAbilitiesModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number of this message inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 103;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.DisableAbilitiesModifier> Ext;
    
    private readonly sco::ReadOnlyCollection<int> abilities_;
    public bool AbilitiesNullOrEmpty {
      get { return abilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> AbilitiesList {
      get { return abilities_; }
    }
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> tags_;
    public bool TagsNullOrEmpty {
      get { return tags_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> TagsList {
      get { return tags_; }
    }
    
    
    /// <summary>
    /// Writes field 1 then field 2, and each only when its list has elements.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (abilities_ != null && abilities_.Count > 0) {
        output.WriteInt32Array(1, abilities_);
      }
      if (tags_.Count > 0) {
        output.WriteEnumArray(2, tags_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each int is sized as a varint plus one tag byte. For example, abilities [5, 300] take 1 + 2
    /// = 3 data bytes plus 2 tag bytes, which is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in AbilitiesList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * abilities_.Count;
      }
      {
        int dataSize = 0;
        // An empty tag list contributes 0 either way, so this guard does not change the result.
        if (tags_.Count > 0) {
          foreach (global::Sh.Settings.Ability.Types.Tag element in tags_) {
            // Each enum is sized by its underlying int value, the same way as the ints above.
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * tags_.Count;
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Both lists must match element by element in order. The same values in a different order make
    /// the messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
      DisableAbilitiesModifier other = obj as DisableAbilitiesModifier;
      if (other == null) {
        return false;
      }
      if (abilities_ != other.abilities_) {
        if (abilities_.Count != other.abilities_.Count) return false;
        for (int i = 0; i < abilities_.Count; i++) {
          if (abilities_[i] != other.abilities_[i]) return false;
        }
      }
      if (tags_ != other.tags_) {
        if (tags_.Count != other.tags_.Count) return false;
        for (int i = 0; i < tags_.Count; i++) {
          if (tags_[i] != other.tags_[i]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("abilities", abilities_, writer);
      PrintField("tags", tags_, writer);
    }
  }
  
  /// <summary>
  /// Holds a single float field, field 1, whose default is 1 rather than 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MaxHealthMultiplierModifier : pb::GeneratedMessageLite<MaxHealthMultiplierModifier> {
    /// <summary>
    /// The default instance has a value of 1.
    /// </summary>
    private static readonly MaxHealthMultiplierModifier defaultInstance = new MaxHealthMultiplierModifier(1F);
    /// <summary>
    /// This initializer runs before every constructor body. A stream without field 1 and the
    /// private constructor both leave the value at 1.
    /// </summary>
    private readonly float value_ = 1F;
    
    private MaxHealthMultiplierModifier() { }
    
    public MaxHealthMultiplierModifier(
        float _value) {
      value_ = _value;
    }
    
    public MaxHealthMultiplierModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Only tag 13 (field 1, fixed32) is read. A repeated field 1 overwrites the earlier
          // value.
          case 13: {
            input.ReadFloat(out value_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    
    }
    
    static MaxHealthMultiplierModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MaxHealthMultiplierModifier(input, extensionRegistry);
    }
    
    public static MaxHealthMultiplierModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MaxHealthMultiplierModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number of this message inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.MaxHealthMultiplierModifier> Ext;
    
    public float Value {
      get { return value_; }
    }
    
    
    /// <summary>
    /// The value is always written, including the default 1. That costs 5 bytes as computed below.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteFloat(1, value_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, value_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      MaxHealthMultiplierModifier other = obj as MaxHealthMultiplierModifier;
      if (other == null) {
        return false;
      }
      // Float comparison: NaN values never compare equal, and 0 equals -0.
      if (value_ != other.value_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("value", true, value_, writer);
    }
  }
  
  /// <summary>
  /// Same layout as MaxHealthMultiplierModifier, but with no initializer. An absent field 1 leaves
  /// the value at 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ValueMultiplierModifier : pb::GeneratedMessageLite<ValueMultiplierModifier> {
    /// <summary>
    /// The default instance has a value of 0.
    /// </summary>
    private static readonly ValueMultiplierModifier defaultInstance = new ValueMultiplierModifier(0F);
    
    private ValueMultiplierModifier() { }
    
    public ValueMultiplierModifier(
        float _value) {
      value_ = _value;
    }
    
    public ValueMultiplierModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 13 is field 1 as a fixed32 float. If it repeats, the last value wins.
          case 13: {
            input.ReadFloat(out value_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    
    }
    
    static ValueMultiplierModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ValueMultiplierModifier(input, extensionRegistry);
    }
    
    public static ValueMultiplierModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ValueMultiplierModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number of this message inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 105;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.ValueMultiplierModifier> Ext;
    
    private readonly float value_;
    public float Value {
      get { return value_; }
    }
    
    
    /// <summary>
    /// Written unconditionally, so a value of 0 is still serialized as 5 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteFloat(1, value_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, value_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      ValueMultiplierModifier other = obj as ValueMultiplierModifier;
      if (other == null) {
        return false;
      }
      if (value_ != other.value_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("value", true, value_, writer);
    }
  }
  
  /// <summary>
  /// Wraps one nested UnitStatModifier message in field 1. The nested message may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitStatBattleModifier : pb::GeneratedMessageLite<UnitStatBattleModifier> {
    /// <summary>
    /// The default instance holds a null nested message, so Modifier returns null for it rather
    /// than UnitStatModifier.DefaultInstance.
    /// </summary>
    private static readonly UnitStatBattleModifier defaultInstance = new UnitStatBattleModifier(
        (global::Sh.Settings.UnitStatModifier) null);
    
    private UnitStatBattleModifier() { }
    
    public UnitStatBattleModifier(
        global::Sh.Settings.UnitStatModifier _modifier) {
      modifier_ = _modifier;
    }
    
    public UnitStatBattleModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 10 is field 1 length-prefixed. ReadMessage parses it using
          // UnitStatModifier.DefaultInstance and passes the registry along for nested extensions.
          // A second occurrence replaces the first rather than merging with it.
          case 10: {
            modifier_ = input.ReadMessage<global::Sh.Settings.UnitStatModifier>(global::Sh.Settings.UnitStatModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    
    }
    
    static UnitStatBattleModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitStatBattleModifier(input, extensionRegistry);
    }
    
    public static UnitStatBattleModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitStatBattleModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number of this message inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.UnitStatBattleModifier> Ext;
    
    private readonly global::Sh.Settings.UnitStatModifier modifier_;
    public global::Sh.Settings.UnitStatModifier Modifier {
      get { return modifier_; }
    }
    
    
    /// <summary>
    /// A null nested message writes nothing, and CalcSerializedSize below then counts 0 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (modifier_ != null) {
        output.WriteMessage(1, modifier_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (modifier_ != null) {
        // ComputeMessageSize counts the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, modifier_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      UnitStatBattleModifier other = obj as UnitStatBattleModifier;
      if (other == null) {
        return false;
      }
      // Two nulls are equal, and exactly one null is unequal. Otherwise the comparison is
      // delegated to UnitStatModifier.Equals.
      if (modifier_ == null ?
          other.modifier_ != null : !modifier_.Equals(other.modifier_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("modifier", true, modifier_, writer);
    }
  }
  
  /// <summary>
  /// Wraps one nested VariableDamage message in field 1. The nested message may be null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitDamageBattleModifier : pb::GeneratedMessageLite<UnitDamageBattleModifier> {
    /// <summary>
    /// The default instance holds a null nested message, so DamageModifier returns null for it.
    /// </summary>
    private static readonly UnitDamageBattleModifier defaultInstance = new UnitDamageBattleModifier(
        (global::Sh.Settings.VariableDamage) null);
    
    private UnitDamageBattleModifier() { }
    
    public UnitDamageBattleModifier(
        global::Sh.Settings.VariableDamage _damageModifier) {
      damageModifier_ = _damageModifier;
    }
    
    public UnitDamageBattleModifier(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
          // Tag 10 is field 1 length-prefixed. The nested message is parsed using
          // VariableDamage.DefaultInstance, and a later occurrence replaces the earlier one.
          case 10: {
            damageModifier_ = input.ReadMessage<global::Sh.Settings.VariableDamage>(global::Sh.Settings.VariableDamage.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    
    }
    
    static UnitDamageBattleModifier() {
      object.ReferenceEquals(global::Sh.Settings.BattleModifiers.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new UnitDamageBattleModifier(input, extensionRegistry);
    }
    
    public static UnitDamageBattleModifier DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitDamageBattleModifier DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Extension field number of this message inside a BattleModifier.
    /// </summary>
    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.BattleModifier, global::Sh.Settings.UnitDamageBattleModifier> Ext;
    
    private readonly global::Sh.Settings.VariableDamage damageModifier_;
    public global::Sh.Settings.VariableDamage DamageModifier {
      get { return damageModifier_; }
    }
    
    
    /// <summary>
    /// Only a non-null nested message is written. This matches the null check in CalcSerializedSize
    /// below.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (damageModifier_ != null) {
        output.WriteMessage(1, damageModifier_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (damageModifier_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, damageModifier_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      UnitDamageBattleModifier other = obj as UnitDamageBattleModifier;
      if (other == null) {
        return false;
      }
      // Handles null the same way as UnitStatBattleModifier: two nulls are equal, and otherwise
      // VariableDamage.Equals decides.
      if (damageModifier_ == null ?
          other.damageModifier_ != null : !damageModifier_.Equals(other.damageModifier_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("damageModifier", true, damageModifier_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
