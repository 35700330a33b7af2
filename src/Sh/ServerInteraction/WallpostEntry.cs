/*
 * Defines a read-only protocol buffer message for a wall post: an int time, a post id and a list
 * of unit-name strings. Instances come from the public constructor or from a coded stream read tag
 * by tag. Writing, sizing, equality and printing all follow the same three field numbers, and the
 * list is never null after construction.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WallpostEntry : pb::GeneratedMessageLite<WallpostEntry> {
    private WallpostEntry() {
      // Uses the shared empty string collection so later code can read Count without a null check.
      affectedUnitNames_ = pb::ReadOnlyCollectionsCache.Get<string>();
    }
    public WallpostEntry(int _time, int _wallpostId, scg::IList<string> _affectedUnitNames) {
      time_ = _time;
      wallpostId_ = _wallpostId;
      // The passed list is wrapped, not copied, so changes to it remain visible here. A null list
      // becomes empty.
      affectedUnitNames_ = _affectedUnitNames == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new System.Collections.ObjectModel.ReadOnlyCollection<string>(_affectedUnitNames);
    }
    public WallpostEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 8:
            input.ReadInt32(out time_);
            break;
          case 16:
            input.ReadInt32(out wallpostId_);
            break;
          // Tag 26 is field 3 with wire type 2 (3 << 3 | 2), one length-prefixed string.
          case 26:
            affectedUnitNames_ = input.ReadStringArray(tag);
            break;
          default:
            // An end-group tag means this message was nested as a group, so reading stops here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // If field 3 never appeared, the list is set to empty instead of staying null.
      if (affectedUnitNames_ == null) {
        affectedUnitNames_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      input.CheckLastTagZero();
    }

    private static readonly WallpostEntry defaultInstance = new WallpostEntry(0, 0, null);
    static WallpostEntry() {
      // Reads a static field only to force FakeSocialNetwork's static constructor to run before
      // this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.FakeSocialNetwork.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WallpostEntry(input, extensionRegistry);
    }
    public static WallpostEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override WallpostEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int time_;
    public int Time {
      get { return time_; }
    }
    
    private readonly int wallpostId_;
    public int WallpostId {
      get { return wallpostId_; }
    }
    
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<string> affectedUnitNames_;
    public bool AffectedUnitNamesNullOrEmpty {
      get { return affectedUnitNames_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<string> AffectedUnitNamesList {
      get { return affectedUnitNames_; }
    }
    
    
    
    /// <summary>
    /// Time and id are always written, zeros included. Strings are written only when the list is
    /// non-empty, one tagged entry per name.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      
      output.WriteInt32(1, time_);
      output.WriteInt32(2, wallpostId_);
      if (affectedUnitNames_ != null && affectedUnitNames_.Count > 0) {
        output.WriteStringArray(3, affectedUnitNames_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each string costs its length prefix plus its UTF-8 bytes, and each also needs one tag byte
    /// because field 3's tag fits in a single byte. For example, ["ab","c"] gives 3 + 2 = 5 data
    /// bytes plus 2 tag bytes, which is 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, time_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, wallpostId_);
      {
        int dataSize = 0;
        foreach (string element in AffectedUnitNamesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * affectedUnitNames_.Count;
      }
      return size;
    }
    /// <summary>
    /// A constant hash for every instance keeps it consistent with Equals, but it gives hash-based
    /// collections no way to spread entries.
    /// </summary>
    public override int GetHashCode() {
    return 0;
    }
    public override bool Equals(object obj) {
      WallpostEntry other = obj as WallpostEntry;
      if (other == null) return false;
      if (time_ != other.time_) return false;
      if (wallpostId_ != other.wallpostId_) return false;
      // Identical collection objects are treated as equal without a loop. Otherwise names are
      // compared by value with the string operator, in order.
      if (affectedUnitNames_ != other.affectedUnitNames_) {
        if(affectedUnitNames_.Count != other.affectedUnitNames_.Count) return false;
        for(int ix=0; ix < affectedUnitNames_.Count; ix++) {
          if(affectedUnitNames_[ix] != other.affectedUnitNames_[ix]) return false;
        }
      }
      return true;
    }

    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("time", true, time_, writer);
      PrintField("wallpostId", true, wallpostId_, writer);
      PrintField("affectedUnitNames", affectedUnitNames_, writer);
    }
    }

    #endregion
}
#endregion Designer generated code
