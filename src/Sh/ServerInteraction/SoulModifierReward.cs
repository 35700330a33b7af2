/*
 * Holds an immutable reward carrying one float soul modifier, and reads and writes it in protocol
 * buffer wire format as field 1. The stream constructor parses it and Create wraps that for the
 * library. WriteTo and SerializedSize cover the same field, and the static constructor builds a
 * shared default with modifier 0.
 */
using System.Text;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SoulModifierReward : GeneratedMessageLite<SoulModifierReward> {
    private static readonly SoulModifierReward defaultInstance;
    private SoulModifierReward() {}
    
    public const int ExtFieldNumber = 110;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Reward,
        SoulModifierReward> Ext;
    
    private readonly float soulModifier_;
    public SoulModifierReward(float _soulModifier) {
      soulModifier_ = _soulModifier;
    }
    
    /// <summary>
    /// Loops over tags until the stream ends or an end-group tag appears. Fields other than field 1
    /// are passed to ParseUnknownField, and the last field 1 read wins.
    /// </summary>
    public SoulModifierReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 is never a valid key, so parsing stops with an exception instead of skipping
            // it.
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
          // Tag 13 is field 1 with the fixed32 wire type, (1 << 3) | 5, which is the 4-byte
          // encoding floats use.
          case 13: {
            input.ReadFloat(out soulModifier_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    static SoulModifierReward() {
      defaultInstance = new SoulModifierReward(0F);
      // Touching Proto.Reward.Descriptor runs that type's static initialization before this
      // message is used; the comparison result is discarded.
      object.ReferenceEquals(Proto.Reward.Descriptor, null);
    }
    override public pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SoulModifierReward(input, extensionRegistry);
    }
    
    public static SoulModifierReward DefaultInstance {
      get { return defaultInstance; }
    }
    
    override public SoulModifierReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public float SoulModifier {
      get { return soulModifier_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Field 1 is written unconditionally, including a modifier of 0.
      output.WriteFloat(1, soulModifier_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Always 5 bytes, whatever the value: one tag byte plus a fixed 4-byte float.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeFloatSize(1, soulModifier_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      SoulModifierReward other = obj as SoulModifierReward;
      if (other == null) return false;
      // Plain float comparison: 0.0 and -0.0 count as equal, while a NaN modifier never equals
      // anything, itself included.
      if (soulModifier_ != other.soulModifier_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("soulModifier", true, soulModifier_, writer);
    }
  }
  
  #endregion
  
}
