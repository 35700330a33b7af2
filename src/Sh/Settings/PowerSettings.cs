/*
 * Defines a protocol buffer lite message with two singular coefficient sub-messages, which
 * IsInitialized treats as required, and a repeated list of ability coefficients, plus a nested
 * builder. Built messages are immutable. The builder holds a result instance and copies it on the
 * first write, so it can start from the shared default instance or an existing message without
 * changing either. Parsing goes through the builder: ParseFrom creates one, MergeFrom reads tags
 * into fields, and BuildParsed produces the message. Serialization computes and caches the size
 * before writing fields in field-number order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Power {
    internal static readonly object Descriptor;
    /// <summary>
    /// Descriptor is set to null here, and RegisterAllExtensions below registers nothing into the
    /// registry it is given.
    /// </summary>
    static Power() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
  }
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PowerSettings : pb::GeneratedMessageLite<PowerSettings, PowerSettings.Builder> {
    private PowerSettings() { }
    /// <summary>
    /// Shared frozen default instance that new and cleared builders point at until their first
    /// change.
    /// </summary>
    private static readonly PowerSettings defaultInstance = new PowerSettings().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sorted order so the parser can binary-search them. Each index lines up
    /// with the tag at the same index in the next array, not with the field number.
    /// </summary>
    private static readonly string[] _powerSettingsFieldNames = new string[] { "abilities", "powerPartsCoefficients", "weaponRoleCoefficients" };
    /// <summary>
    /// Each tag is the field number shifted left by three plus wire type 2 (length-delimited).
    /// Abilities is field 3, so 3*8+2 = 26, and powerPartsCoefficients is field 1, giving 10.
    /// </summary>
    private static readonly uint[] _powerSettingsFieldTags = new uint[] { 26, 10, 18 };
    
    static PowerSettings() {
      // Touching Power.Descriptor makes Power's static constructor run before this type is used;
      // the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Power.Descriptor, null);
    }
    public static PowerSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PowerSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PowerSettings ThisMessage {
      get { return this; }
    }
    
    #region PowerSettingsFields
    public const int PowerPartsCoefficientsFieldNumber = 1;
    private bool hasPowerPartsCoefficients;
    private global::Sh.Settings.PowerPartsCoefficients powerPartsCoefficients_;
    public bool HasPowerPartsCoefficients {
      get { return hasPowerPartsCoefficients; }
    }
    public global::Sh.Settings.PowerPartsCoefficients PowerPartsCoefficients {
      // Unset or cleared fields read as the shared default instance, not null. Use
      // HasPowerPartsCoefficients to tell an unset field from a default value.
      get { return powerPartsCoefficients_ ?? global::Sh.Settings.PowerPartsCoefficients.DefaultInstance; }
    }
    
    public const int WeaponRoleCoefficientsFieldNumber = 2;
    private bool hasWeaponRoleCoefficients;
    private global::Sh.Settings.WeaponRoleCoefficients weaponRoleCoefficients_;
    public bool HasWeaponRoleCoefficients {
      get { return hasWeaponRoleCoefficients; }
    }
    public global::Sh.Settings.WeaponRoleCoefficients WeaponRoleCoefficients {
      get { return weaponRoleCoefficients_ ?? global::Sh.Settings.WeaponRoleCoefficients.DefaultInstance; }
    }
    
    public const int AbilitiesFieldNumber = 3;
    /// <summary>
    /// This list is frozen by MakeReadOnly when the message is built; after that it can no longer
    /// be changed.
    /// </summary>
    private global::Google.ProtocolBuffers.Collections.PopsicleList<global::Sh.Settings.AbilityCoefficients> abilities_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<global::Sh.Settings.AbilityCoefficients>();
    /// <summary>
    /// Returns the live list, not a copy, and it is read-only once the message is built.
    /// </summary>
    public scg::IList<global::Sh.Settings.AbilityCoefficients> AbilitiesList {
      get { return abilities_; }
    }
    public int AbilitiesCount {
      get { return abilities_.Count; }
    }
    public global::Sh.Settings.AbilityCoefficients GetAbilities(int index) {
      return abilities_[index];
    }
    #endregion
    
    /// <summary>
    /// The message counts as complete only when both singular fields are set and each nested
    /// message, including every ability, reports itself initialized. An empty abilities list
    /// passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPowerPartsCoefficients) return false;
        if (!hasWeaponRoleCoefficients) return false;
        if (!PowerPartsCoefficients.IsInitialized) return false;
        if (!WeaponRoleCoefficients.IsInitialized) return false;
        foreach (global::Sh.Settings.AbilityCoefficients element in AbilitiesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any field is written, so a later SerializedSize call
      // returns the cached value.
      CalcSerializedSize();
      string[] field_names = _powerSettingsFieldNames;
      if (hasPowerPartsCoefficients) {
        // field_names is sorted by name, so field 1 (powerPartsCoefficients) sits at index 1,
        // field 2 at index 2, and abilities (field 3) at index 0.
        output.WriteMessage(1, field_names[1], PowerPartsCoefficients);
      }
      if (hasWeaponRoleCoefficients) {
        output.WriteMessage(2, field_names[2], WeaponRoleCoefficients);
      }
      // An empty list writes nothing, matching the size computation, which adds nothing for zero
      // elements.
      if (abilities_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], abilities_);
      }
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; any real size is zero or more.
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
    /// Sums the tagged, length-delimited size of each present field and stores it. After the first
    /// call the cached sum is returned without recomputing, so it reflects the fields at that
    /// moment.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPowerPartsCoefficients) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, PowerPartsCoefficients);
      }
      if (hasWeaponRoleCoefficients) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, WeaponRoleCoefficients);
      }
      // Each element is sized with its own tag. For example, two abilities add two separate
      // tag-plus-length-plus-body sizes.
      foreach (global::Sh.Settings.AbilityCoefficients element in AbilitiesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each present field. Because XOR ignores order,
      // reordering abilities gives the same hash; this still agrees with Equals, since equal
      // messages always hash equally.
      int hash = GetType().GetHashCode();
      if (hasPowerPartsCoefficients) hash ^= powerPartsCoefficients_.GetHashCode();
      if (hasWeaponRoleCoefficients) hash ^= weaponRoleCoefficients_.GetHashCode();
      foreach(global::Sh.Settings.AbilityCoefficients i in abilities_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      PowerSettings other = obj as PowerSettings;
      if (other == null) return false;
      // Presence flags must match, and values are compared only when both are present, so two
      // unset fields count as equal.
      if (hasPowerPartsCoefficients != other.hasPowerPartsCoefficients || (hasPowerPartsCoefficients && !powerPartsCoefficients_.Equals(other.powerPartsCoefficients_))) return false;
      if (hasWeaponRoleCoefficients != other.hasWeaponRoleCoefficients || (hasWeaponRoleCoefficients && !weaponRoleCoefficients_.Equals(other.weaponRoleCoefficients_))) return false;
      // Abilities are compared element by element in order, so the same items in a different order
      // are unequal.
      if (abilities_.Count != other.abilities_.Count) return false;
      for (int ix=0; ix < abilities_.Count; ix++)
        if (!abilities_[ix].Equals(other.abilities_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Prints in field-number order. Each singular field is passed with its presence flag, so a
      // field whose flag is false can be told apart from a set one.
      PrintField("powerPartsCoefficients", hasPowerPartsCoefficients, powerPartsCoefficients_, writer);
      PrintField("weaponRoleCoefficients", hasWeaponRoleCoefficients, weaponRoleCoefficients_, writer);
      PrintField("abilities", abilities_, writer);
    }
    
    /// <summary>
    /// Each overload builds through a fresh builder and finishes with BuildParsed.
    /// </summary>
    public static PowerSettings ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PowerSettings ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PowerSettings ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PowerSettings ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PowerSettings ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PowerSettings ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another on the same stream.
    /// </summary>
    public static PowerSettings ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PowerSettings ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PowerSettings ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PowerSettings ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the abilities list in place and returns the same instance.
    /// </summary>
    private PowerSettings MakeReadOnly() {
      abilities_.MakeReadOnly();
      
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PowerSettings prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<PowerSettings, Builder> {
      /// <summary>
      /// True while result may be shared with a built message or the default instance, so it must
      /// not be changed directly.
      /// </summary>
      private bool resultIsReadOnly;
      private PowerSettings result;
      
      public Builder() {
        result = global::Sh.Settings.PowerSettings.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying; the first change copies it through PrepareBuilder.
      /// </summary>
      internal Builder(PowerSettings cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Makes sure result is a private, writable message before any change and returns it.
      /// </summary>
      private PowerSettings PrepareBuilder() {
        if (resultIsReadOnly) {
          PowerSettings original = result;
          result = new PowerSettings();
          // The flag is cleared before merging because MergeFrom calls PrepareBuilder itself. If
          // the flag were still set, the two would call each other forever.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PowerSettings MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any private copy and points back at the shared default instance, so the next change
      /// starts a new copy.
      /// </summary>
      public override Builder Clear() {
        result = global::Sh.Settings.PowerSettings.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied by merging it
      /// into a fresh builder, so the two builders never share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override PowerSettings DefaultInstanceForType {
        get { return global::Sh.Settings.PowerSettings.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns result without checking IsInitialized. Marking it read-only means any later change
      /// on this builder copies first, so the returned message stays unchanged.
      /// </summary>
      public override PowerSettings BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PowerSettings) {
          return MergeFrom((PowerSettings) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PowerSettings other) {
        // Merging the default instance changes nothing, so the copy is skipped.
        if (other == global::Sh.Settings.PowerSettings.DefaultInstance) return this;
        PrepareBuilder();
        // Set singular fields in other are merged into existing values rather than replacing them.
        // Abilities are appended after the existing ones: merging [a, b] into [c] gives [c, a, b].
        if (other.HasPowerPartsCoefficients) {
          MergePowerPartsCoefficients(other.PowerPartsCoefficients);
        }
        if (other.HasWeaponRoleCoefficients) {
          MergeWeaponRoleCoefficients(other.WeaponRoleCoefficients);
        }
        if (other.abilities_.Count != 0) {
          result.abilities_.Add(other.abilities_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input. A tag of 0 with a field name comes from input
        // that names fields instead of numbering them, and the name is mapped to its wire tag
        // through the sorted name table.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_powerSettingsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _powerSettingsFieldTags[field_ordinal];
            else {
              // An unknown name is handed to ParseUnknownField, and the loop moves on to the next
              // tag.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no matching name is never valid and stops parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag stops reading and returns. Any other unrecognized tag goes to
              // ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // If the field appears more than once, the new occurrence is merged onto the earlier
              // value rather than replacing it. BuildPartial keeps missing nested required fields
              // from failing here, leaving that check to IsInitialized.
              global::Sh.Settings.PowerPartsCoefficients.Builder subBuilder = global::Sh.Settings.PowerPartsCoefficients.CreateBuilder();
              if (result.hasPowerPartsCoefficients) {
                subBuilder.MergeFrom(PowerPartsCoefficients);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerPartsCoefficients = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Sh.Settings.WeaponRoleCoefficients.Builder subBuilder = global::Sh.Settings.WeaponRoleCoefficients.CreateBuilder();
              if (result.hasWeaponRoleCoefficients) {
                subBuilder.MergeFrom(WeaponRoleCoefficients);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WeaponRoleCoefficients = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Each occurrence of tag 26 appends to the list in wire order.
              input.ReadMessageArray(tag, field_name, result.abilities_, global::Sh.Settings.AbilityCoefficients.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      #region PowerSettingsBuilderFields
      public bool HasPowerPartsCoefficients {
        get { return result.hasPowerPartsCoefficients; }
      }
      public global::Sh.Settings.PowerPartsCoefficients PowerPartsCoefficients {
        // Reads without copying and falls back to the default instance when the field is unset.
        get { return result.PowerPartsCoefficients; }
        set { SetPowerPartsCoefficients(value); }
      }
      public Builder SetPowerPartsCoefficients(global::Sh.Settings.PowerPartsCoefficients value) {
        // Null is rejected; use ClearPowerPartsCoefficients to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerPartsCoefficients = true;
        result.powerPartsCoefficients_ = value;
        return this;
      }
      public Builder SetPowerPartsCoefficients(global::Sh.Settings.PowerPartsCoefficients.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerPartsCoefficients = true;
        // Stores the result of Build on the given builder, not the builder itself.
        result.powerPartsCoefficients_ = builderForValue.Build();
        return this;
      }
      public Builder MergePowerPartsCoefficients(global::Sh.Settings.PowerPartsCoefficients value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges field by field only when a non-default value is already present. Otherwise value
        // is stored as is, since merging into nothing or into the default gives the same content.
        if (result.hasPowerPartsCoefficients &&
            result.powerPartsCoefficients_ != global::Sh.Settings.PowerPartsCoefficients.DefaultInstance) {
            result.powerPartsCoefficients_ = global::Sh.Settings.PowerPartsCoefficients.CreateBuilder(result.powerPartsCoefficients_).MergeFrom(value).BuildPartial();
        } else {
          result.powerPartsCoefficients_ = value;
        }
        result.hasPowerPartsCoefficients = true;
        return this;
      }
      public Builder ClearPowerPartsCoefficients() {
        PrepareBuilder();
        result.hasPowerPartsCoefficients = false;
        // With null storage and a false flag, the getter returns the default instance.
        result.powerPartsCoefficients_ = null;
        return this;
      }
      
      public bool HasWeaponRoleCoefficients {
        get { return result.hasWeaponRoleCoefficients; }
      }
      public global::Sh.Settings.WeaponRoleCoefficients WeaponRoleCoefficients {
        get { return result.WeaponRoleCoefficients; }
        set { SetWeaponRoleCoefficients(value); }
      }
      public Builder SetWeaponRoleCoefficients(global::Sh.Settings.WeaponRoleCoefficients value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWeaponRoleCoefficients = true;
        result.weaponRoleCoefficients_ = value;
        return this;
      }
      public Builder SetWeaponRoleCoefficients(global::Sh.Settings.WeaponRoleCoefficients.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWeaponRoleCoefficients = true;
        result.weaponRoleCoefficients_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same merge rule as MergePowerPartsCoefficients: merge onto a present
      /// non-default value, otherwise store value directly.
      /// </summary>
      public Builder MergeWeaponRoleCoefficients(global::Sh.Settings.WeaponRoleCoefficients value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWeaponRoleCoefficients &&
            result.weaponRoleCoefficients_ != global::Sh.Settings.WeaponRoleCoefficients.DefaultInstance) {
            result.weaponRoleCoefficients_ = global::Sh.Settings.WeaponRoleCoefficients.CreateBuilder(result.weaponRoleCoefficients_).MergeFrom(value).BuildPartial();
        } else {
          result.weaponRoleCoefficients_ = value;
        }
        result.hasWeaponRoleCoefficients = true;
        return this;
      }
      public Builder ClearWeaponRoleCoefficients() {
        PrepareBuilder();
        result.hasWeaponRoleCoefficients = false;
        result.weaponRoleCoefficients_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::Sh.Settings.AbilityCoefficients> AbilitiesList {
        // Calls PrepareBuilder so the returned list belongs to this builder and can be edited
        // directly. After BuildPartial it becomes read-only, and calling this getter again copies
        // first.
        get { return PrepareBuilder().abilities_; }
      }
      public int AbilitiesCount {
        // The count and GetAbilities read result without copying.
        get { return result.AbilitiesCount; }
      }
      public global::Sh.Settings.AbilityCoefficients GetAbilities(int index) {
        return result.GetAbilities(index);
      }
      /// <summary>
      /// index must lie within 0 to AbilitiesCount - 1. This replaces an element and never grows
      /// the list.
      /// </summary>
      public Builder SetAbilities(int index, global::Sh.Settings.AbilityCoefficients value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.abilities_[index] = value;
        return this;
      }
      public Builder SetAbilities(int index, global::Sh.Settings.AbilityCoefficients.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.abilities_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAbilities(global::Sh.Settings.AbilityCoefficients value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.abilities_.Add(value);
        return this;
      }
      public Builder AddAbilities(global::Sh.Settings.AbilityCoefficients.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.abilities_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends values in enumeration order after the existing elements.
      /// </summary>
      public Builder AddRangeAbilities(scg::IEnumerable<global::Sh.Settings.AbilityCoefficients> values) {
        PrepareBuilder();
        result.abilities_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's private copy; a message built earlier keeps its abilities.
      /// </summary>
      public Builder ClearAbilities() {
        PrepareBuilder();
        result.abilities_.Clear();
        return this;
      }
      #endregion
      
    }
  }
  
  #endregion
  
}
