/*
 * Holds an immutable pairing of a battle type with an integer duration, and converts it to and
 * from the protocol buffer lite wire format. Values come from the two-argument constructor or from
 * the stream constructor, which Create calls when parsing. WriteTo and CalcSerializedSize both
 * treat field 1 as the enum and field 2 as the int.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleDuration : Google.ProtocolBuffers.GeneratedMessageLite<BattleDuration> {
    /// <summary>
    /// Shared default with UNKNOWN_BATTLE_TYPE and a duration of zero, returned by DefaultInstance
    /// and DefaultInstanceForType.
    /// </summary>
    private static readonly BattleDuration defaultInstance = new BattleDuration(Sh.Settings.BattleType.UNKNOWN_BATTLE_TYPE, 0);
    static BattleDuration() {
      // Reading the descriptor makes the BattleSettings type initializer run before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.BattleSettings.Descriptor, null);
    }
    
    private readonly global::Sh.Settings.BattleType battleType_;
    private readonly int duration_;


    private BattleDuration() { }

    public BattleDuration(global::Sh.Settings.BattleType _battleType, int _duration) {
      battleType_ = _battleType;
      duration_ = _duration;
    }

    public BattleDuration(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
      uint tag;
      // A tag packs the field number and wire type as (field << 3) | type, so 8 is field 1 and 16
      // is field 2, both varints. Fields absent from the stream keep their default values.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group; other unrecognised
            // tags go to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref battleType_);
            break;
          }
          case 16: {
            input.ReadInt32(out duration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleDuration(input, extensionRegistry);
    }

    public static BattleDuration DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BattleDuration DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    
    public global::Sh.Settings.BattleType BattleType {
      get { return battleType_; }
    }

    public int Duration {
      get { return duration_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written even when they hold default values, which matches the sizes
      // CalcSerializedSize counts.
      output.WriteEnum(1, (int) battleType_, battleType_);
      output.WriteInt32(2, duration_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) BattleType);
      size += pb::CodedOutputStream.ComputeInt32Size(2, duration_);
      return size;
    }
    
    public override int GetHashCode() {
      int hash = 0;

      return hash;
    }

    /// <summary>
    /// Equal only when both the battle type and the duration match; null or another type gives
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
      BattleDuration other = obj as BattleDuration;
      if (other == null) return false;
      if (battleType_ != other.battleType_) return false;
      if (duration_ != other.duration_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      pb::GeneratedMessageLite<BattleDuration>.PrintField("battleType", true, battleType_, writer);
      pb::GeneratedMessageLite<BattleDuration>.PrintField("duration", true, duration_, writer);
    }
    
  }
  
  #endregion
  
}
