/*
 * Holds a throne room's settings, an int units capacity and an optional Resources message of
 * stored amounts, as an immutable protocol buffer message attached to a Room through extension
 * field 107. The stream constructor reads tag 8 as the int and tag 18 as the nested Resources.
 * WriteTo and CalcSerializedSize skip the Resources field when it is null, and GetCapacity looks
 * one resource type up in it through GetValue.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ThroneRoomArticle : pb::GeneratedMessageLite<ThroneRoomArticle> {
    private ThroneRoomArticle() {
    }
    private static readonly ThroneRoomArticle defaultInstance;
    public const int ExtFieldNumber = 107;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.ThroneRoomArticle> Ext;
    
    private readonly int unitsCapacity_;
    private readonly global::Sh.Settings.Resources capacity_;
    public ThroneRoomArticle(int _unitsCapacity, global::Sh.Settings.Resources _capacity) {
      unitsCapacity_ = _unitsCapacity;
      capacity_ = _capacity;
    }
    public ThroneRoomArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out unitsCapacity_);
            break;
          }
          // Tag 18 is field 2 with the length-delimited wire type, parsed as a Resources message
          // built from its DefaultInstance.
          case 18: {
            capacity_ = input.ReadMessage<global::Sh.Settings.Resources>(global::Sh.Settings.Resources.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static ThroneRoomArticle() {
      // The default instance has units capacity 0 and no Resources, so its GetCapacity answers 0
      // for every type.
      defaultInstance = new ThroneRoomArticle(0, (global::Sh.Settings.Resources) null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ThroneRoomArticle(input, extensionRegistry);
    }
    
    public static ThroneRoomArticle DefaultInstance {
      get { return defaultInstance; }
    }

    public override ThroneRoomArticle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int UnitsCapacity {
      get { return unitsCapacity_; }
    }
    
    public global::Sh.Settings.Resources Capacity {
      get { return capacity_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is written even when it is 0, while field 2 appears only when a Resources message
      // is set.
      output.WriteInt32(1, unitsCapacity_);
      if (capacity_ != null) {
        output.WriteMessage(2, capacity_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, UnitsCapacity);
      if (capacity_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, capacity_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ThroneRoomArticle other = obj as ThroneRoomArticle;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) {
        return true;
      }
      
      if (unitsCapacity_ != other.unitsCapacity_) return false;
      // A null-aware comparison: two null Resources match, and one null against one set does not.
      // Otherwise Resources.Equals decides.
      if (capacity_ == null ? other.capacity_ != null : !capacity_.Equals(other.capacity_)) return false;
      return true;
    }
    
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("unitsCapacity", true, unitsCapacity_, writer);
      PrintField("capacity", true, capacity_, writer);
    }

    /// <summary>
    /// How much of one resource the throne room holds; 0 for a resource it does not store.
    /// </summary>
    public int GetCapacity(global::Sh.Settings.ResourceType type) {
      return GetValue(capacity_, type);
    }

    /// <summary>
    /// Scans ValuesList in order and returns the first entry whose Type matches, so with entries
    /// (A, 10) and (A, 20) the answer for A is 10. A null message, or a type with no entry, gives
    /// 0, which cannot be told apart from a stored 0. Because it is internal and static, it works
    /// on any Resources, not only this room's.
    /// </summary>
    internal static int GetValue(global::Sh.Settings.Resources resources, global::Sh.Settings.ResourceType type) {
      if (resources == null) return 0;
      foreach (global::Sh.Settings.Resources.Types.ResourceValue value in resources.ValuesList) {
        if (value.Type == type) return value.Value;
      }
      return 0;
    }
  }
  #endregion
}
