/*
 * Holds two repeated lists of name records, UnitNames entries and SpecialUnitName entries, as a
 * protocol buffer lite message, and serializes, parses, compares and prints them. A built message
 * is frozen, and every change goes through the nested Builder. The Builder shares a read-only
 * message until its first mutation, copies it into a fresh writable one in PrepareBuilder, then
 * freezes it again in BuildPartial. Parsing runs from the static ParseFrom overloads into
 * Builder.MergeFrom, which sends wire tags 10 and 18 to the two lists. The serialized size is
 * computed once and cached, which relies on the message not changing after it is built.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitNameSettings : pb::GeneratedMessageLite<UnitNameSettings, UnitNameSettings.Builder> {
    /// <summary>
    /// Empty and frozen instance. Builder constructors and Clear point at it, and MergeFrom skips
    /// it by a reference check.
    /// </summary>
    private static readonly UnitNameSettings defaultInstance = new UnitNameSettings().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order because MergeFrom binary-searches this array. Each name
    /// pairs with the tag at the same index in _unitNameSettingsFieldTags.
    /// </summary>
    private static readonly string[] _unitNameSettingsFieldNames = new string[] { "defaultNames", "specialNames" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, ORed with wire type 2
    /// (length-delimited): 1&lt;&lt;3|2 = 10 and 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _unitNameSettingsFieldTags = new uint[] { 10, 18 };
    
    #region Constructors
    private UnitNameSettings() { }

    /// <summary>
    /// Touches UnitSettings.Descriptor only to force that type's static initialization before this
    /// message is used; the comparison result is discarded.
    /// </summary>
    static UnitNameSettings() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }
    #endregion
    
    public static UnitNameSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitNameSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override UnitNameSettings ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// True only when every element of both lists reports itself initialized, so a message with two
    /// empty lists is initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (UnitNames element in DefaultNamesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (SpecialUnitName element in SpecialNamesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public const int DefaultNamesFieldNumber = 1;
    /// <summary>
    /// Backing list for field 1. MakeReadOnly freezes it in place, after which it rejects changes.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.UnitNames> defaultNames_ = new pbc::PopsicleList<global::Sh.Settings.UnitNames>();
    /// <summary>
    /// Returns the backing list itself, not a copy; on a built message that list is frozen.
    /// </summary>
    public scg::IList<global::Sh.Settings.UnitNames> DefaultNamesList {
      get { return defaultNames_; }
    }
    public int DefaultNamesCount {
      get { return defaultNames_.Count; }
    }
    /// <summary>
    /// The index must lie in 0..DefaultNamesCount-1.
    /// </summary>
    public global::Sh.Settings.UnitNames GetDefaultNames(int index) {
      return defaultNames_[index];
    }
    
    public const int SpecialNamesFieldNumber = 2;
    private pbc::PopsicleList<global::Sh.Settings.SpecialUnitName> specialNames_ = new pbc::PopsicleList<global::Sh.Settings.SpecialUnitName>();
    public scg::IList<global::Sh.Settings.SpecialUnitName> SpecialNamesList {
      get { return specialNames_; }
    }
    public int SpecialNamesCount {
      get { return specialNames_.Count; }
    }
    public global::Sh.Settings.SpecialUnitName GetSpecialNames(int index) {
      return specialNames_[index];
    }
    
    /// <summary>
    /// Only non-empty lists are written, each as a run of field entries, so an empty message writes
    /// no bytes. Reading SerializedSize first fills this message's size cache.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _unitNameSettingsFieldNames;
      if (defaultNames_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], defaultNames_);
      }
      if (specialNames_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], specialNames_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// -1 means not yet computed. A real size is never negative, so the marker cannot collide with
    /// one.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// For each element, ComputeMessageSize adds the tag, the length prefix and the element's own
    /// size. Example: one 5-byte UnitNames under field 1 costs 1 tag byte + 1 length byte + 5 = 7
    /// bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int memoized = memoizedSerializedSize;
      if (memoized != -1) return memoized;
      
      int size = 0;
      foreach (global::Sh.Settings.UnitNames element in DefaultNamesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.SpecialUnitName element in SpecialNamesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// XOR of the type hash and every element hash. Because XOR ignores order, two messages holding
    /// the same elements in a different order hash alike even though Equals treats them as
    /// different.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(UnitNames i in defaultNames_)
        hash ^= i.GetHashCode();
      foreach(SpecialUnitName i in specialNames_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Compares both lists element by element in order. A difference in length or order makes the
    /// messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
      UnitNameSettings other = obj as UnitNameSettings;
      if (other == null) return false;
      if (defaultNames_.Count != other.defaultNames_.Count) return false;
      for (int ix=0; ix < defaultNames_.Count; ix++) {
        if (!defaultNames_[ix].Equals(other.defaultNames_[ix])) return false;
      }
      if (specialNames_.Count != other.specialNames_.Count) return false;
      for (int ix=0; ix < specialNames_.Count; ix++) {
        if (!specialNames_[ix].Equals(other.specialNames_[ix])) return false;
      }
      return true;
    }
    
    /// <summary>
    /// Writes both fields under their field names for text output.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("defaultNames", defaultNames_, writer);
      PrintField("specialNames", specialNames_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// Each ParseFrom overload merges its input into a fresh Builder and returns the frozen message
    /// from BuildParsed.
    /// </summary>
    public static UnitNameSettings ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so several messages can be read back-to-back from
    /// one stream.
    /// </summary>
    public static UnitNameSettings ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UnitNameSettings ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UnitNameSettings ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same instance. It is used for the default
    /// instance and by BuildPartial.
    /// </summary>
    private UnitNameSettings MakeReadOnly() {
      defaultNames_.MakeReadOnly();
      specialNames_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype without copying it until its first mutation.
    /// </summary>
    public static Builder CreateBuilder(UnitNameSettings prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<UnitNameSettings, Builder> {
      /// <summary>
      /// When true, result may be shared with others (the default instance, a prototype, or a
      /// message already returned by BuildPartial) and must not be modified.
      /// </summary>
      private bool resultIsReadOnly;
      private UnitNameSettings result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(UnitNameSettings cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write: swaps in a new empty message, clears the flag, then merges the original's
      /// lists into it. The flag is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder again, and with the flag still set it would recurse.
      /// </summary>
      private UnitNameSettings PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitNameSettings original = result;
          result = new UnitNameSettings();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Reads result directly, so the check never forces a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override UnitNameSettings MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the working message and shares the default instance again; the dropped message is
      /// left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A read-only result is shared by the clone. A writable one is merged into a new builder, so
      /// later edits on either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override UnitNameSettings DefaultInstanceForType {
        get { return global::Sh.Settings.UnitNameSettings.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and marks it read-only, so the returned message is shared with this
      /// builder. The next mutation copies it first, which leaves the returned message unchanged.
      /// Calling this twice without edits returns the same instance.
      /// </summary>
      public override UnitNameSettings BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is UnitNameSettings) {
          return MergeFrom((UnitNameSettings) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Appends the other message's elements after the existing ones, so repeated fields
      /// concatenate rather than replace. Example: 2 defaultNames here and 3 in other give 5.
      /// </summary>
      public override Builder MergeFrom(UnitNameSettings other) {
        if (other == global::Sh.Settings.UnitNameSettings.DefaultInstance) return this;
        PrepareBuilder();
        if (other.defaultNames_.Count != 0) {
          result.defaultNames_.Add(other.defaultNames_);
        }
        if (other.specialNames_.Count != 0) {
          result.specialNames_.Add(other.specialNames_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag returns false at end of input.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the reader reports tag 0 together with a field name, the name is mapped to its
          // tag. Unknown names are skipped as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitNameSettingsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitNameSettingsFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a field name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early and hands control back to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Parses each element against the element type's DefaultInstance and appends it to
              // the working list.
              input.ReadMessageArray(tag, field_name, result.defaultNames_, global::Sh.Settings.UnitNames.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.specialNames_, global::Sh.Settings.SpecialUnitName.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Reading this property runs PrepareBuilder, so it forces the copy. The returned list is the
      /// live working list, and edits through it change the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.UnitNames> DefaultNamesList {
        get { return PrepareBuilder().defaultNames_; }
      }
      /// <summary>
      /// Reads result without copying.
      /// </summary>
      public int DefaultNamesCount {
        get { return result.DefaultNamesCount; }
      }
      public global::Sh.Settings.UnitNames GetDefaultNames(int index) {
        return result.GetDefaultNames(index);
      }
      /// <summary>
      /// Replaces the element at an existing index, which must be in range.
      /// </summary>
      public Builder SetDefaultNames(int index, global::Sh.Settings.UnitNames value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.defaultNames_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder immediately, so later edits to that builder are not reflected here.
      /// </summary>
      public Builder SetDefaultNames(int index, global::Sh.Settings.UnitNames.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.defaultNames_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected call makes no copy and leaves
      /// the builder unchanged.
      /// </summary>
      public Builder AddDefaultNames(global::Sh.Settings.UnitNames value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.defaultNames_.Add(value);
        return this;
      }
      public Builder AddDefaultNames(global::Sh.Settings.UnitNames.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.defaultNames_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after any existing elements.
      /// </summary>
      public Builder AddRangeDefaultNames(scg::IEnumerable<global::Sh.Settings.UnitNames> values) {
        PrepareBuilder();
        result.defaultNames_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this list, and only after the copy-on-write, so previously built messages
      /// keep their elements.
      /// </summary>
      public Builder ClearDefaultNames() {
        PrepareBuilder();
        result.defaultNames_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same copy-on-write access as DefaultNamesList: reading this property forces the copy and
      /// returns the live working list.
      /// </summary>
      public pbc::IPopsicleList<global::Sh.Settings.SpecialUnitName> SpecialNamesList {
        get { return PrepareBuilder().specialNames_; }
      }
      /// <summary>
      /// Reads result without copying.
      /// </summary>
      public int SpecialNamesCount {
        get { return result.SpecialNamesCount; }
      }
      public global::Sh.Settings.SpecialUnitName GetSpecialNames(int index) {
        return result.GetSpecialNames(index);
      }
      /// <summary>
      /// Replaces the element at an existing index, which must be in range; a null value is
      /// rejected before any copy.
      /// </summary>
      public Builder SetSpecialNames(int index, global::Sh.Settings.SpecialUnitName value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.specialNames_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder immediately, so later edits to that builder are not reflected here.
      /// </summary>
      public Builder SetSpecialNames(int index, global::Sh.Settings.SpecialUnitName.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.specialNames_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The null check comes first, so a rejected call leaves the builder unchanged.
      /// </summary>
      public Builder AddSpecialNames(global::Sh.Settings.SpecialUnitName value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.specialNames_.Add(value);
        return this;
      }
      public Builder AddSpecialNames(global::Sh.Settings.SpecialUnitName.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.specialNames_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in enumeration order after any existing elements.
      /// </summary>
      public Builder AddRangeSpecialNames(scg::IEnumerable<global::Sh.Settings.SpecialUnitName> values) {
        PrepareBuilder();
        result.specialNames_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this list, after the copy-on-write, so messages already built keep their
      /// entries.
      /// </summary>
      public Builder ClearSpecialNames() {
        PrepareBuilder();
        result.specialNames_.Clear();
        return this;
      }
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
