/*
 * Defines two immutable message types read and written with the Google.ProtocolBuffers lite
 * runtime. The outer message holds two repeated lists, characters and units. Each list entry pairs
 * a required locale string with a repeated list of name strings. Every message is built through
 * its nested Builder, which copies the current message on its first write and freezes it again
 * when built, so built instances are never changed. The parse methods run a tag loop that fills
 * the builder's lists, and the size, write, equality and print methods walk the same fields in
 * field-number order.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Immutable outer message. Both lists hold nested locale/names entries: field 1 is characters
  /// and field 2 is units.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopiedOpponentsNames : pb::GeneratedMessageLite<CopiedOpponentsNames, CopiedOpponentsNames.Builder> {
    private CopiedOpponentsNames() { }
    /// <summary>
    /// Shared frozen instance with both lists empty. Builders start from it, and MergeFrom treats
    /// it as a no-op by reference.
    /// </summary>
    private static readonly CopiedOpponentsNames defaultInstance = new CopiedOpponentsNames().MakeReadOnly();

    /// <summary>
    /// Kept in ordinal sort order ("characters" before "units") because parsing binary-searches it,
    /// and it is paired by index with the tag array below.
    /// </summary>
    private static readonly string[] _copiedOpponentsNamesFieldNames = new string[] { "characters", "units" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | 2, where wire type 2 means length-delimited: field 1
    /// gives 10 and field 2 gives 18.
    /// </summary>
    private static readonly uint[] _copiedOpponentsNamesFieldTags = new uint[] { 10, 18 };
    static CopiedOpponentsNames() {
      // Reading the Descriptor property forces that type's static initialization before this
      // message is first used. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    public static CopiedOpponentsNames DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopiedOpponentsNames DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CopiedOpponentsNames ThisMessage {
      get { return this; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message that groups a list of names under one locale. Each characters and units
      /// entry of the outer message is one of these.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class LocalizedCopiedOpponentsNames : pb::GeneratedMessageLite<LocalizedCopiedOpponentsNames, LocalizedCopiedOpponentsNames.Builder> {
        private LocalizedCopiedOpponentsNames() { }
        /// <summary>
        /// Frozen empty instance with no locale set, shared by builders and used as the merge no-op
        /// marker.
        /// </summary>
        private static readonly LocalizedCopiedOpponentsNames defaultInstance = new LocalizedCopiedOpponentsNames().MakeReadOnly();

        private static readonly string[] _localizedCopiedOpponentsNamesFieldNames = new string[] { "locale", "names" };
        /// <summary>
        /// Sorted ordinally so the binary search in parsing works. Index 0 maps to tag 10 (locale)
        /// and index 1 to tag 18 (names).
        /// </summary>
        private static readonly uint[] _localizedCopiedOpponentsNamesFieldTags = new uint[] { 10, 18 };
        static LocalizedCopiedOpponentsNames() {
          object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
        }
        
        public static LocalizedCopiedOpponentsNames DefaultInstance {
          get { return defaultInstance; }
        }

        public override LocalizedCopiedOpponentsNames DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override LocalizedCopiedOpponentsNames ThisMessage {
          get { return this; }
        }
        
        public const int LocaleFieldNumber = 1;
        private bool hasLocale;
        /// <summary>
        /// Defaults to the empty string. hasLocale is what tells an unset locale apart from one
        /// explicitly set to "".
        /// </summary>
        private string locale_ = "";
        public bool HasLocale {
          get { return hasLocale; }
        }
        public string Locale {
          get { return locale_; }
        }
        
        public const int NamesFieldNumber = 2;
        /// <summary>
        /// Becomes read-only through MakeReadOnly once the message is built. Until then only the
        /// builder writes to it.
        /// </summary>
        private pbc::PopsicleList<string> names_ = new pbc::PopsicleList<string>();
        public scg::IList<string> NamesList {
          // Returns a read-only wrapper, so callers of a built message cannot change the list.
          get { return pbc::Lists.AsReadOnly(names_); }
        }
        public int NamesCount {
          get { return names_.Count; }
        }
        public string GetNames(int index) {
          return names_[index];
        }
        
        /// <summary>
        /// Locale is a required field: a message with no locale set is uninitialized, whatever
        /// names it has.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasLocale) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes locale, then names, in field-number order. An unset locale or an empty names list
        /// emits nothing. Reading SerializedSize first fills the memoized size.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _localizedCopiedOpponentsNamesFieldNames;
          if (hasLocale) {
            output.WriteString(1, field_names[0], Locale);
          }
          if (names_.Count > 0) {
            output.WriteStringArray(2, field_names[1], names_);
          }
        }
        
        /// <summary>
        /// -1 means the size is not computed yet. Any other value is returned as-is from then on.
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
        /// Example: locale "en" costs 1 tag + 1 length + 2 = 4 bytes. Names ["ab","c"] cost (1+2) +
        /// (1+1) = 5 data bytes plus 2 tag bytes, for 11 in total.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasLocale) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Locale);
          }
          {
            int dataSize = 0;
            foreach (string element in NamesList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // Tag 18 fits in one varint byte, so each name adds exactly one tag byte on top of its
            // length-prefixed data.
            size += 1 * names_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
        public override int GetHashCode() {
          // XOR-combining makes the hash independent of the order of names, while Equals compares
          // names in order.
          int hash = GetType().GetHashCode();
          if (hasLocale) hash ^= locale_.GetHashCode();
          foreach(string i in names_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        public override bool Equals(object obj) {
          LocalizedCopiedOpponentsNames other = obj as LocalizedCopiedOpponentsNames;
          if (other == null) return false;
          // Locales match only if both are unset, or both are set and equal by ordinal string
          // Equals.
          if (hasLocale != other.hasLocale || (hasLocale && !locale_.Equals(other.locale_))) return false;
          // Names must have the same count and be equal position by position.
          if(names_.Count != other.names_.Count) return false;
          for (int ix=0; ix < names_.Count; ix++)
          if(!names_[ix].Equals(other.names_[ix])) return false;
          return true;
        }
        public override void PrintTo(global::System.IO.TextWriter writer) {
          // Prints locale only when it is set, then every name.
          PrintField("locale", hasLocale, locale_, writer);
          PrintField("names", names_, writer);
        }
        /// <summary>
        /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and
        /// finishes it with BuildParsed.
        /// </summary>
        public static LocalizedCopiedOpponentsNames ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a length prefix first and consumes only that many bytes, so several messages can
        /// be read one after another from a single stream.
        /// </summary>
        public static LocalizedCopiedOpponentsNames ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static LocalizedCopiedOpponentsNames ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        
        /// <summary>
        /// Freezes the names list and returns this, letting a builder hand out its result as an
        /// immutable message.
        /// </summary>
        private LocalizedCopiedOpponentsNames MakeReadOnly() {
          names_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new builder shares this message until its first write, which copies it first.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(LocalizedCopiedOpponentsNames prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<LocalizedCopiedOpponentsNames, Builder> {
          /// <summary>
          /// True while result is a shared or already-built instance that must not be changed. In
          /// that state any write goes through PrepareBuilder, which makes a copy first.
          /// </summary>
          private bool resultIsReadOnly;
          private LocalizedCopiedOpponentsNames result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(LocalizedCopiedOpponentsNames cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          
          /// <summary>
          /// On the first write after construction, Clear or a build, this swaps in a new mutable
          /// instance and merges the old contents into it. The flag is cleared before the merge, so
          /// the merge's own PrepareBuilder call returns at once and does not recurse.
          /// </summary>
          private LocalizedCopiedOpponentsNames PrepareBuilder() {
            if (resultIsReadOnly) {
              LocalizedCopiedOpponentsNames original = result;
              result = new LocalizedCopiedOpponentsNames();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override LocalizedCopiedOpponentsNames MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          public override Builder Clone() {
            // A read-only result can be shared as-is. A mutable one is copied by merging it into a
            // new builder, so the two builders do not affect each other.
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          
          public override LocalizedCopiedOpponentsNames DefaultInstanceForType {
            get { return global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.DefaultInstance; }
          }
          
          /// <summary>
          /// Freezes and returns result without checking that locale is set. Later writes on this
          /// builder copy first, so the returned message stays unchanged.
          /// </summary>
          public override LocalizedCopiedOpponentsNames BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is LocalizedCopiedOpponentsNames) {
              return MergeFrom((LocalizedCopiedOpponentsNames) other);
            } else {
              // Any other message type goes to the base builder's generic merge.
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(LocalizedCopiedOpponentsNames other) {
            // Merging the shared empty instance changes nothing, so it returns before any copy is
            // made.
            if (other == global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasLocale) {
              // A locale that is set in other overwrites this one. Names are appended after the
              // existing ones, not replaced.
              Locale = other.Locale;
            }
            if (other.names_.Count != 0) {
              result.names_.Add(other.names_);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until the input reports no more. Each known tag fills its field, and any
          /// other tag goes to ParseUnknownField.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // The input may name a field instead of giving a tag. The name is then mapped to its
              // tag through the sorted name array, and an unknown name is passed on without
              // entering the switch.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_localizedCopiedOpponentsNamesFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _localizedCopiedOpponentsNamesFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  // Zero is never a valid field tag, so reaching this case means the input is
                  // malformed.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag ends this message's portion of the input, so parsing returns
                  // without reading further.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 10: {
                  // hasLocale records whether ReadString reported a value.
                  result.hasLocale = input.ReadString(ref result.locale_);
                  break;
                }
                case 18: {
                  // Appends the names read for this tag to names_, keeping any names already
                  // present.
                  input.ReadStringArray(tag, field_name, result.names_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasLocale {
            get { return result.hasLocale; }
          }
          public string Locale {
            get { return result.Locale; }
            set { SetLocale(value); }
          }
          public Builder SetLocale(string value) {
            // Null is rejected before PrepareBuilder, so a bad call never triggers a copy.
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasLocale = true;
            result.locale_ = value;
            return this;
          }
          public Builder ClearLocale() {
            // Resets locale to unset and "". The message then fails IsInitialized until a locale
            // is set again.
            PrepareBuilder();
            result.hasLocale = false;
            result.locale_ = "";
            return this;
          }
          
          public pbc::IPopsicleList<string> NamesList {
            // Returns the builder's own mutable list after ensuring a private copy, so edits made
            // through it go straight into the message being built.
            get { return PrepareBuilder().names_; }
          }
          public int NamesCount {
            get { return result.NamesCount; }
          }
          public string GetNames(int index) {
            return result.GetNames(index);
          }
          public Builder SetNames(int index, string value) {
            // The index must already exist in the list. This call replaces an element and cannot
            // append one.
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
          public Builder AddRangeNames(scg::IEnumerable<string> values) {
            // Appends the whole sequence after the existing names.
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
      }
      
    }
    #endregion
    
    /// <summary>
    /// These numbers match the tags in the tag array: field 1 gives tag 10 and field 2 gives tag
    /// 18.
    /// </summary>
    public const int CharactersFieldNumber = 1;
    public const int UnitsFieldNumber = 2;
    /// <summary>
    /// Entries for characters. Each one is a built, frozen nested message.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> characters_ = new pbc::PopsicleList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames>();
    public scg::IList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> CharactersList {
      get { return characters_; }
    }
    public int CharactersCount {
      get { return characters_.Count; }
    }
    public global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames GetCharacters(int index) {
      return characters_[index];
    }
    
    public scg::IList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> UnitsList {
      get { return units_; }
    }
    /// <summary>
    /// Entries for units, with the same shape and rules as characters.
    /// </summary>
    private pbc::PopsicleList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> units_ = new pbc::PopsicleList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames>();
    public int UnitsCount {
      get { return units_.Count; }
    }
    public global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames GetUnits(int index) {
      return units_[index];
    }
    
    /// <summary>
    /// The outer message has no required fields of its own. It is initialized only if every nested
    /// entry in both lists has its locale set.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames element in CharactersList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames element in UnitsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes every characters entry and then every units entry as length-delimited messages. An
    /// empty list emits nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _copiedOpponentsNamesFieldNames;
      if (characters_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], characters_);
      }
      if (units_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], units_);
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
    /// Each entry costs 1 tag byte, a varint length and its own size. Example: a nested entry of 11
    /// bytes adds 1 + 1 + 11 = 13 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames element in CharactersList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames element in UnitsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override int GetHashCode() {
      // The hash does not depend on the order of entries within a list, while Equals compares each
      // list position by position.
      int hash = GetType().GetHashCode();
      foreach(global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames i in characters_)
        hash ^= i.GetHashCode();
      foreach(global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames i in units_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      CopiedOpponentsNames other = obj as CopiedOpponentsNames;
      if (other == null) return false;
      // Lists must match in count and in each entry's own Equals, with characters checked before
      // units.
      if(characters_.Count != other.characters_.Count) return false;
      for (int ix=0; ix < characters_.Count; ix++)
      if(!characters_[ix].Equals(other.characters_[ix])) return false;
      if(units_.Count != other.units_.Count) return false;
      for (int ix=0; ix < units_.Count; ix++)
      if(!units_[ix].Equals(other.units_[ix])) return false;
      return true;
    }
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Prints all characters entries, then all units entries.
      PrintField("characters", characters_, writer);
      PrintField("units", units_, writer);
    }
    /// <summary>
    /// Each overload parses into a fresh builder and finishes it with BuildParsed.
    /// </summary>
    public static CopiedOpponentsNames ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message, leaving the stream positioned after it.
    /// </summary>
    public static CopiedOpponentsNames ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopiedOpponentsNames ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CopiedOpponentsNames ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists. The entries are already frozen messages, so the whole message becomes
    /// immutable.
    /// </summary>
    private CopiedOpponentsNames MakeReadOnly() {
      characters_.MakeReadOnly();
      units_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first write.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopiedOpponentsNames prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<CopiedOpponentsNames, Builder> {
      private bool resultIsReadOnly;
      private CopiedOpponentsNames result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopiedOpponentsNames cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      
      /// <summary>
      /// Replaces a shared or built result with a new instance holding the same entries before any
      /// write. Clearing the flag first stops MergeFrom from recursing back here.
      /// </summary>
      private CopiedOpponentsNames PrepareBuilder() {
        if (resultIsReadOnly) {
          CopiedOpponentsNames original = result;
          result = new CopiedOpponentsNames();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CopiedOpponentsNames MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // Sharing a read-only result is enough. A mutable one is copied, so edits made through
        // either builder stay separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      
      public override CopiedOpponentsNames DefaultInstanceForType {
        get { return global::Sh.Settings.CopiedOpponentsNames.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes both lists and marks the result read-only. It does not check IsInitialized.
      /// </summary>
      public override CopiedOpponentsNames BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CopiedOpponentsNames) {
          return MergeFrom((CopiedOpponentsNames) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CopiedOpponentsNames other) {
        // The shared empty instance adds nothing, so no copy is made for it.
        if (other == global::Sh.Settings.CopiedOpponentsNames.DefaultInstance) return this;
        PrepareBuilder();
        if (other.characters_.Count != 0) {
          // Entries are appended to the existing list, so merging the same message twice leaves
          // its entries in the list twice.
          result.characters_.Add(other.characters_);
        }
        if (other.units_.Count != 0) {
          result.units_.Add(other.units_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same tag loop as the nested builder. Tag 10 appends to characters, tag 18 appends to
      /// units, and other tags are passed to ParseUnknownField.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copiedOpponentsNamesFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copiedOpponentsNamesFieldTags[field_ordinal];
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
            case 10: {
              // Each entry is parsed starting from the nested default instance and appended to
              // characters_, with the extension registry passed down.
              input.ReadMessageArray(tag, field_name, result.characters_, global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.units_, global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public pbc::IPopsicleList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> CharactersList {
        // Returns the builder's mutable list after ensuring a private copy, so direct edits change
        // the message being built.
        get { return PrepareBuilder().characters_; }
      }
      public int CharactersCount {
        get { return result.CharactersCount; }
      }
      public global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames GetCharacters(int index) {
        return result.GetCharacters(index);
      }
      public Builder SetCharacters(int index, global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames value) {
        // Null is rejected before the copy. The index must already exist, since this only replaces
        // an entry.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.characters_[index] = value;
        return this;
      }
      public Builder SetCharacters(int index, global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.Builder builderForValue) {
        // The nested builder is built at this call, so the stored entry reflects its state now and
        // not later edits.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.characters_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCharacters(global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.characters_.Add(value);
        return this;
      }
      public Builder AddCharacters(global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.characters_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeCharacters(scg::IEnumerable<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> values) {
        // Appends every item of the sequence after the existing characters.
        PrepareBuilder();
        result.characters_.Add(values);
        return this;
      }
      public Builder ClearCharacters() {
        // Empties only characters, and units are left as they are.
        PrepareBuilder();
        result.characters_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> UnitsList {
        // Mirrors CharactersList for units and also forces a private copy first.
        get { return PrepareBuilder().units_; }
      }
      public int UnitsCount {
        get { return result.UnitsCount; }
      }
      public global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames GetUnits(int index) {
        return result.GetUnits(index);
      }
      public Builder SetUnits(int index, global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames value) {
        // Replaces an existing units entry. The index must already be in range.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.units_[index] = value;
        return this;
      }
      public Builder SetUnits(int index, global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.Builder builderForValue) {
        // Builds the nested builder now and stores that snapshot at the given index.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.units_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUnits(global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.units_.Add(value);
        return this;
      }
      public Builder AddUnits(global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames.Builder builderForValue) {
        // The entry appended is the nested builder built at this moment.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.units_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeUnits(scg::IEnumerable<global::Sh.Settings.CopiedOpponentsNames.Types.LocalizedCopiedOpponentsNames> values) {
        // Appends every item of the sequence after the existing units.
        PrepareBuilder();
        result.units_.Add(values);
        return this;
      }
      public Builder ClearUnits() {
        // Empties only units, and characters are left as they are.
        PrepareBuilder();
        result.units_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
