/*
 * Holds two int settings, capacity and battle slot count, as an immutable protocol buffer message
 * attached to a Room through extension field 109. The stream constructor, reached through Create,
 * fills the fields from tags 8 and 16 and passes any other tag to ParseUnknownField. WriteTo
 * always emits both values as fields 1 and 2, zeros included.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SpellFactoryArticle : pb::GeneratedMessageLite<SpellFactoryArticle> {
    private SpellFactoryArticle() {
    }
    private static readonly SpellFactoryArticle defaultInstance;
    public const int ExtFieldNumber = 109;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Room, global::Sh.Settings.SpellFactoryArticle> Ext;
    
    private readonly int capacity_;
    private readonly int battleSlotsCount_;
    public SpellFactoryArticle(int _capacity, int _battleSlotsCount) {
      capacity_ = _capacity;
      battleSlotsCount_ = _battleSlotsCount;
    }
    public SpellFactoryArticle(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a varint (1 << 3 | 0), and tag 16 below is field 2 the same way; a
          // field absent from the stream keeps the int default of 0.
          case 8: {
            input.ReadInt32(out capacity_);
            break;
          }
          case 16: {
            input.ReadInt32(out battleSlotsCount_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// The default instance has both values at 0. The Room descriptor is read only so that its type
    /// gets initialized, and the result of the comparison is discarded.
    /// </summary>
    static SpellFactoryArticle() {
      defaultInstance = new SpellFactoryArticle(0, 0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Room.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SpellFactoryArticle(input, extensionRegistry);
    }
    
    public static SpellFactoryArticle DefaultInstance {
      get { return defaultInstance; }
    }

    public override SpellFactoryArticle DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Capacity {
      get { return capacity_; }
    }
    
    public int BattleSlotsCount {
      get { return battleSlotsCount_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, capacity_);
      output.WriteInt32(2, battleSlotsCount_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Both fields are always counted, matching WriteTo: capacity 5 and battleSlotsCount 3 take one
    /// tag byte and one value byte each, 4 bytes in all, and a negative value takes 11 bytes for
    /// its field.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, Capacity);
      size += pb::CodedOutputStream.ComputeInt32Size(2, BattleSlotsCount);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      SpellFactoryArticle other = obj as SpellFactoryArticle;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) {
        return true;
      }
      
      if (capacity_ != other.capacity_) return false;
      if (battleSlotsCount_ != other.battleSlotsCount_) return false;
      return true;
    }
    
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("capacity", true, capacity_, writer);
      PrintField("battleSlotsCount", true, battleSlotsCount_, writer);
    }
  }
  #endregion
}
