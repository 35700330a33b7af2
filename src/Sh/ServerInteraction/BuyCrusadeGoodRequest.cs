/*
 * Defines an immutable request message carrying one int32 good id, registered as extension 340 of
 * BaseRequest through the static Cmd field. The int constructor fills the readonly goodId_ for
 * sending, and WriteTo emits it. The stream constructor, reached through Create, reads wire bytes
 * back into the same field. GoodId, Equals and PrintTo only read that field, so an instance never
 * changes after construction.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyCrusadeGoodRequest : pb::GeneratedMessageLite<BuyCrusadeGoodRequest> {
    private static readonly BuyCrusadeGoodRequest defaultInstance = new BuyCrusadeGoodRequest(0);
    public const int CmdFieldNumber = 340;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.BuyCrusadeGoodRequest> Cmd;
    static BuyCrusadeGoodRequest() {
      // Reading LocationRequests.Descriptor makes that type run its static initialization before
      // this class is used; the result of the comparison is thrown away.
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationRequests.Descriptor, null);
    }
    
    private BuyCrusadeGoodRequest() { }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BuyCrusadeGoodRequest(input, extensionRegistry);
    }
    
    private readonly int goodId_;
    public static BuyCrusadeGoodRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyCrusadeGoodRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public BuyCrusadeGoodRequest(int _goodId) {
      goodId_ = _goodId;
    }
    
    public BuyCrusadeGoodRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0). If the tag repeats, each read
      // overwrites goodId_, so the last value wins; if it never appears, the field stays 0.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out goodId_);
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
    
    public int GoodId {
      get { return goodId_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 is written even when it is zero, so every encoding carries the id.
      output.WriteInt32(1, goodId_);
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Size is one tag byte plus the varint: id 5 gives 1 + 1 = 2 bytes, id 300 gives 1 + 2 = 3,
    /// and any negative id takes 1 + 10 = 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, goodId_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      BuyCrusadeGoodRequest other = obj as BuyCrusadeGoodRequest;
      if (other == null) {
        return false;
      }
      if (GoodId != other.GoodId) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("goodId", true, GoodId, writer);
    }
  }
  
}

#endregion
