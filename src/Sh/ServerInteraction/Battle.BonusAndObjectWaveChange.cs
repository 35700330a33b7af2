/*
 * Holds two small protocol-buffer lite messages for battle data: one pairs a BattleBonusType with
 * an integer bonus, the other pairs an object id with a wave number. Each message is built either
 * from its two values or by reading tagged fields from a coded input stream. Both fields are
 * exposed only through getters. Each writes field 1 then field 2 back out and compares equal by
 * field values. Their static constructors touch Battle.Descriptor, so that type is initialized
 * before either message is used.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleBonus : pb::GeneratedMessageLite<BattleBonus> {
    /// <summary>
    /// Shared empty value returned by DefaultInstance; its values match the field initializers
    /// below.
    /// </summary>
    private static readonly BattleBonus defaultInstance = new BattleBonus(BattleBonusType.PREMIUM, 0);
    /// <summary>
    /// A stream that never carries field 1 leaves the type at PREMIUM.
    /// </summary>
    private BattleBonusType type_ = BattleBonusType.PREMIUM;
    private int bonus_;
    private BattleBonus() {}
    public BattleBonus(BattleBonusType _type, int _bonus) {
      this.type_ = _type;
      this.bonus_ = _bonus;
    }

    public BattleBonus(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // A tag is the field number shifted left by three, combined with the wire type, so 8 is
      // field 1 as a varint and 16 is field 2 as a varint.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Zero is never a valid tag, so reading one means the data is corrupt.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadEnum<BattleBonusType>(ref type_);
            break;
          }
          case 16: {
            input.ReadInt32(out bonus_);
            break;
          }
          default: {
            // An end-group tag means this message was embedded as a group, so parsing stops here
            // and hands control back to the enclosing reader.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Fields with other numbers are passed to ParseUnknownField, so data from newer
            // senders does not stop the parse.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Battle.Descriptor forces Battle's static initialization before this type is first
    /// used.
    /// </summary>
    static BattleBonus() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleBonus(input, extensionRegistry);
    }

    public static BattleBonus DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleBonus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public BattleBonusType Type {
      get { return type_; }
    }
    public int Bonus {
      get { return bonus_; }
    }

    /// <summary>
    /// Both fields are always written, even when zero, which matches what CalcSerializedSize
    /// counts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) type_, type_);
      output.WriteInt32(2, bonus_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Each field costs a one-byte tag plus its varint; for example, a bonus of 5 takes 2 bytes,
    /// while a negative bonus takes 11 bytes because negative int32 values are sign-extended to ten
    /// varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeInt32Size(2, bonus_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Instances are equal only when both type and bonus match; null or any other type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      BattleBonus other = obj as BattleBonus;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      if (bonus_ != other.bonus_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("bonus", true, bonus_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ObjectWaveChange : pb::GeneratedMessageLite<ObjectWaveChange> {
    private static readonly ObjectWaveChange defaultInstance = new ObjectWaveChange(0, 0);
    private int id_;
    private int waveNum_;
    private ObjectWaveChange() {}
    public ObjectWaveChange(int _id, int _waveNum) {
      this.id_ = _id;
      this.waveNum_ = _waveNum;
    }

    /// <summary>
    /// Parses the same way as BattleBonus: tag 8 fills the id and tag 16 fills the wave number.
    /// </summary>
    public ObjectWaveChange(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out waveNum_);
            break;
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Touches Battle.Descriptor so Battle is initialized before this message is used.
    /// </summary>
    static ObjectWaveChange() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ObjectWaveChange(input, extensionRegistry);
    }

    public static ObjectWaveChange DefaultInstance {
      get { return defaultInstance; }
    }

    public override ObjectWaveChange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Id {
      get { return id_; }
    }
    public int WaveNum {
      get { return waveNum_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, id_);
      output.WriteInt32(2, waveNum_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// For example, an id of 300 needs a two-byte varint plus its tag, 3 bytes, and a wave number
    /// of 1 needs 2 bytes, for 5 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, waveNum_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Equality requires both the id and the wave number to match.
    /// </summary>
    public override bool Equals(object obj) {
      ObjectWaveChange other = obj as ObjectWaveChange;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (waveNum_ != other.waveNum_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("waveNum", true, waveNum_, writer);
    }
  }

}
