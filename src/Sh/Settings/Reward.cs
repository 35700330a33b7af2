/*
 * Holds one settings reward kind as an immutable protobuf-lite message that supports extensions.
 * An instance comes either from the enum constructor or from parsing a coded stream. When parsing,
 * field 1 sets the type and other fields go to the base class's unknown-field handling. WriteTo
 * and SerializedSize emit field 1 followed by any extensions. Equality checks the type before the
 * base class's own comparison.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Reward : pb::ExtendableMessageLite<Reward> {
    /// <summary>
    /// The shared default uses NO_REWARD, the enum's zero value, which is what a parsed message
    /// holds when field 1 is absent.
    /// </summary>
    private static readonly Reward defaultInstance = new Reward(Types.Type.NO_REWARD);

    private readonly Types.Type type_;
    private Reward() { }
    public Reward(Types.Type _type) {
      type_ = _type;
    }
    /// <summary>
    /// Reads tags until the stream ends or an end-group tag closes an enclosing group; either path
    /// calls CheckLastTagZero before returning.
    /// </summary>
    public Reward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A zero tag is never valid in the protobuf wire format, so parsing stops with an
            // exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields other than field 1 go to the base class, which can keep them as extensions
            // when extensionRegistry recognises them.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 8 is field 1 with varint wire type: (1 << 3) | 0 = 8.
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static Reward() {
      // Reading the descriptor triggers static initialization of the Proto.Reward class before
      // this type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Reward(input, extensionRegistry);
    }
    public static Reward DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Reward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Type {
        NO_REWARD = 0,
        RESOURCES_REWARD = 1,
        EQUIPMENT_REWARD = 2,
        UNIT_REWARD = 3,
        HAPPINESS_REWARD = 4,
        CHEST_REWARD = 5,
        EXPERIENCE_REWARD = 6,
        CRAFT_PIECE_REWARD = 7,
        ANIMAL_REWARD = 8,
        PREMIUM_REWARD = 9,
        WORKER_REWARD = 10,
        AUTO_CLICKER_REWARD = 11,
        SOUL_MODIFIER_REWARD = 12,
        TROPHY_ROOM_PEDESTAL_REWARD = 13,
        EQUIPMENT_VIEW_REWARD = 14,
        GEMSTONE_REWARD = 15,
        CASTLE_CUSTOMIZE = 16,
        SPELL_REWARD = 17,
        DAILY_QUEST_POINTS = 18,
        CLAN_GIFT_REWARD = 19,
        RUNE_REWARD = 20,
        CARD_PACK_REWARD = 21,
        RANDOM_VISUAL_REWARD = 22,
        COLLECTOR_PASS_REWARD = 23,
        VOTING = 24,
        PRESENT_REWARD = 25,
        RELIC_CARD_REWARD = 26,
        ETHER_MODIFIER_REWARD = 27,
      }
      
    }
    #endregion
    
    #region Properties
    public Types.Type Type {
      get { return type_; }
    }
    
    #endregion
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<Reward>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteEnum(1, (int) type_, type_);
      // 536870912 is 1 << 29, one past the largest legal protobuf field number, so every extension
      // is written after field 1.
      extensionWriter.WriteUntil(536870912, output);
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // For example, NO_REWARD (0) costs one tag byte plus one varint byte, so 2 bytes, before
      // extension sizes are added.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += ExtensionsSerializedSize;
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      Reward other = obj as Reward;
      if (other == null) return false;
      // The type is compared first, and only then does the base class compare its own state.
      if (type_ != other.type_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      base.PrintTo(writer);
    }
  }
  
  #endregion
  
}
