/*
 * An immutable protocol-buffer lite message holding two repeated message lists: runes as field 1
 * and transformation groups as field 2. An instance is built either from caller-supplied lists or
 * by parsing a coded input stream. Serialization, size calculation, equality and printing all walk
 * the same two collections, always field 1 before field 2.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
using Sh.Settings;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RuneSettings : pb::GeneratedMessageLite<RuneSettings> {
    /// <summary>
    /// The shared default is built from null lists, which the constructor swaps for cached empty
    /// collections, so both counts are zero.
    /// </summary>
    private static readonly RuneSettings defaultInstance = new RuneSettings((scg::IList<Rune>)null, (scg::IList<RuneTransformationGroup>)null);
    private readonly sco::ReadOnlyCollection<Rune> runes_;
    private readonly sco::ReadOnlyCollection<RuneTransformationGroup> groups_;
    
    /// <summary>
    /// ReadOnlyCollection wraps the given list rather than copying it, so later changes to the
    /// caller's list show through this message.
    /// </summary>
    public RuneSettings(scg::IList<Rune> _runes, scg::IList<RuneTransformationGroup> _groups) {
      runes_ = _runes == null ? pb::ReadOnlyCollectionsCache.Get<Rune>() : new sco::ReadOnlyCollection<Rune>(_runes);
      groups_ = _groups == null ? pb::ReadOnlyCollectionsCache.Get<RuneTransformationGroup>() : new sco::ReadOnlyCollection<RuneTransformationGroup>(_groups);
    }
    public RuneSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Reads tags until the stream reports no more input.
      while (input.ReadTag(out tag)) {
      switch(tag) {
        // A zero tag is never valid on the wire, so parsing fails.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          // An end-group tag stops parsing and returns at once.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          // Tags for unrecognised fields are handed to ParseUnknownField.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2 = 10. Each time this
        // tag is met, the list is reassigned from ReadMessageArray.
        case 10: {
          runes_ = input.ReadMessageArray<Rune>(tag, Rune.DefaultInstance, extensionRegistry);
          break;
        }
        // Tag 18 is field 2 with wire type 2: (2 << 3) | 2 = 18.
        case 18: {
          groups_ = input.ReadMessageArray<RuneTransformationGroup>(tag, RuneTransformationGroup.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      
      // A field that never appeared in the input is still null here, so it is replaced with a
      // cached empty collection. This keeps the Count checks elsewhere from failing.
      if (runes_ == null)
        runes_ = pb::ReadOnlyCollectionsCache.Get<Rune>();
      if (groups_ == null)
        groups_ = pb::ReadOnlyCollectionsCache.Get<RuneTransformationGroup>();
      input.CheckLastTagZero();
    }
    
    static RuneSettings() {
      // Reading the static field forces the type initializer of Sh.Settings.Proto.Rune to run
      // before this type is used; the comparison result itself is discarded.
      object.ReferenceEquals(Sh.Settings.Proto.Rune.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RuneSettings(input, extensionRegistry);
    }
    public static RuneSettings DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override RuneSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region runes
    public bool RunesNullOrEmpty {
      get { return runes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<Rune> RunesList {
      get { return runes_; }
    }
    #endregion
    
    #region groups
    public bool GroupsNullOrEmpty {
      get { return groups_.Count == 0; }
    }
    public sco::ReadOnlyCollection<RuneTransformationGroup> GroupsList {
      get { return groups_; }
    }
    #endregion
    
    /// <summary>
    /// Empty lists write nothing, so an empty message serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (runes_ != null && runes_.Count > 0) {
        output.WriteMessageArray<Rune>(1, runes_);
      }
      if (groups_ != null && groups_.Count > 0) {
        output.WriteMessageArray<RuneTransformationGroup>(2, groups_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums ComputeMessageSize over every element. That size is the tag, the length varint and the
    /// payload, so a rune with a 3-byte payload adds 1 + 1 + 3 = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (runes_ != null) {
        foreach (Rune element in runes_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (groups_ != null) {
        foreach (RuneTransformationGroup element in groups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      // Returns the same value for every instance, which stays consistent with Equals.
      return 0;
    }
    
    /// <summary>
    /// If the two lists are the same object, they are not compared further. Otherwise the lists
    /// must match in count and element by element in order, so a reordered list counts as unequal.
    /// </summary>
    public override bool Equals(object obj) {
      RuneSettings other = obj as RuneSettings;
      if (other == null) return false;
      if (runes_ != other.runes_) {
        if (runes_.Count != other.runes_.Count) return false;
        for (int ix = 0; ix < runes_.Count; ix++)
          if (!runes_[ix].Equals(other.runes_[ix])) return false;
      }
      if (groups_ != other.groups_) {
        if (groups_.Count != other.groups_.Count) return false;
        for (int ix = 0; ix < groups_.Count; ix++)
          if (!groups_[ix].Equals(other.groups_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<Rune>("runes", runes_, writer);
      PrintField<RuneTransformationGroup>("groups", groups_, writer);
    }
  }
  
  #endregion
}

#endregion Designer generated code
