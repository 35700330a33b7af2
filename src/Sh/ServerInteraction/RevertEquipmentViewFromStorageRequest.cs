/*
 * Holds a single integer index and converts it to and from the protocol buffer wire format. It is
 * declared as extension 322 of BaseRequest through the Cmd field. The value is fixed at
 * construction, either by the public constructor or by the stream constructor. WriteTo,
 * CalcSerializedSize, Equals and PrintTo use only that one field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RevertEquipmentViewFromStorageRequest : pb::GeneratedMessageLite<RevertEquipmentViewFromStorageRequest> {
    /// <summary>
    /// Default message returned by DefaultInstance, holding index 0.
    /// </summary>
    private static readonly RevertEquipmentViewFromStorageRequest defaultInstance = new RevertEquipmentViewFromStorageRequest(0);

    private RevertEquipmentViewFromStorageRequest() {
    }

    public RevertEquipmentViewFromStorageRequest(int _index) {
    this.index_=_index;

    }

    /// <summary>
    /// Tag 8 is field 1 as a varint. When it is missing the index stays 0, and when it appears more
    /// than once the last value wins. Tag 0 throws. Any other tag is passed to ParseUnknownField
    /// unless it is an end-group tag, which ends the message.
    /// </summary>
    public RevertEquipmentViewFromStorageRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) : this() {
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
            input.ReadInt32(out index_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading LocationRequests.Descriptor forces that class's static initialization before this
    /// type is first used.
    /// </summary>
    static RevertEquipmentViewFromStorageRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }

    #region Lite runtime methods

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RevertEquipmentViewFromStorageRequest(input, extensionRegistry);
    }

    public static RevertEquipmentViewFromStorageRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override RevertEquipmentViewFromStorageRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 322;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, RevertEquipmentViewFromStorageRequest> Cmd;
    
    private readonly int index_;
    public int Index {
      get { return index_; }
    }

    /// <summary>
    /// The index is written even when it is 0, so the output always holds at least two bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, index_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Example: index 0 costs 2 bytes and index 200 costs 3 (a tag byte plus a two-byte varint).
    /// Index -1 costs 11, since a negative int32 is sign-extended to ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, index_);
      return size;
    }

    /// <summary>
    /// Returns 0 for every instance, which keeps equal messages on equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      RevertEquipmentViewFromStorageRequest other = obj as RevertEquipmentViewFromStorageRequest;
      if (other == null)
        return false;
      if (index_ != other.index_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("index", true, index_, writer);
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
