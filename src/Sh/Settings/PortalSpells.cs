/*
 * Defines three read-only Protocol Buffers lite messages for portal spell drops. PortalSpellDrops
 * holds a required throne number and a list of DropSettingsForLevel entries. Each entry holds a
 * required level and a list of SpellDropSettings, which carry a spell id, two float chances and a
 * capacity limit. Callers get instances from the static ParseFrom methods or from each type's
 * nested Builder. A Builder starts on a shared frozen message, copies it into a private mutable
 * one on its first write, and freezes that copy again when it builds.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Root message with a throne number (field 1) and a list of per-level drop settings (field 2).
  /// Once built, its fields and list are frozen, so one instance can be handed around without
  /// copying.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PortalSpellDrops : pb::GeneratedMessageLite<PortalSpellDrops, PortalSpellDrops.Builder> {
    private PortalSpellDrops() { }
    /// <summary>
    /// Reading Portal.Descriptor makes that class's static initialization run before any member of
    /// this type is used. The comparison result itself is thrown away.
    /// </summary>
    static PortalSpellDrops() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Portal.Descriptor, null);
    }
    /// <summary>
    /// Shared empty, frozen instance. Builders start from it, Clear returns to it, and MergeFrom
    /// compares against it by reference to skip work.
    /// </summary>
    private static readonly PortalSpellDrops defaultInstance = new PortalSpellDrops().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order, because the parser runs Array.BinarySearch on it. Entry i pairs
    /// with entry i of the tag array below, so "levels" maps to 18 and "throne" to 8.
    /// </summary>
    private static readonly string[] _portalSpellDropsFieldNames = new string[] { "levels", "throne" };
    /// <summary>
    /// Wire tags are (field number &lt;&lt; 3) | wire type. Field 1 as a varint is 1&lt;&lt;3|0 =
    /// 8. Field 2 as a length-delimited message is 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _portalSpellDropsFieldTags = new uint[] { 18, 8 };
    
    public const int ThroneFieldNumber = 1;
    /// <summary>
    /// Separates "never set" from "set to 0". Serialization, equality, hashing and IsInitialized
    /// all go by this flag, not by the value.
    /// </summary>
    private bool hasThrone;
    private int throne_;
    public bool HasThrone {
      get { return hasThrone; }
    }
    public int Throne {
      get { return throne_; }
    }
    
    public const int LevelsFieldNumber = 2;
    /// <summary>
    /// The list is frozen by MakeReadOnly when its message is built. Until then, only the owning
    /// Builder adds to it.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel> levels_ = new pbc::PopsicleList<global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel>();
    /// <summary>
    /// Returns the list object itself, not a copy. On a built message it is frozen, so edits must
    /// go through a Builder.
    /// </summary>
    public scg::IList<global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel> LevelsList {
      get { return levels_; }
    }
    public int LevelsCount {
      get { return levels_.Count; }
    }
    /// <summary>
    /// The index must be between 0 and LevelsCount - 1. It is passed straight to the list indexer
    /// with no extra check.
    /// </summary>
    public global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel GetLevels(int index) {
      return levels_[index];
    }
    
    public static PortalSpellDrops DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PortalSpellDrops DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PortalSpellDrops ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// True only if throne is set and every level entry is itself initialized. This recursion
    /// reaches the four required fields of each SpellDropSettings. An empty level list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasThrone) return false;
        foreach (global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel element in LevelsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Emits throne and then the levels, in field-number order. Unset scalars and an empty list
    /// write nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the memoized size cache before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _portalSpellDropsFieldNames;
      if (hasThrone) {
        // Index 1 of the sorted name array is "throne". The name travels with the number for
        // outputs that write field names.
        output.WriteInt32(1, field_names[1], Throne);
      }
      if (levels_.Count > 0) {
        // Writes each element as its own tag-18 entry, in list order.
        output.WriteMessageArray(2, field_names[0], levels_);
      }
    }
    
    /// <summary>
    /// -1 means "not computed yet". A real size is never negative, so it cannot clash with a cached
    /// value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        

        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds up the bytes each set field will take. For example, with Throne = 3 and one level whose
    /// own size is 10, the total is 2 (tag + one-byte varint) plus 12 (tag + one-byte length + 10),
    /// giving 14. A negative Throne takes a ten-byte varint, making 11 bytes for that field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasThrone) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Throne);
      }
      foreach (global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel element in LevelsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Lite runtime methods
    /// <summary>
    /// Starts from the type's hash and XORs in each set field and each element. XOR ignores order,
    /// so [A, B] and [B, A] hash alike even though Equals tells them apart. Duplicates cancel: [A,
    /// A] hashes the same as an empty list.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasThrone) hash ^= throne_.GetHashCode();
      foreach(Types.DropSettingsForLevel i in levels_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal when both have the same has-flags, the same set values, and equal
    /// lists element by element in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      PortalSpellDrops other = obj as PortalSpellDrops;
      if (other == null) return false;
      // && binds tighter than ||. So this returns false when the flags differ, or when both are
      // set and the values differ. Two unset fields are equal whatever their stored values.
      if (hasThrone != other.hasThrone || hasThrone && !throne_.Equals(other.throne_)) return false;
      if (levels_.Count != other.levels_.Count) return false;
      for (int ix=0; ix < levels_.Count; ix++) {
        if (!levels_[ix].Equals(other.levels_[ix])) {
          return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Writes a text form field by field. Throne's has-flag is passed along with its value.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("throne", hasThrone, throne_, writer);
      PrintField("levels", levels_, writer);
    }
    #endregion
    
    /// <summary>
    /// Every ParseFrom overload goes the same way: a fresh Builder merges the input and BuildParsed
    /// finishes it. The overloads differ only in the input type and whether an ExtensionRegistry is
    /// supplied.
    /// </summary>
    public static PortalSpellDrops ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then exactly that many bytes. This lets several messages be read
    /// one after another from one stream.
    /// </summary>
    public static PortalSpellDrops ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PortalSpellDrops ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PortalSpellDrops ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes the level list so a built message cannot be changed through LevelsList. Returns this
    /// so it can be chained onto the constructor for defaultInstance.
    /// </summary>
    private PortalSpellDrops MakeReadOnly() {
      levels_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first write, so ToBuilder itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PortalSpellDrops prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Mutable staging area for PortalSpellDrops. It shares its current message until a change is
    /// made, and copies it only then.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<PortalSpellDrops, Builder> {
      /// <summary>
      /// True while result may be shared with other holders: the default instance, a prototype, or
      /// a message already returned by BuildPartial. Any write must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private PortalSpellDrops result;

      public Builder() {
        result = global::Sh.Settings.PortalSpellDrops.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps cloneFrom without copying. The read-only flag makes the first setter copy it instead
      /// of changing it.
      /// </summary>
      internal Builder(PortalSpellDrops cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) runs. MergeFrom calls PrepareBuilder again, and with the flag already
      /// false that call returns at once instead of recursing.
      /// </summary>
      private PortalSpellDrops PrepareBuilder() {
        if (resultIsReadOnly) {
          PortalSpellDrops original = result;
          result = new PortalSpellDrops();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Checks result directly without calling PrepareBuilder, so asking never triggers a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so whatever the base class receives here is the builder's own
      /// mutable copy.
      /// </summary>
      protected override PortalSpellDrops MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of emptying fields one by one. The next write
      /// copies that default.
      /// </summary>
      public override Builder Clear() {
        result = global::Sh.Settings.PortalSpellDrops.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied through
      /// MergeFrom, so later edits in either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override PortalSpellDrops DefaultInstanceForType {
        get { return global::Sh.Settings.PortalSpellDrops.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result and marks it read-only, so later edits on this builder work on a fresh copy
      /// and the returned message never changes. Calling it twice with no edits in between returns
      /// the same instance.
      /// </summary>
      public override PortalSpellDrops BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Same-type messages go to the typed merge below. Any other message is handed to the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PortalSpellDrops) {
          return MergeFrom((PortalSpellDrops) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rule: throne is overwritten when other has it set, and other's levels are appended.
      /// For example, a builder with levels [A] merged with [B, C] ends with [A, B, C].
      /// </summary>
      public override Builder MergeFrom(PortalSpellDrops other) {
        // A reference check against the shared default, which adds nothing. This also ends the
        // merge that PrepareBuilder starts from a fresh Builder.
        if (other == global::Sh.Settings.PortalSpellDrops.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasThrone) {
          Throne = other.Throne;
        }
        if (other.levels_.Count != 0) {
          // Appends the whole list. Elements are shared, not copied, which is safe because they
          // are frozen messages.
          result.levels_.Add(other.levels_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, merging each known field into
      /// result. Repeated occurrences of a scalar keep the last value. Repeated list entries
      /// append.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string[] field_names = _portalSpellDropsFieldNames;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs keyed by field name rather than number. The
          // name is turned into its wire tag through the sorted name and tag arrays.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(field_names, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _portalSpellDropsFieldTags[field_ordinal];
            else {
              // Names not in the array are passed to ParseUnknownField and the loop goes on to the
              // next tag.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no field name is not a valid field tag, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was embedded as a group. The caller's
              // stream stays positioned after the tag.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 fills throne_ through the ref and returns whether it read a value. That
              // result becomes the has-flag.
              result.hasThrone = input.ReadInt32(ref result.throne_);
              break;
            }
            case 18: {
              // Adds the entries read for this tag to result's list, using the frozen default as
              // the prototype for each element.
              input.ReadMessageArray(tag, field_name, result.levels_, global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        return this;
      }
      
      
      public bool HasThrone {
        get { return result.hasThrone; }
      }
      public int Throne {
        get { return result.Throne; }
        set { SetThrone(value); }
      }
      /// <summary>
      /// Copies first if needed, then sets both the value and its has-flag. A later build
      /// serializes throne even when the value is 0.
      /// </summary>
      public Builder SetThrone(int value) {
        PrepareBuilder();
        result.hasThrone = true;
        result.throne_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the stored value to 0. The field then drops out of
      /// serialization, equality and hashing, and IsInitialized turns false.
      /// </summary>
      public Builder ClearThrone() {
        PrepareBuilder();
        result.hasThrone = false;
        result.throne_ = 0;
        return this;
      }
      
      /// <summary>
      /// Getting this list runs PrepareBuilder, so even a read can trigger a copy. Edits made to
      /// the returned list go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel> LevelsList {
        get { return PrepareBuilder().levels_; }
      }
      public int LevelsCount {
        // Unlike LevelsList, LevelsCount and GetLevels read result without copying it.
        get { return result.LevelsCount; }
      }
      public global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel GetLevels(int index) {
        return result.GetLevels(index);
      }
      /// <summary>
      /// The index must already exist in the list. Null values are rejected before any copy is
      /// made.
      /// </summary>
      public Builder SetLevels(int index, global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.levels_[index] = value;
        return this;
      }
      public Builder SetLevels(int index, global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores a snapshot of the sub-builder. Build freezes that message, so later edits to
        // builderForValue cannot reach this list.
        result.levels_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLevels(global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.levels_.Add(value);
        return this;
      }
      public Builder AddLevels(global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.levels_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values in enumeration order after any existing entries.
      /// </summary>
      public Builder AddRangeLevels(scg::IEnumerable<global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel> values) {
        PrepareBuilder();
        result.levels_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private copy. Messages already built keep their levels.
      /// </summary>
      public Builder ClearLevels() {
        PrepareBuilder();
        result.levels_.Clear();
        return this;
      }
    }
    #region Nested types
    /// <summary>
    /// Holds the two nested message types. Their full names go through PortalSpellDrops.Types.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    
  /// <summary>
  /// One spell's drop rule: spell id (field 1), drop chance (field 2), boss drop chance (field 3)
  /// and capacity limit (field 4). All four are required.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SpellDropSettings : pb::GeneratedMessageLite<SpellDropSettings, SpellDropSettings.Builder> {
    private SpellDropSettings() { }
    static SpellDropSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Portal.Descriptor, null);
    }
    private static readonly SpellDropSettings defaultInstance = new SpellDropSettings().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the parser's binary search, so the order differs from field-number
    /// order. The tag array lines up by position: "dropChance" is index 2, with tag 21.
    /// </summary>
    private static readonly string[] _spellDropSettingsFieldNames = new string[] { "bossDropChance", "capacityLimit", "dropChance", "spellId" };
    /// <summary>
    /// Floats use wire type 5 (fixed 32-bit), so field 2 is 2&lt;&lt;3|5 = 21 and field 3 is
    /// 3&lt;&lt;3|5 = 29. The varints are 1&lt;&lt;3|0 = 8 and 4&lt;&lt;3|0 = 32.
    /// </summary>
    private static readonly uint[] _spellDropSettingsFieldTags = new uint[] { 29, 32, 21, 8 };
    
    public const int SpellIdFieldNumber = 1;
    private bool hasSpellId;
    private int spellId_;
    public bool HasSpellId {
      get { return hasSpellId; }
    }
    public int SpellId {
      get { return spellId_; }
    }
    
    public const int DropChanceFieldNumber = 2;
    private bool hasDropChance;
    /// <summary>
    /// The float is stored as given. Nothing here checks that it lies between 0 and 1.
    /// </summary>
    private float dropChance_;
    public bool HasDropChance {
      get { return hasDropChance; }
    }
    public float DropChance {
      get { return dropChance_; }
    }
    
    public const int BossDropChanceFieldNumber = 3;
    private bool hasBossDropChance;
    private float bossDropChance_;
    public bool HasBossDropChance {
      get { return hasBossDropChance; }
    }
    public float BossDropChance {
      get { return bossDropChance_; }
    }
    
    public const int CapacityLimitFieldNumber = 4;
    private bool hasCapacityLimit;
    private int capacityLimit_;
    public bool HasCapacityLimit {
      get { return hasCapacityLimit; }
    }
    public int CapacityLimit {
      get { return capacityLimit_; }
    }
    
    public static SpellDropSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SpellDropSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SpellDropSettings ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// A message counts as complete only when all four fields are set. A parent's IsInitialized
    /// fails if any one of them is missing.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSpellId) return false;
        if (!hasDropChance) return false;
        if (!hasBossDropChance) return false;
        if (!hasCapacityLimit) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes in field-number order. Each field_names index points at that field's place in the
    /// sorted name array.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _spellDropSettingsFieldNames;
      if (hasSpellId) {
        output.WriteInt32(1, field_names[3], SpellId);
      }
      if (hasDropChance) {
        output.WriteFloat(2, field_names[2], DropChance);
      }
      if (hasBossDropChance) {
        output.WriteFloat(3, field_names[0], BossDropChance);
      }
      if (hasCapacityLimit) {
        output.WriteInt32(4, field_names[1], CapacityLimit);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        

        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// With all four fields set, SpellId = 7 and CapacityLimit = 100, the total is 2 + 5 + 5 + 2 =
    /// 14 bytes. Each float always costs a tag byte plus four bytes, while the ints grow with their
    /// value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasSpellId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SpellId);
      }
      if (hasDropChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, DropChance);
      }
      if (hasBossDropChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, BossDropChance);
      }
      if (hasCapacityLimit) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CapacityLimit);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Lite runtime methods
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSpellId) hash ^= spellId_.GetHashCode();
      // float.GetHashCode works on the value, so equal floats give equal hashes, in line with the
      // Equals check below.
      if (hasDropChance) hash ^= dropChance_.GetHashCode();
      if (hasBossDropChance) hash ^= bossDropChance_.GetHashCode();
      if (hasCapacityLimit) hash ^= capacityLimit_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      SpellDropSettings other = obj as SpellDropSettings;
      if (other == null) return false;
      if (hasSpellId != other.hasSpellId || hasSpellId && !spellId_.Equals(other.spellId_)) return false;
      // float.Equals treats NaN as equal to NaN, so two messages holding NaN chances still compare
      // equal.
      if (hasDropChance != other.hasDropChance || hasDropChance && !dropChance_.Equals(other.dropChance_)) return false;
      if (hasBossDropChance != other.hasBossDropChance || hasBossDropChance && !bossDropChance_.Equals(other.bossDropChance_)) return false;
      if (hasCapacityLimit != other.hasCapacityLimit || hasCapacityLimit && !capacityLimit_.Equals(other.capacityLimit_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("spellId", hasSpellId, spellId_, writer);
      PrintField("dropChance", hasDropChance, dropChance_, writer);
      PrintField("bossDropChance", hasBossDropChance, bossDropChance_, writer);
      PrintField("capacityLimit", hasCapacityLimit, capacityLimit_, writer);
    }
    #endregion
    
    public static SpellDropSettings ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static SpellDropSettings ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SpellDropSettings ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SpellDropSettings ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Has no lists to freeze, so it only returns this. Its four scalar fields can be changed only
    /// through a Builder's copy.
    /// </summary>
    private SpellDropSettings MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SpellDropSettings prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<SpellDropSettings, Builder> {
      private bool resultIsReadOnly;
      private SpellDropSettings result;

      public Builder() {
        result = global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SpellDropSettings cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Same copy-on-write step as the root builder. The flag is cleared before the merge so the
      /// nested PrepareBuilder call returns at once.
      /// </summary>
      private SpellDropSettings PrepareBuilder() {
        if (resultIsReadOnly) {
          SpellDropSettings original = result;
          result = new SpellDropSettings();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SpellDropSettings MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override SpellDropSettings DefaultInstanceForType {
        get { return global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.DefaultInstance; }
      }
      
      public override SpellDropSettings BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SpellDropSettings) {
          return MergeFrom((SpellDropSettings) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Each field set in other overwrites this builder's value. Fields unset in other keep their
      /// current value, so merging {dropChance 0.5} into {spellId 3} gives both.
      /// </summary>
      public override Builder MergeFrom(SpellDropSettings other) {
        if (other == global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSpellId) {
          SpellId = other.SpellId;
        }
        if (other.HasDropChance) {
          DropChance = other.DropChance;
        }
        if (other.HasBossDropChance) {
          BossDropChance = other.BossDropChance;
        }
        if (other.HasCapacityLimit) {
          CapacityLimit = other.CapacityLimit;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same tag loop as the root parser, with one case per field tag. A float arriving under a
      /// varint tag does not match case 21 and is passed to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string[] field_names = _spellDropSettingsFieldNames;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(field_names, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _spellDropSettingsFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasSpellId = input.ReadInt32(ref result.spellId_);
              break;
            }
            case 21: {
              // ReadFloat reads the four little-endian bytes of a fixed32 field. The has-flag is
              // set from its return value.
              result.hasDropChance = input.ReadFloat(ref result.dropChance_);
              break;
            }
            case 29: {
              result.hasBossDropChance = input.ReadFloat(ref result.bossDropChance_);
              break;
            }
            case 32: {
              result.hasCapacityLimit = input.ReadInt32(ref result.capacityLimit_);
              break;
            }
          }
        }
        return this;
      }
      
      
      public bool HasSpellId {
        get { return result.hasSpellId; }
      }
      public int SpellId {
        get { return result.SpellId; }
        set { SetSpellId(value); }
      }
      public Builder SetSpellId(int value) {
        PrepareBuilder();
        result.hasSpellId = true;
        result.spellId_ = value;
        return this;
      }
      public Builder ClearSpellId() {
        PrepareBuilder();
        result.hasSpellId = false;
        result.spellId_ = 0;
        return this;
      }
      
      public bool HasDropChance {
        get { return result.hasDropChance; }
      }
      public float DropChance {
        get { return result.DropChance; }
        set { SetDropChance(value); }
      }
      /// <summary>
      /// Accepts any float, including negatives and NaN. Whatever range is meant is left to the
      /// code that reads these settings.
      /// </summary>
      public Builder SetDropChance(float value) {
        PrepareBuilder();
        result.hasDropChance = true;
        result.dropChance_ = value;
        return this;
      }
      public Builder ClearDropChance() {
        PrepareBuilder();
        result.hasDropChance = false;
        result.dropChance_ = 0F;
        return this;
      }
      
      public bool HasBossDropChance {
        get { return result.hasBossDropChance; }
      }
      public float BossDropChance {
        get { return result.BossDropChance; }
        set { SetBossDropChance(value); }
      }
      public Builder SetBossDropChance(float value) {
        PrepareBuilder();
        result.hasBossDropChance = true;
        result.bossDropChance_ = value;
        return this;
      }
      public Builder ClearBossDropChance() {
        PrepareBuilder();
        result.hasBossDropChance = false;
        result.bossDropChance_ = 0F;
        return this;
      }
      
      public bool HasCapacityLimit {
        get { return result.hasCapacityLimit; }
      }
      public int CapacityLimit {
        get { return result.CapacityLimit; }
        set { SetCapacityLimit(value); }
      }
      public Builder SetCapacityLimit(int value) {
        PrepareBuilder();
        result.hasCapacityLimit = true;
        result.capacityLimit_ = value;
        return this;
      }
      public Builder ClearCapacityLimit() {
        PrepareBuilder();
        result.hasCapacityLimit = false;
        result.capacityLimit_ = 0;
        return this;
      }
    }
  }
  /// <summary>
  /// Drop rules for one level number: the level (field 1) and the list of spell rules (field 2).
  /// The root message holds one of these per entry in its levels list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DropSettingsForLevel : pb::GeneratedMessageLite<DropSettingsForLevel, DropSettingsForLevel.Builder> {
    private DropSettingsForLevel() { }
    static DropSettingsForLevel() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Portal.Descriptor, null);
    }
    private static readonly DropSettingsForLevel defaultInstance = new DropSettingsForLevel().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally, so "dropSettings" (tag 18) comes before "level" (tag 8).
    /// </summary>
    private static readonly string[] _dropSettingsForLevelFieldNames = new string[] { "dropSettings", "level" };
    private static readonly uint[] _dropSettingsForLevelFieldTags = new uint[] { 18, 8 };
    
    public const int LevelFieldNumber = 1;
    private bool hasLevel;
    private int level_;
    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
    }
    
    public const int DropSettingsFieldNumber = 2;
    /// <summary>
    /// Frozen by MakeReadOnly when the message is built. Its elements are SpellDropSettings
    /// messages, each frozen when it was built.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings> dropSettings_ = new pbc::PopsicleList<global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings>();
    public scg::IList<global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings> DropSettingsList {
      get { return dropSettings_; }
    }
    public int DropSettingsCount {
      get { return dropSettings_.Count; }
    }
    public global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings GetDropSettings(int index) {
      return dropSettings_[index];
    }
    
    public static DropSettingsForLevel DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DropSettingsForLevel DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DropSettingsForLevel ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Needs the level set and every spell rule complete. An empty rule list still passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasLevel) return false;
        foreach (global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings element in DropSettingsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _dropSettingsForLevelFieldNames;
      if (hasLevel) {
        output.WriteInt32(1, field_names[1], Level);
      }
      if (dropSettings_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], dropSettings_);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        

        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// With level 2 and two spell rules of 14 bytes each, the total is 2 + 2 × (1 tag + 1 length +
    /// 14) = 34 bytes. A rule that grows past 127 bytes needs a two-byte length prefix.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Level);
      }
      foreach (global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings element in DropSettingsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    #region Lite runtime methods
    /// <summary>
    /// Order-insensitive XOR as in the root type. Two identical rules cancel each other out of the
    /// hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasLevel) hash ^= level_.GetHashCode();
      foreach(Types.SpellDropSettings i in dropSettings_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      DropSettingsForLevel other = obj as DropSettingsForLevel;
      if (other == null) return false;
      if (hasLevel != other.hasLevel || hasLevel && !level_.Equals(other.level_)) return false;
      if (dropSettings_.Count != other.dropSettings_.Count) return false;
      for (int ix=0; ix < dropSettings_.Count; ix++) {
        if (!dropSettings_[ix].Equals(other.dropSettings_[ix])) {
          return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("level", hasLevel, level_, writer);
      PrintField("dropSettings", dropSettings_, writer);
    }
    #endregion
    
    public static DropSettingsForLevel ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static DropSettingsForLevel ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DropSettingsForLevel ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DropSettingsForLevel ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezing the list here is what makes DropSettingsList read-only once built.
    /// </summary>
    private DropSettingsForLevel MakeReadOnly() {
      dropSettings_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DropSettingsForLevel prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<DropSettingsForLevel, Builder> {
      private bool resultIsReadOnly;
      private DropSettingsForLevel result;

      public Builder() {
        result = global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DropSettingsForLevel cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step, in the same order as the other builders. Without the early flag clear,
      /// the MergeFrom below would recurse.
      /// </summary>
      private DropSettingsForLevel PrepareBuilder() {
        if (resultIsReadOnly) {
          DropSettingsForLevel original = result;
          result = new DropSettingsForLevel();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DropSettingsForLevel MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override DropSettingsForLevel DefaultInstanceForType {
        get { return global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.DefaultInstance; }
      }
      
      public override DropSettingsForLevel BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is DropSettingsForLevel) {
          return MergeFrom((DropSettingsForLevel) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// The level is overwritten when set in other, and other's spell rules are appended after the
      /// existing ones.
      /// </summary>
      public override Builder MergeFrom(DropSettingsForLevel other) {
        if (other == global::Sh.Settings.PortalSpellDrops.Types.DropSettingsForLevel.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.dropSettings_.Count != 0) {
          // Appends shared references to other's frozen rules, without copying them.
          result.dropSettings_.Add(other.dropSettings_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads level (tag 8) and spell rules (tag 18) until the input ends or an end-group tag
      /// appears. Any other tag goes to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        string[] field_names = _dropSettingsForLevelFieldNames;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(field_names, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dropSettingsForLevelFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasLevel = input.ReadInt32(ref result.level_);
              break;
            }
            case 18: {
              // Each tag-18 entry is parsed into a new SpellDropSettings from the default
              // prototype and appended in stream order.
              input.ReadMessageArray(tag, field_name, result.dropSettings_, global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        return this;
      }
      
      
      public bool HasLevel {
        get { return result.hasLevel; }
      }
      public int Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }
      public Builder SetLevel(int value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }
      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }
      
      /// <summary>
      /// Getting this list runs PrepareBuilder, and edits to the returned list change the message
      /// being built.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings> DropSettingsList {
        get { return PrepareBuilder().dropSettings_; }
      }
      public int DropSettingsCount {
        get { return result.DropSettingsCount; }
      }
      public global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings GetDropSettings(int index) {
        return result.GetDropSettings(index);
      }
      public Builder SetDropSettings(int index, global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dropSettings_[index] = value;
        return this;
      }
      public Builder SetDropSettings(int index, global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Build snapshots the sub-builder's message. Later changes to builderForValue do not
        // affect the stored rule.
        result.dropSettings_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDropSettings(global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dropSettings_.Add(value);
        return this;
      }
      public Builder AddDropSettings(global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dropSettings_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values after any existing rules, in enumeration order.
      /// </summary>
      public Builder AddRangeDropSettings(scg::IEnumerable<global::Sh.Settings.PortalSpellDrops.Types.SpellDropSettings> values) {
        PrepareBuilder();
        result.dropSettings_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy. Messages already built keep their rules.
      /// </summary>
      public Builder ClearDropSettings() {
        PrepareBuilder();
        result.dropSettings_.Clear();
        return this;
      }
    }
  }
    }
    #endregion
  }
  #endregion

}
