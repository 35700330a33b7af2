/*
 * Holds the top-level list of present groups as an immutable protocol-buffer message whose only
 * field is a repeated PresentGroup at field 1. Decoding reads the nested groups with
 * PresentGroup.DefaultInstance as the template, so PresentGroup decodes its own fields. Equals
 * compares groups pairwise in order, so the same groups in a different order are unequal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PresentSettings : pb::GeneratedMessageLite<PresentSettings> {
    public PresentSettings(scg::IList<global::Sh.Settings.PresentGroup> _groups) {
      // A null list becomes an empty collection, which is how DefaultInstance is built; a non-null
      // list is wrapped rather than copied.
      groups_ = _groups == null ? pb::ReadOnlyCollectionsCache.Get<PresentGroup>() : new ReadOnlyCollection<PresentGroup>(_groups);
    }
    public PresentSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), the length-delimited form each nested
        // group uses. Any other tag is skipped, except that an end-group tag ends decoding early.
        switch (tag) {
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
          case 10: {
            groups_ = input.ReadMessageArray<global::Sh.Settings.PresentGroup>(tag, global::Sh.Settings.PresentGroup.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Without any field 1, the loop leaves groups_ unassigned, so it is set to an empty
      // collection here.
      if (groups_ == null) {
        groups_ = pb::ReadOnlyCollectionsCache.Get<PresentGroup>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Makes Proto.Present's static constructor run first; the comparison result is discarded.
    /// </summary>
    static PresentSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Present.Descriptor, null);
    }
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.PresentSettings(input, extensionRegistry);
    }
    
    private static readonly PresentSettings defaultInstance = new PresentSettings((scg::IList<global::Sh.Settings.PresentGroup>) null);
    public static PresentSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PresentSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Fields
    #region groups

    private readonly ReadOnlyCollection<global::Sh.Settings.PresentGroup> groups_;
    public bool GroupsNullOrEmpty {
      get { return groups_.Count == 0; }
    }
    public ReadOnlyCollection<global::Sh.Settings.PresentGroup> GroupsList {
      get { return groups_; }
    }

    #endregion
    #endregion
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so DefaultInstance encodes to zero bytes, matching the 0
      // that CalcSerializedSize returns.
      if (groups_ != null && groups_.Count > 0) {
        output.WriteMessageArray(1, groups_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (groups_ != null) {
        foreach (global::Sh.Settings.PresentGroup element in GroupsList) {
          // Each group costs a tag byte, a varint length and its body. A group holding only Id 0
          // has a 2-byte body, so it adds 1 + 1 + 2 = 4 bytes.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      PresentSettings other = obj as PresentSettings;
      if (other == null) return false;
      // Reference-equal lists skip the element loop; otherwise both count and order must match.
      if (groups_ != other.groups_) {
        if (groups_.Count != other.groups_.Count) { return false; }
        for (int ix = 0; ix < groups_.Count; ix++) {
          if (!groups_[ix].Equals(other.groups_[ix])) return false;
        }
      }
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("groups", groups_, writer);
    }
  }
  #endregion
}
