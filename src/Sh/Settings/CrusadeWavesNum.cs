/*
 * Settings message with three scalar fields: a time period, a wave count and a comparison type for
 * that count. The parsing constructor reads each field by its tag. Fields missing from the input
 * keep 0, 0 and EQUAL. All three fields are always written and counted in the size, even when
 * zero. The static constructor only touches Crusade.Descriptor, and no extension is registered.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CrusadeWavesNum : pb::GeneratedMessageLite<CrusadeWavesNum> {
    /// <summary>
    /// Default values are 0, 0 and EQUAL, the same values a parse of empty input produces.
    /// </summary>
    private static readonly CrusadeWavesNum defaultInstance = new CrusadeWavesNum(0, 0, global::Sh.Settings.CompareType.EQUAL);
    private CrusadeWavesNum() {}
    public CrusadeWavesNum(int _timePeriod, int _waves, global::Sh.Settings.CompareType _wavesCompareType) {
      timePeriod_ = _timePeriod;
      waves_ = _waves;
      wavesCompareType_ = _wavesCompareType;
    }
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3 with the varint wire type, since n &lt;&lt; 3 gives
    /// 8, 16 and 24. Tag 0 throws, an end-group tag returns early, and other tags go to
    /// ParseUnknownField.
    /// </summary>
    public CrusadeWavesNum(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out timePeriod_);
            break;
          }
          case 16: {
            input.ReadInt32(out waves_);
            break;
          }
          case 24: {
            input.ReadEnum<global::Sh.Settings.CompareType>(ref wavesCompareType_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.CrusadeWavesNum(input, extensionRegistry);
    }
    public static global::Sh.Settings.CrusadeWavesNum DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    public override global::Sh.Settings.CrusadeWavesNum DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static CrusadeWavesNum() {
      // Reading Crusade.Descriptor forces that type's static initializer to run first.
      object.ReferenceEquals(global::Sh.Settings.Crusade.Descriptor, null);
    }
    private readonly int timePeriod_;
    public int TimePeriod {
      get { return timePeriod_; }
    }

    private readonly int waves_;
    public int Waves {
      get { return waves_; }
    }

    /// <summary>
    /// The initializer also runs before the parsing constructor, so input without field 3 yields
    /// EQUAL.
    /// </summary>
    private readonly global::Sh.Settings.CompareType wavesCompareType_ = global::Sh.Settings.CompareType.EQUAL;
    public global::Sh.Settings.CompareType WavesCompareType {
      get { return wavesCompareType_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Written unconditionally, so zero values still appear on the wire. CalcSerializedSize
      // counts them the same way.
      output.WriteInt32(1, timePeriod_);
      output.WriteInt32(2, waves_);
      output.WriteEnum(3, (int) wavesCompareType_, wavesCompareType_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize();  }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, timePeriod_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, waves_);
      // Reads the property rather than the field, which gives the same value.
      size += pb::CodedOutputStream.ComputeEnumSize(3, (int) WavesCompareType);
      return size;
    }
    
    public override int GetHashCode() {
      // Constant hash; it stays consistent with the field-by-field Equals below.
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      CrusadeWavesNum other = obj as CrusadeWavesNum;
      if (other == null)
        return false;
      // Two instances are equal only when all three fields match.
      if (timePeriod_ != other.timePeriod_) return false;
      if (waves_ != other.waves_) return false;
      if (wavesCompareType_ != other.wavesCompareType_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("timePeriod", true, timePeriod_, writer);
      PrintField("waves", true, waves_, writer);
      PrintField("wavesCompareType", true, wavesCompareType_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
