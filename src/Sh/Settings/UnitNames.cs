/*
 * Holds a settings message made of a locale string, a Sex value and a list of name strings, and
 * converts it to and from the protocol buffer wire format. The message exposes no setters; all
 * changes go through the nested Builder, which shares a frozen message until its first edit and
 * then copies it. Parsing runs Builder.MergeFrom over an input stream and then BuildParsed, while
 * writing emits fields in field-number order. Locale and sex must both be set for the message to
 * count as initialized.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UnitNames : pb::GeneratedMessageLite<UnitNames, UnitNames.Builder> {
    /// <summary>
    /// Shared empty message whose names list is frozen; every new Builder starts from it, and
    /// MergeFrom recognizes it by reference to skip work.
    /// </summary>
    private static readonly UnitNames defaultInstance = new UnitNames().MakeReadOnly();
    
    public const int LocaleFieldNumber = 1;
    /// <summary>
    /// Presence flags are kept apart from the values so that an explicitly set value equal to the
    /// default still counts as set and is written.
    /// </summary>
    private bool hasLocale;
    private string locale_ = "";

    public const int SexFieldNumber = 2;
    private bool hasSex;
    private Sex sex_ = global::Sh.Settings.Sex.MALE;

    public const int NamesFieldNumber = 3;
    /// <summary>
    /// Repeated field; it is frozen by MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<string> names_ = new pbc::PopsicleList<string>();

    #region Constructors and property initializers
    private UnitNames() { }
    #endregion
    
    #region Default instance and function to return it as message type
    public static UnitNames DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UnitNames DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override UnitNames ThisMessage {
      get { return this; }
    }
    #endregion
    
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom finds names with Array.BinarySearch; each entry
    /// lines up with the tag at the same index below, so "names" maps to 26 and "sex" to 16.
    /// </summary>
    private static readonly string[] _unitNamesFieldNames = new string[] { "locale", "names", "sex" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: locale is
    /// (1&lt;&lt;3)|2 = 10 and names is (3&lt;&lt;3)|2 = 26 (length-delimited), while sex is
    /// (2&lt;&lt;3)|0 = 16 (varint).
    /// </summary>
    private static readonly uint[] _unitNamesFieldTags = new uint[] { 10, 26, 16 };
    
    /// <summary>
    /// -1 means the size has not been computed yet; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    #region Properties
    public bool HasLocale {
      get { return hasLocale; }
    }
    public string Locale {
      get { return locale_; }
    }
    
    public bool HasSex {
      get { return hasSex; }
    }
    public global::Sh.Settings.Sex Sex {
      get { return sex_; }
    }
    
    public scg::IList<string> NamesList {
      // Returns a read-only view, so callers cannot edit the message's list through it.
      get { return pbc::Lists.AsReadOnly(names_); }
    }
    public int NamesCount {
      get { return names_.Count; }
    }
    public string GetNames(int index) {
      return names_[index];
    }
    #endregion
    
    /// <summary>
    /// Only locale and sex are required; an empty names list still leaves the message initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasLocale) return false;
        if (!hasSex) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _unitNamesFieldNames;
      if (hasLocale) {
        output.WriteString(1, field_names[0], Locale);
      }
      if (hasSex) {
        // Uses index 2 rather than 1 because the names array is sorted alphabetically, which puts
        // "sex" last.
        output.WriteEnum(2, field_names[2], (int) Sex, Sex);
      }
      if (names_.Count > 0) {
        output.WriteStringArray(3, field_names[1], names_);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds up each present field's tagged size and caches the total so later calls return it at
    /// once.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasLocale) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Locale);
      }
      if (hasSex) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Sex);
      }
      {
        int dataSize = 0;
        // Each element costs its length prefix plus its bytes; for names "ab" and "c" that is 3 +
        // 2 = 5.
        foreach (string element in NamesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Tag 26 is below 128, so its varint takes one byte per element; the two-name example
        // above totals 5 + 2 = 7.
        size += 1 * names_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override int GetHashCode() {
      // Fields are XORed in, so the order of names does not change the hash and two identical
      // names cancel each other; Equals stays order-sensitive, which is consistent because equal
      // messages still hash alike.
      int hash = GetType().GetHashCode();
      if (hasLocale) hash ^= Locale.GetHashCode();
      if (hasSex) hash ^= Sex.GetHashCode();
      foreach(string i in names_) { hash ^= i.GetHashCode(); }
      return hash;
    }
    
    public override bool Equals(object obj) {
      UnitNames other = obj as UnitNames;
      if (other == null) return false;
      // Values are compared only when both sides have the field set, so a default left unset
      // matches only another unset field.
      if (hasLocale != other.hasLocale || (hasLocale && !Locale.Equals(other.Locale))) return false;
      if (hasSex != other.hasSex || (hasSex && !Sex.Equals(other.Sex))) return false;
      if(names_.Count != other.names_.Count) return false;
      for(int ix=0; ix < names_.Count; ix++)
        if(!names_[ix].Equals(other.names_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("locale", hasLocale, locale_, writer);
      PrintField("sex", hasSex, sex_, writer);
      PrintField("names", names_, writer);
    }
    
    #region Static Methods
    public static UnitNames ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UnitNames ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UnitNames ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UnitNames ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UnitNames ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UnitNames ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can be read one after another from the same
    /// stream.
    /// </summary>
    public static UnitNames ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UnitNames ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static UnitNames ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UnitNames ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the names list and returns this, so it can be chained where the message is handed
    /// out.
    /// </summary>
    private UnitNames MakeReadOnly() {
      names_.MakeReadOnly();
      return this;
    }
    #endregion
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UnitNames prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<UnitNames, Builder> {
      /// <summary>
      /// True while result may be shared with other holders; any edit must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private UnitNames result;
      
      public Builder() {
        // No message is allocated until the first edit; PrepareBuilder copies at that point.
        result = UnitNames.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(UnitNames cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      #region Rest of Builder
      
      /// <summary>
      /// Copy-on-write: when result is shared, it is replaced by a fresh message and the old
      /// contents are merged in, so the shared instance is never altered.
      /// </summary>
      private UnitNames PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitNames original = result;
          result = new UnitNames();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override UnitNames MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = UnitNames.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A shared result can be shared again; an editable one is copied so the two builders do
          // not alter the same message.
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override UnitNames DefaultInstanceForType {
        get { return global::Sh.Settings.UnitNames.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and marks it shared, so a later edit on this builder copies it instead of
      /// changing the returned message.
      /// </summary>
      public override UnitNames BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is UnitNames) {
          return MergeFrom((UnitNames) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Set scalars from other overwrite this builder's values while names are appended; merging
      /// names [b] into [a] gives [a, b].
      /// </summary>
      public override Builder MergeFrom(UnitNames other) {
        // The default instance has nothing set, so merging it would change nothing.
        if (other == global::Sh.Settings.UnitNames.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLocale) {
          Locale = other.Locale;
        }
        if (other.HasSex) {
          Sex = other.Sex;
        }
        if (other.names_.Count != 0) {
          result.names_.Add(other.names_);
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
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a field name means the input identifies fields by name; the
          // name is turned into the matching wire tag, and unknown names are handed to
          // ParseUnknownField.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitNamesFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitNamesFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Zero is never a valid tag, so reaching it after the name lookup makes the input
              // invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested inside a group, returning
              // control to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              result.hasLocale = input.ReadString(ref result.locale_);
              break;
            }
            case 16: {
              object unknown;
              // hasSex is set only when the value maps to a known Sex member; otherwise the flag
              // and the old value stay as they were.
              if(input.ReadEnum(ref result.sex_, out unknown)) {
                result.hasSex = true;
              }
              break;
            }
            case 26: {
              // Appends to the existing list, so repeated occurrences of field 3 accumulate.
              input.ReadStringArray(tag, field_name, result.names_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      #endregion
      
      public bool HasLocale {
        get { return result.hasLocale; }
      }
      public string Locale {
        get { return result.Locale; }
        set { SetLocale(value); }
      }
      public Builder SetLocale(string value) {
        // A null locale is rejected before any copy is made, leaving the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLocale = true;
        result.locale_ = value;
        return this;
      }
      public Builder ClearLocale() {
        PrepareBuilder();
        result.hasLocale = false;
        result.locale_ = "";
        return this;
      }
      
      public bool HasSex {
        get { return result.hasSex; }
      }
      public global::Sh.Settings.Sex Sex {
        get { return result.Sex; }
        set { SetSex(value); }
      }
      public Builder SetSex(global::Sh.Settings.Sex value) {
        PrepareBuilder();
        result.hasSex = true;
        result.sex_ = value;
        return this;
      }
      public Builder ClearSex() {
        PrepareBuilder();
        result.hasSex = false;
        // Restores MALE, the same value the field starts with.
        result.sex_ = global::Sh.Settings.Sex.MALE;
        return this;
      }
      
      public pbc::IPopsicleList<string> NamesList {
        // Copies first, so edits made through the returned list go straight into this builder's
        // message and never touch a shared one.
        get { return PrepareBuilder().names_; }
      }
      public int NamesCount {
        // Reads need no copy, so result is read directly here and in GetNames.
        get { return result.NamesCount; }
      }
      public string GetNames(int index) {
        return result.GetNames(index);
      }
      public Builder SetNames(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.names_[index] = value;
        return this;
      }
      public Builder AddNames(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.names_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every element after the current names instead of replacing them.
      /// </summary>
      public Builder AddRangeNames(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.names_.Add(values);
        return this;
      }
      public Builder ClearNames() {
        PrepareBuilder();
        result.names_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reads UnitSettings.Descriptor only so that class's static initialization runs before this
    /// type is used; the comparison result is discarded.
    /// </summary>
    static UnitNames() {
      object.ReferenceEquals(global::Sh.Settings.UnitSettings.Descriptor, null);
    }
  }
  
}
