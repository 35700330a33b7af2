/*
 * Defines CommanderPathRewardNode, an immutable message holding an integer id and a list of
 * integers, and reads and writes it in Protocol Buffers wire format. The static CommanderPath
 * class supplies a Descriptor that the node's static constructor reads, which makes CommanderPath
 * initialize first. Parsing accepts the list either as one varint record per element or as a
 * single packed block. Size calculation counts one tag byte per element.
 */
using System.Collections.Generic;
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;

namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CommanderPath {
    /// <summary>
    /// Set to null; the node's static constructor reads it only so that this class's static
    /// constructor runs.
    /// </summary>
    internal static readonly object Descriptor;
    static CommanderPath() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CommanderPathRewardNode : pb::GeneratedMessageLite<CommanderPathRewardNode> {
    private static readonly CommanderPathRewardNode defaultInstance;
    private CommanderPathRewardNode() {
      unlockedBy_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }

    private readonly int id_;

    private readonly pbc::ReadOnlyCollection<int> unlockedBy_;
    public CommanderPathRewardNode(int _id, IList<int> _unlockedBy) {
      id_ = _id;
      // A null list becomes the cached empty collection. A non-null list is wrapped rather than
      // copied, so the caller's later edits show through.
      unlockedBy_ = _unlockedBy == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new pbc::ReadOnlyCollection<int>(_unlockedBy);
    }

    public CommanderPathRewardNode(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          // Tag 16 is field 2 as a single varint, and tag 18 is the same field packed into one
          // length-delimited block. ReadInt32Array gets the tag so it knows which of the two forms
          // it is reading.
          case 16:
          case 18: {
            unlockedBy_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      
      // If field 2 never appeared, the list is still null here. The cached empty collection keeps
      // UnlockedByNullOrEmpty and Equals from dereferencing null.
      if (unlockedBy_ == null) {
        unlockedBy_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CommanderPathRewardNode(input, extensionRegistry);
    }
    static CommanderPathRewardNode() {
      defaultInstance = new CommanderPathRewardNode(0, null);
      object.ReferenceEquals(global::Sh.Settings.CommanderPath.Descriptor, null);
    }
    
    public static CommanderPathRewardNode DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CommanderPathRewardNode DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }

    public bool UnlockedByNullOrEmpty {
      get { return unlockedBy_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<int> UnlockedByList {
      get { return unlockedBy_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      // An empty list writes nothing, and a reader falls back to the empty collection, so the
      // result reads back as an equal node.
      if (unlockedBy_ != null && unlockedBy_.Count > 0) {
        output.WriteInt32Array(2, unlockedBy_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Adds each element's varint size plus one byte per element for its field-2 tag. For [1, 300],
    /// the data is 1 + 2 bytes and the tags are 2 more, 5 in all on top of the id.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      {
        int dataSize = 0;
        foreach (int element in UnlockedByList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += unlockedBy_.Count;
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      CommanderPathRewardNode other = obj as CommanderPathRewardNode;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) {
        return false;
      }
      // When both sides hold the same list, the loop is skipped. Otherwise counts are compared,
      // then elements in order.
      if(unlockedBy_ != other.unlockedBy_) {
        if(unlockedBy_.Count != other.unlockedBy_.Count) {
          return false;
        }
        for(int ix=0; ix < unlockedBy_.Count; ix++) {
          if(!unlockedBy_[ix].Equals(other.unlockedBy_[ix])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("unlockedBy", unlockedBy_, writer);
    }
  }
  #endregion
  
}
