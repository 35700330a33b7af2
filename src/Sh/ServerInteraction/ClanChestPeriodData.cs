/*
 * Holds two immutable integers, donations and clan resources, as a lite protocol buffer message.
 * Values come either from the two-argument constructor or from parsing a coded input stream. While
 * parsing, tag 8 fills donations, tag 16 fills clan resources, and other tags are skipped. WriteTo
 * emits them as int32 fields 1 and 2, and SerializedSize sums the same per-field sizes.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
    #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ClanChestPeriodData : pb::GeneratedMessageLite<ClanChestPeriodData> {
    /// <summary>
    /// Shared zero-valued instance returned by both default-instance properties.
    /// </summary>
    private static readonly ClanChestPeriodData defaultInstance = new ClanChestPeriodData(0, 0);

    private readonly int donations_;
    private readonly int clanResources_;

    private ClanChestPeriodData() {
    }
    public ClanChestPeriodData(int _donations, int _clanResources) {
      donations_ = _donations;
      clanResources_ = _clanResources;
    }
      public ClanChestPeriodData(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at end of input. Each tag is the field number shifted left three
      // bits plus the wire type, so varint field 1 gives 8 and field 2 gives 16.
      while (input.ReadTag(out tag)) {
        switch (tag) {
            case 0:
            // A zero tag is never valid on the wire.
            throw pb::InvalidProtocolBufferException.InvalidTag();
            default:
          {
            // An end-group tag closes this message when it is nested in a group, so parsing stops
            // here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Unrecognised fields are consumed, so extra fields from a sender do not break
            // parsing.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
              case 8: {
              // If a field repeats in the stream, the last value read wins.
              input.ReadInt32(out donations_);
              break;
            }
              case 16: {
              input.ReadInt32(out clanResources_);
              break;
            }
        }
      }
      
      input.CheckLastTagZero();
    }


    static ClanChestPeriodData() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Clan.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ClanChestPeriodData(input, extensionRegistry);
    }
    
    public static ClanChestPeriodData DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ClanChestPeriodData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Donations {
      get { return donations_; }
    }
    public int ClanResources {
      get { return clanResources_; }
    }
      public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, donations_);
      output.WriteInt32(2, clanResources_);
    }
    public override int SerializedSize { get { return CalcSerializedSize(); } }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Each size counts the tag byte plus the varint. For example, 300 takes 1 + 2 = 3 bytes, and
      // any negative value takes 1 + 10 bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, donations_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, clanResources_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      ClanChestPeriodData other = obj as ClanChestPeriodData;
      if (other == null) return false;
      if (donations_ != other.donations_) return false;
      if (clanResources_ != other.clanResources_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("donations", true, donations_, writer);
      PrintField("clanResources", true, clanResources_, writer);
    }
  }
  
  #endregion
  
}
