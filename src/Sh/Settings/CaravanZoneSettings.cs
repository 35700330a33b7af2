/*
 * Defines an immutable caravan zone settings message and a Builder that edits it. The message has
 * four scalar fields that IsInitialized demands (zone id, cooldown, reward-update cooldown,
 * resource type) and two repeated message lists. The builder holds a result instance flagged
 * read-only while it may be shared, and PrepareBuilder copies it on the first change; BuildPartial
 * freezes the lists and hands that instance out. Data enters through MergeFrom, either from
 * another message (set scalars overwrite, lists append) or from a coded stream keyed by tag or,
 * when the tag is 0, by field name. Writing, sizing, hashing, equality and printing all check the
 * has-flags, so unset scalars are skipped.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CaravanZoneSettings : pb::GeneratedMessageLite<CaravanZoneSettings, CaravanZoneSettings.Builder> {
    private CaravanZoneSettings() { }
    /// <summary>
    /// Shared empty instance whose lists are frozen at type initialization; builders start from it
    /// and Clear returns to it, so it must never be mutated.
    /// </summary>
    private static readonly CaravanZoneSettings defaultInstance = new CaravanZoneSettings().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so BinarySearch in the stream reader works; adding a field means
    /// inserting its name in sorted position and its tag at the same index in the tag array.
    /// </summary>
    private static readonly string[] _caravanZoneSettingsFieldNames = new string[] { "cooldown", "resourceType", "resourcesPerDeparted", "slots", "updateRewardsCooldown", "zoneId" };
    /// <summary>
    /// Parallel to the names above: each entry is field number shifted left by three, ORed with the
    /// wire type, so "cooldown" at index 0 maps to 16 (field 2, varint) and "slots" at index 3 maps
    /// to 42 (field 5, length-delimited, 5&lt;&lt;3|2).
    /// </summary>
    private static readonly uint[] _caravanZoneSettingsFieldTags = new uint[] { 16, 32, 50, 42, 24, 8 };
    static CaravanZoneSettings() {
      // Reading the descriptor forces the type that holds it to run its own static initialization
      // before this class is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Caravan.Descriptor, null);
    }

    public static CaravanZoneSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override CaravanZoneSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CaravanZoneSettings ThisMessage {
      get { return this; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<CaravanZoneSettings, Builder> {
      private bool resultIsReadOnly;
      /// <summary>
      /// Either a shared read-only message (default instance, a clone source or the last built
      /// value) or a private copy this builder may change in place, as resultIsReadOnly says.
      /// </summary>
      private CaravanZoneSettings result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message instead of copying it; marking it read-only makes the first edit
      /// copy it, so the prototype is never changed.
      /// </summary>
      internal Builder(CaravanZoneSettings cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copy-on-write step every mutator calls first: when the current result is shared, a fresh
      /// message is created and the old one merged into it, then the flag is cleared so later edits
      /// go straight to the copy. Skipping it would write into a shared or already built instance.
      /// </summary>
      private CaravanZoneSettings PrepareBuilder() {
        if (resultIsReadOnly) {
          CaravanZoneSettings original = result;
          result = new CaravanZoneSettings();
          resultIsReadOnly = false;
          // The flag is cleared before merging because MergeFrom itself calls PrepareBuilder; with
          // the flag still set it would start another copy.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get {
          return result.IsInitialized;
        }
      }

      protected override CaravanZoneSettings MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and points back at the shared default instance, so clearing
      /// allocates nothing until the next edit.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders since either one copies before editing;
      /// a private result must be copied by merging into a new builder, or the two builders would
      /// change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override CaravanZoneSettings DefaultInstanceForType {
        get { return global::Sh.Settings.CaravanZoneSettings.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized; it only freezes. After this call the returned instance is
      /// shared, so a further edit on this builder copies it and leaves the returned message
      /// unchanged.
      /// </summary>
      public override CaravanZoneSettings BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        // Freezing the repeated lists is what makes the returned message immutable; the scalar
        // fields have no public setters on the message.
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Typed messages take the field-by-field path below; any other message type is handed to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CaravanZoneSettings) {
          return MergeFrom((CaravanZoneSettings) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CaravanZoneSettings other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder can
        // allocate a copy.
        if (other == global::Sh.Settings.CaravanZoneSettings.DefaultInstance) return this;
        // Needed before the list appends below, which write to result directly instead of going
        // through a setter.
        PrepareBuilder();
        // Only fields present in other overwrite this builder; for example merging a message with
        // only Cooldown=30 into one with ZoneId=5, Cooldown=10 yields ZoneId=5, Cooldown=30.
        if (other.HasZoneId) {
          ZoneId = other.ZoneId;
        }
        if (other.HasCooldown) {
          Cooldown = other.Cooldown;
        }
        if (other.HasUpdateRewardsCooldown) {
          UpdateRewardsCooldown = other.UpdateRewardsCooldown;
        }
        if (other.HasResourceType) {
          ResourceType = other.ResourceType;
        }
        // Repeated fields are appended, not replaced, so merging two messages with two slots each
        // leaves four slots.
        if (other.slots_.Count != 0) {
          result.slots_.Add(other.slots_);
        }
        if (other.resourcesPerDeparted_.Count != 0) {
          result.resourcesPerDeparted_.Add(other.resourcesPerDeparted_);
        }
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The loop stores values straight into result's fields, bypassing the setters, so the
        // private copy must exist first.
        PrepareBuilder();
        uint tag;
        string field_name;
        // Reads until the stream reports no more tags; each iteration handles one field
        // occurrence.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name; the name is
          // turned into the matching numeric tag through the sorted name table, and an unknown
          // name is passed to ParseUnknownField and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_caravanZoneSettingsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _caravanZoneSettingsFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag left after name lookup is not a valid field key, so parsing fails with
              // an exception instead of looping.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group, returning
              // control to the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 reports whether it read a value, and that result becomes the presence
              // flag; a field seen twice keeps the last value.
              result.hasZoneId = input.ReadInt32(ref result.zoneId_);
              break;
            }
            case 16: {
              result.hasCooldown = input.ReadInt32(ref result.cooldown_);
              break;
            }
            case 24: {
              result.hasUpdateRewardsCooldown = input.ReadInt32(ref result.updateRewardsCooldown_);
              break;
            }
            case 32: {
              object unknown;
              // A recognized enum number is stored and marks the field present; otherwise the
              // field keeps its previous value and presence.
              if(input.ReadEnum(ref result.resourceType_, out unknown)) {
                result.hasResourceType = true;
              } else if(unknown is int) {
                // unhandled unknown value. since this behavior is identical to protoc we use the same behavior: ignore the value
              }
              break;
            }
            case 42: {
              // Each occurrence of tag 42 adds to the slots list, so repeated entries accumulate
              // in stream order.
              input.ReadMessageArray(tag, field_name, result.slots_, global::Sh.Settings.ZoneCaravanSlot.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.resourcesPerDeparted_, global::Sh.Settings.ResourcesPerDepartedUnits.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      #region Properties
      public bool HasZoneId {
        get { return result.hasZoneId; }
      }
      public int ZoneId {
        get { return result.ZoneId; }
        set { SetZoneId(value); }
      }
      /// <summary>
      /// Setting a value also sets the presence flag, so an explicit 0 still counts as present for
      /// IsInitialized, WriteTo and Equals.
      /// </summary>
      public Builder SetZoneId(int value) {
        PrepareBuilder();
        result.hasZoneId = true;
        result.zoneId_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value to 0, so a cleared field compares equal to one never
      /// set.
      /// </summary>
      public Builder ClearZoneId() {
        PrepareBuilder();
        result.hasZoneId = false;
        result.zoneId_ = 0;
        return this;
      }
      
      public bool HasCooldown {
        get { return result.hasCooldown; }
      }
      public int Cooldown {
        get { return result.Cooldown; }
        set { SetCooldown(value); }
      }
      public Builder SetCooldown(int value) {
        PrepareBuilder();
        result.hasCooldown = true;
        result.cooldown_ = value;
        return this;
      }
      public Builder ClearCooldown() {
        PrepareBuilder();
        result.hasCooldown = false;
        result.cooldown_ = 0;
        return this;
      }
      
      public bool HasUpdateRewardsCooldown {
        get { return result.hasUpdateRewardsCooldown; }
      }
      public int UpdateRewardsCooldown {
        get { return result.UpdateRewardsCooldown; }
        set { SetUpdateRewardsCooldown(value); }
      }
      public Builder SetUpdateRewardsCooldown(int value) {
        PrepareBuilder();
        result.hasUpdateRewardsCooldown = true;
        result.updateRewardsCooldown_ = value;
        return this;
      }
      public Builder ClearUpdateRewardsCooldown() {
        PrepareBuilder();
        result.hasUpdateRewardsCooldown = false;
        result.updateRewardsCooldown_ = 0;
        return this;
      }
      
      public bool HasResourceType {
        get { return result.hasResourceType; }
      }
      public global::Sh.Settings.ResourceType ResourceType {
        get { return result.ResourceType; }
        set { SetResourceType(value); }
      }
      public Builder SetResourceType(global::Sh.Settings.ResourceType value) {
        PrepareBuilder();
        result.hasResourceType = true;
        result.resourceType_ = value;
        return this;
      }
      public Builder ClearResourceType() {
        PrepareBuilder();
        result.hasResourceType = false;
        // Reset to MANA to match the value the field starts with in a new message.
        result.resourceType_ = global::Sh.Settings.ResourceType.MANA;
        return this;
      }
      
      /// <summary>
      /// Unlike SlotsCount and GetSlots, this getter calls PrepareBuilder, because the caller
      /// receives the live list and may change it; the returned list belongs to the builder's
      /// private copy.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ZoneCaravanSlot> SlotsList {
        get { return PrepareBuilder().slots_; }
      }
      public int SlotsCount {
        get { return result.SlotsCount; }
      }
      public global::Sh.Settings.ZoneCaravanSlot GetSlots(int index) {
        return result.GetSlots(index);
      }
      public Builder SetSlots(int index, global::Sh.Settings.ZoneCaravanSlot value) {
        // A null slot throws here rather than being stored; the builder overload below stores the
        // Build() result of the nested builder at call time, so later edits to that builder do not
        // reach this list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.slots_[index] = value;
        return this;
      }
      public Builder SetSlots(int index, global::Sh.Settings.ZoneCaravanSlot.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.slots_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSlots(global::Sh.Settings.ZoneCaravanSlot value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.slots_.Add(value);
        return this;
      }
      public Builder AddSlots(global::Sh.Settings.ZoneCaravanSlot.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.slots_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSlots(scg::IEnumerable<global::Sh.Settings.ZoneCaravanSlot> values) {
        PrepareBuilder();
        result.slots_.Add(values);
        return this;
      }
      public Builder ClearSlots() {
        PrepareBuilder();
        result.slots_.Clear();
        return this;
      }
      
      /// <summary>
      /// Returns the builder's own mutable list after copy-on-write, in the same way as SlotsList.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.ResourcesPerDepartedUnits> ResourcesPerDepartedList {
        get { return PrepareBuilder().resourcesPerDeparted_; }
      }
      public int ResourcesPerDepartedCount {
        get { return result.ResourcesPerDepartedCount; }
      }
      public global::Sh.Settings.ResourcesPerDepartedUnits GetResourcesPerDeparted(int index) {
        return result.GetResourcesPerDeparted(index);
      }
      public Builder SetResourcesPerDeparted(int index, global::Sh.Settings.ResourcesPerDepartedUnits value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resourcesPerDeparted_[index] = value;
        return this;
      }
      public Builder SetResourcesPerDeparted(int index, global::Sh.Settings.ResourcesPerDepartedUnits.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resourcesPerDeparted_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddResourcesPerDeparted(global::Sh.Settings.ResourcesPerDepartedUnits value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resourcesPerDeparted_.Add(value);
        return this;
      }
      public Builder AddResourcesPerDeparted(global::Sh.Settings.ResourcesPerDepartedUnits.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resourcesPerDeparted_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeResourcesPerDeparted(scg::IEnumerable<global::Sh.Settings.ResourcesPerDepartedUnits> values) {
        PrepareBuilder();
        result.resourcesPerDeparted_.Add(values);
        return this;
      }
      public Builder ClearResourcesPerDeparted() {
        PrepareBuilder();
        result.resourcesPerDeparted_.Clear();
        return this;
      }
      #endregion
      
    }
    #endregion
    
    #region Fields
    public const int ZoneIdFieldNumber = 1;
    /// <summary>
    /// Each scalar has a has-flag next to its value, because the value alone cannot tell an unset
    /// field from one set to 0 or to the first enum member.
    /// </summary>
    private bool hasZoneId;
    private int zoneId_;
    public const int CooldownFieldNumber = 2;
    private bool hasCooldown;
    private int cooldown_;
    public const int UpdateRewardsCooldownFieldNumber = 3;
    private bool hasUpdateRewardsCooldown;
    private int updateRewardsCooldown_;
    public const int ResourceTypeFieldNumber = 4;
    private bool hasResourceType;
    private global::Sh.Settings.ResourceType resourceType_ = global::Sh.Settings.ResourceType.MANA;
    public const int SlotsFieldNumber = 5;
    /// <summary>
    /// These lists are mutable until MakeReadOnly freezes them; the message getters expose them
    /// only as IList.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.ZoneCaravanSlot> slots_ = new pbc::PopsicleList<global::Sh.Settings.ZoneCaravanSlot>();
    public const int ResourcesPerDepartedFieldNumber = 6;
    private pbc::PopsicleList<global::Sh.Settings.ResourcesPerDepartedUnits> resourcesPerDeparted_ = new pbc::PopsicleList<global::Sh.Settings.ResourcesPerDepartedUnits>();
    #endregion

    public bool HasZoneId {
      get { return hasZoneId; }
    }
    public int ZoneId {
      get { return zoneId_; }
    }

    public bool HasCooldown {
      get { return hasCooldown; }
    }
    public int Cooldown {
      get { return cooldown_; }
    }

    public bool HasUpdateRewardsCooldown {
      get { return hasUpdateRewardsCooldown; }
    }
    public int UpdateRewardsCooldown {
      get { return updateRewardsCooldown_; }
    }

    public bool HasResourceType {
      get { return hasResourceType; }
    }
    public global::Sh.Settings.ResourceType ResourceType {
      get { return resourceType_; }
    }

    public scg::IList<global::Sh.Settings.ZoneCaravanSlot> SlotsList {
      get { return slots_; }
    }
    public int SlotsCount {
      get { return slots_.Count; }
    }
    public global::Sh.Settings.ZoneCaravanSlot GetSlots(int index) {
      return slots_[index];
    }

    public scg::IList<global::Sh.Settings.ResourcesPerDepartedUnits> ResourcesPerDepartedList {
      get { return resourcesPerDeparted_; }
    }
    public int ResourcesPerDepartedCount {
      get { return resourcesPerDeparted_.Count; }
    }
    public global::Sh.Settings.ResourcesPerDepartedUnits GetResourcesPerDeparted(int index) {
      return resourcesPerDeparted_[index];
    }
    
    /// <summary>
    /// Fails when any of the four scalars is unset, or when any nested slot or resources element is
    /// itself incomplete; empty lists pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasZoneId) return false;
        if (!hasCooldown) return false;
        if (!hasUpdateRewardsCooldown) return false;
        if (!hasResourceType) return false;
        foreach (global::Sh.Settings.ZoneCaravanSlot element in SlotsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.ResourcesPerDepartedUnits element in ResourcesPerDepartedList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order (1 through 6); the name passed for each comes from
    /// the sorted name table, so zoneId is index 5 and cooldown index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _caravanZoneSettingsFieldNames;
      if (hasZoneId) {
        output.WriteInt32(1, field_names[5], ZoneId);
      }
      if (hasCooldown) {
        output.WriteInt32(2, field_names[0], Cooldown);
      }
      if (hasUpdateRewardsCooldown) {
        output.WriteInt32(3, field_names[4], UpdateRewardsCooldown);
      }
      if (hasResourceType) {
        output.WriteEnum(4, field_names[1], (int) ResourceType, ResourceType);
      }
      // Empty lists write nothing, matching the size computation, which adds nothing for them.
      if (slots_.Count > 0) {
        output.WriteMessageArray(5, field_names[3], slots_);
      }
      if (resourcesPerDeparted_.Count > 0) {
        output.WriteMessageArray(6, field_names[2], resourcesPerDeparted_);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; once computed the size is cached and returned on later calls.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Nothing in this class resets the cache, so it relies on the message not changing after the
    /// size is first computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Each present scalar adds its tag plus varint bytes; for example ZoneId=5 in field 1 costs
      // one tag byte and one value byte, 2 in all.
      if (hasZoneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ZoneId);
      }
      if (hasCooldown) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Cooldown);
      }
      if (hasUpdateRewardsCooldown) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UpdateRewardsCooldown);
      }
      if (hasResourceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ResourceType);
      }
      // Each list element adds a tag, a length prefix and the nested message's own size.
      foreach (global::Sh.Settings.ZoneCaravanSlot element in SlotsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::Sh.Settings.ResourcesPerDepartedUnits element in ResourcesPerDepartedList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Combines with XOR, so list order does not affect the hash and two equal elements cancel;
    /// Equals is stricter, which only makes collisions more likely, never breaks the
    /// equal-objects-equal-hash rule.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasZoneId) hash ^= zoneId_.GetHashCode();
      if (hasCooldown) hash ^= cooldown_.GetHashCode();
      if (hasUpdateRewardsCooldown) hash ^= updateRewardsCooldown_.GetHashCode();
      if (hasResourceType) hash ^= resourceType_.GetHashCode();
      foreach(global::Sh.Settings.ZoneCaravanSlot i in slots_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.ResourcesPerDepartedUnits i in resourcesPerDeparted_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      CaravanZoneSettings other = obj as CaravanZoneSettings;
      if (other == null) return false;
      // Presence must match first; values are compared only when both have the field, so two unset
      // fields are equal whatever their stored value.
      if (hasZoneId != other.hasZoneId || (hasZoneId && !zoneId_.Equals(other.zoneId_))) return false;
      if (hasCooldown != other.hasCooldown || (hasCooldown && !cooldown_.Equals(other.cooldown_))) return false;
      if (hasUpdateRewardsCooldown != other.hasUpdateRewardsCooldown || (hasUpdateRewardsCooldown && !updateRewardsCooldown_.Equals(other.updateRewardsCooldown_))) return false;
      if (hasResourceType != other.hasResourceType || (hasResourceType && !resourceType_.Equals(other.resourceType_))) return false;
      // Lists must match in length and element by element in order, so the same slots in another
      // order are not equal.
      if(slots_.Count != other.slots_.Count) return false;
      for(int ix=0; ix < slots_.Count; ix++)
        if(!slots_[ix].Equals(other.slots_[ix])) return false;
      if(resourcesPerDeparted_.Count != other.resourcesPerDeparted_.Count) return false;
      for(int ix=0; ix < resourcesPerDeparted_.Count; ix++)
        if(!resourcesPerDeparted_[ix].Equals(other.resourcesPerDeparted_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Passes the presence flags to PrintField along with the values.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("zoneId", hasZoneId, zoneId_, writer);
      PrintField("cooldown", hasCooldown, cooldown_, writer);
      PrintField("updateRewardsCooldown", hasUpdateRewardsCooldown, updateRewardsCooldown_, writer);
      PrintField("resourceType", hasResourceType, resourceType_, writer);
      PrintField("slots", slots_, writer);
      PrintField("resourcesPerDeparted", resourcesPerDeparted_, writer);
    }
    #region MessageLite methods
    public static CaravanZoneSettings ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts from a new empty builder, merges the whole input and
      // finishes with BuildParsed; the delimited variants read a length-prefixed message from the
      // stream.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static CaravanZoneSettings ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CaravanZoneSettings ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CaravanZoneSettings ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same instance, so it can be chained as in the
    /// default-instance initializer.
    /// </summary>
    private CaravanZoneSettings MakeReadOnly() {
      slots_.MakeReadOnly();
      resourcesPerDeparted_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message and copies it only on the first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CaravanZoneSettings prototype) {
      return new Builder(prototype);
    }
    #endregion
    
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612
