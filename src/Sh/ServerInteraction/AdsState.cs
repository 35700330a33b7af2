/*
 * Immutable list of AdsEntry messages stored as a read-only collection. The constructor and the
 * normal end of parsing fall back to a shared empty collection when no entries are given or read.
 * Serialization writes each entry under field 1 and writes nothing when the list is empty.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AdsState : pb::GeneratedMessageLite<AdsState> {
    #region Constructors
    private static readonly AdsState defaultInstance = new AdsState(null);
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AdsEntry> entries_;
    public AdsState(scg::IList<global::Sh.ServerInteraction.AdsEntry> _entries) {
      // The caller's list is wrapped, not copied, by ReadOnlyCollection, so later changes to that
      // list show through this message.
      entries_ = _entries == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsEntry>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AdsEntry>(_entries);
    }

    public AdsState(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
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
            // Tag 10 is field 1, length-delimited (1 << 3 | 2). ReadMessageArray gets the tag and
            // the AdsEntry default instance as the prototype for each element.
            entries_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.AdsEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Reached only when the loop ends normally. An end-group return above skips this fallback.
      if (entries_ == null) {
        entries_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.AdsEntry>();
      }
      input.CheckLastTagZero();
    }

    static AdsState() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Ads.Descriptor, null);
    }
    #endregion
    
    #region Instance methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new AdsState(input, extensionRegistry);
    }

    public static AdsState DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AdsState DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public bool EntriesNullOrEmpty {
      get { return entries_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.ServerInteraction.AdsEntry> EntriesList {
      get { return entries_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Writes nothing for an empty list, matching the size of 0 that CalcSerializedSize gives.
      if (entries_ != null && entries_.Count > 0) {
        output.WriteMessageArray(1, entries_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums each entry's framed size. For example, two entries with 4-byte bodies give 2 × (1 tag +
    /// 1 length + 4) = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (entries_ != null) {
        foreach (global::Sh.ServerInteraction.AdsEntry element in entries_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      AdsState other = obj as AdsState;
      if (other == null) return false;
      // The same collection instance is equal at once. Otherwise the counts must match and the
      // entries must be pairwise equal in the same order.
      if (entries_ != other.entries_) {
        if (entries_.Count != other.entries_.Count) {
          return false;
        }
        for (int ix = 0; ix < entries_.Count; ix++) {
          if (!entries_[ix].Equals(other.entries_[ix])) return false;
        }
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer)  {
      PrintField("entries", entries_, writer);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
