/*
 * Holds one room setting, a read-only list of int defence types, as an immutable protocol buffer
 * message that is attached to a Room through the Ext extension at field 108. Instances come from
 * the list constructor or from the stream constructor, which Create calls when the runtime parses
 * the extension. WriteTo and CalcSerializedSize encode the list as field 1, and Equals compares it
 * element by element in order.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ArsenalRoomArticle : pb::GeneratedMessageLite<ArsenalRoomArticle> {
    private static readonly ArsenalRoomArticle defaultInstance;
    public const int ExtFieldNumber = 108;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.ArsenalRoomArticle> Ext;
    
    private readonly sco::ReadOnlyCollection<int> defenceTypes_;
    /// <summary>
    /// ReadOnlyCollection wraps the given list rather than copying it, so later changes to that
    /// list show through the message; null becomes the shared empty collection.
    /// </summary>
    public ArsenalRoomArticle(scg::IList<int> _defenceTypes) {
      if (_defenceTypes != null) {
        defenceTypes_ = new sco::ReadOnlyCollection<int>(_defenceTypes);
      } else {
        defenceTypes_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
    }
    public ArsenalRoomArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 would name field 0, which the wire format never uses, so reading it means the
          // stream is corrupt.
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
          case 10:
          // Tag 8 is field 1 as a plain varint and tag 10 is field 1 as a length-delimited packed
          // run, so both encodings of the list are accepted.
          case 8: {
            defenceTypes_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }
      // Reached when the stream ends without field 1; the shared empty collection lets Count and
      // foreach run on the result.
      if (defenceTypes_ == null) {
        defenceTypes_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }
    static ArsenalRoomArticle() {
      defaultInstance = new ArsenalRoomArticle((scg::IList<int>) null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ArsenalRoomArticle(input, extensionRegistry);
    }
    
    public static ArsenalRoomArticle DefaultInstance {
      get { return defaultInstance; }
    }

    public override ArsenalRoomArticle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public sco::ReadOnlyCollection<int> DefenceTypesList {
      get { return defenceTypes_; }
    }
    public bool DefenceTypesNullOrEmpty {
      get { return defenceTypes_.Count == 0; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      if (defenceTypes_ != null && defenceTypes_.Count > 0) {
        output.WriteInt32Array(1, defenceTypes_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Counts each element as one tag byte plus its varint. For [3, 300], dataSize is 1 + 2 = 3 and
    /// the two tags add 2, giving 5; a negative element takes ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in DefenceTypesList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += defenceTypes_.Count;
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ArsenalRoomArticle other = obj as ArsenalRoomArticle;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) {
        return true;
      }
      
      // Two messages are equal when they share one collection, or when they hold the same count of
      // values in the same order.
      if (defenceTypes_ != other.defenceTypes_) {
        if (defenceTypes_.Count != other.defenceTypes_.Count) return false;
        for (int i = 0; i < defenceTypes_.Count; i++) {
          if (defenceTypes_[i] != other.defenceTypes_[i]) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("defenceTypes", defenceTypes_, writer);
    }
  }
  #endregion
}
