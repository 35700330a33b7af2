/*
 * Holds one 32-bit integer, battlesDuration, as an immutable protocol buffer message that
 * ClanWarsSettings stores as a nested message. Instances come from the value constructor or from
 * the stream constructor. WriteTo, CalcSerializedSize, Equals and PrintTo all read the single
 * readonly field, and a default instance holds 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scio = global::System.IO;
using scl = global::System.Collections;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanWarSchedule : pb::GeneratedMessageLite<ClanWarSchedule> {
    private static readonly ClanWarSchedule defaultInstance;
    private readonly int battlesDuration_;
    private ClanWarSchedule() {
    }
    
    public ClanWarSchedule(
        int _battlesDuration) {
      this.battlesDuration_ = _battlesDuration;
    }
    
    public override Google.ProtocolBuffers.IMessageLite Create(
        Google.ProtocolBuffers.ICodedInputStream input,
        Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new ClanWarSchedule(input, extensionRegistry);
    }

    /// <summary>
    /// Reads tags until the stream ends. Tag 16 is field 2 with varint wire type (2 &lt;&lt; 3 |
    /// 0). Tag 0 is rejected because field number 0 is not valid. An end-group tag ends the message
    /// early, and any other tag goes to ParseUnknownField.
    /// </summary>
    public ClanWarSchedule(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 16: {
            // ReadInt32 overwrites the field through out, so if field 2 appears twice the last
            // value read wins.
            input.ReadInt32(out battlesDuration_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    
    #region Static variables
        
    static ClanWarSchedule() {
      defaultInstance = new ClanWarSchedule(0);
      // This line only reads ClanWars.Descriptor so that type initializes; the comparison result
      // is discarded.
      object.ReferenceEquals(global::Sh.Settings.ClanWars.Descriptor, null);
    }
    
    #endregion
    
    public static ClanWarSchedule DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanWarSchedule DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int BattlesDuration {
      get { return battlesDuration_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The value is written even when it is 0, so the default instance still takes two bytes on
      // the wire.
      output.WriteInt32(2, battlesDuration_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size_ = 0;
      // Size is the tag byte plus the varint: 30 gives 1 + 1 = 2 bytes, 300 gives 1 + 2 = 3, and a
      // negative value gives 1 + 10 = 11, because int32 is sign-extended.
      size_ += pb::CodedOutputStream.ComputeInt32Size(2, battlesDuration_);
      return size_;
    }
    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      ClanWarSchedule other = obj as ClanWarSchedule;
      if (other == null) {
        return false;
      }
      if (battlesDuration_ != other.battlesDuration_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("battlesDuration", true, battlesDuration_, writer);
    }
  }
  
}

#endregion Designer generated code
