/*
 * Holds the whole defence configuration as an immutable protocol buffer message made of two
 * repeated fields: DefenceType messages and DefenceSubtype messages. The stream constructor reads
 * field 1 into the type list and field 2 into the subtype list, skips unknown fields, and replaces
 * any list it never read with a shared empty collection. WriteTo leaves out empty lists.
 * CalcSerializedSize adds up every element with its tag, and Equals compares both lists element by
 * element in order.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DefencesSettings : Google.ProtocolBuffers.GeneratedMessageLite<DefencesSettings> {
    /// <summary>
    /// The cast selects the two-list constructor, since a bare null would fit both two-argument
    /// constructors; both lists become the shared empty collection.
    /// </summary>
    private static readonly DefencesSettings defaultInstance = new DefencesSettings((System.Collections.Generic.IList<global::Sh.Settings.DefenceType>)null, null);
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceType> types_;
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceSubtype> subtypes_;
    /// <summary>
    /// Wraps the given lists read-only without copying them; a null list becomes the shared empty
    /// collection.
    /// </summary>
    public DefencesSettings(
        System.Collections.Generic.IList<global::Sh.Settings.DefenceType> _types,
        System.Collections.Generic.IList<global::Sh.Settings.DefenceSubtype> _subtypes) {
      this.types_ = _types == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceType>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceType>(_types);
      this.subtypes_ = _subtypes == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceSubtype>() : new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceSubtype>(_subtypes);
    }

    /// <summary>
    /// Tag 10 is field 1 and tag 18 is field 2, both length-delimited because each element is an
    /// embedded message.
    /// </summary>
    public DefencesSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch(tag) {
          case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
          // An end-group tag returns at once, before the empty-list fallbacks.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
          }
          case 10: {
          this.types_ = input.ReadMessageArray<global::Sh.Settings.DefenceType>(tag, global::Sh.Settings.DefenceType.DefaultInstance, extensionRegistry);
          break;
          }
          case 18: {
          this.subtypes_ = input.ReadMessageArray<global::Sh.Settings.DefenceSubtype>(tag, global::Sh.Settings.DefenceSubtype.DefaultInstance, extensionRegistry);
          break;
          }
        }
      }
      
      
      // Lists whose tags never appeared are replaced with the cached empty collections, so Count
      // works in the NullOrEmpty properties and in Equals.
      if (types_ == null) {
        this.types_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceType>();
      }
      if (subtypes_ == null) {
        this.subtypes_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefenceSubtype>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Forces the static initialization of Defences before this type is used; the comparison result
    /// is discarded.
    /// </summary>
    static DefencesSettings() {
      object.ReferenceEquals(global::Sh.Settings.Defences.Descriptor, null);
    }
    
    
    public override global::Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new DefencesSettings(input, extensionRegistry);
    }
    
    public static global::Sh.Settings.DefencesSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override global::Sh.Settings.DefencesSettings DefaultInstanceForType {
      get {
        return DefaultInstance;
      }
    }
    
    /// <summary>
    /// Reads Count with no null check, so it depends on the list having been set.
    /// </summary>
    public bool TypesNullOrEmpty {
      get {return types_.Count == 0;}
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceType> TypesList {
      get {
        return types_;
      }
    }
    
    public bool SubtypesNullOrEmpty {
      get {return subtypes_.Count == 0;}
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.DefenceSubtype> SubtypesList {
      get {
        return subtypes_;
      }
    }
    
    /// <summary>
    /// Each list is written only when it has elements, so a settings message with both lists empty
    /// writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (types_ != null && types_.Count > 0) {
        output.WriteMessageArray(1, types_);
      }
      if (subtypes_ != null && subtypes_.Count > 0) {
        output.WriteMessageArray(2, subtypes_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// ComputeMessageSize counts each element's tag, length prefix and body; with both lists empty
    /// the size is 0, which matches WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (types_ != null) {
        foreach (global::Sh.Settings.DefenceType element in types_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (subtypes_ != null) {
        foreach (global::Sh.Settings.DefenceSubtype element in subtypes_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    
    /// <summary>
    /// Every instance hashes to 0, so Equals alone separates instances in hash-based collections.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      DefencesSettings other = obj as DefencesSettings;
      if (other == null) {return false;}
      // Identical list objects, such as two cached empty collections, skip the element comparison;
      // otherwise the counts must match and elements are compared in order with their own Equals.
      if (types_ != other.types_) {
        if (types_.Count != other.types_.Count) { return false; }
        for (int ix = 0; ix < types_.Count; ix++) {
          if (!types_[ix].Equals(other.types_[ix])) { return false; }
        }
      } 
      
      if (subtypes_ != other.subtypes_) {
        if (subtypes_.Count != other.subtypes_.Count) { return false; }
        for (int ix = 0; ix < subtypes_.Count; ix++) {
          if (!subtypes_[ix].Equals(other.subtypes_[ix])) { return false; }
        }
      } 
      
      return true;
    }
    
    /// <summary>
    /// Prints both lists under their field names, types first.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("types", types_, writer);
      PrintField("subtypes", subtypes_, writer);
    }
    
  }
  
  #endregion
  

}
