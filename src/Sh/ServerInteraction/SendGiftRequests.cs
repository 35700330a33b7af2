/*
 * Defines two gift requests that are protocol buffer lite messages tied to BaseRequest as
 * extensions 246 and 247. SendGiftRequest pairs a target game id with an optional nested
 * AccountData message, and a null field marks the message as absent. TakeGiftRequest carries only
 * a donor game id. Both cannot be changed once built, parse a coded stream tag by tag and always
 * write their int field, while the nested message is written and sized only when present.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

namespace Sh.ServerInteraction {
  #region SendGiftRequest (F_=246)
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SendGiftRequest : GeneratedMessageLite<SendGiftRequest> {
    /// <summary>
    /// Default instance has target 0 and no account data, so HasAccountData is false for it.
    /// </summary>
    private static readonly SendGiftRequest defaultInstance = new SendGiftRequest(0, null);
    static SendGiftRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    private SendGiftRequest() {}
    
    private readonly int targetGameId_;
    private readonly AccountData accountData_;
    public SendGiftRequest(int _targetGameId, AccountData _accountData) {
      targetGameId_ = _targetGameId;
      accountData_ = _accountData;
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint. Tag 18 is field 2 length-delimited (2 &lt;&lt; 3 | 2), parsed
    /// as an AccountData with its DefaultInstance as the prototype. A later tag 18 replaces the
    /// earlier message through plain assignment.
    /// </summary>
    public SendGiftRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out targetGameId_);
            break;
          }
          case 18: {
            accountData_ = input.ReadMessage<AccountData>(global::Sh.ServerInteraction.AccountData.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new SendGiftRequest(input, extensionRegistry); }
    public static SendGiftRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override SendGiftRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    /// <summary>
    /// Extension field number 246 on BaseRequest, with Cmd as its typed handle.
    /// </summary>
    public const int CmdFieldNumber = 246;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.SendGiftRequest> Cmd;
    public int TargetGameId {
      get { return targetGameId_; }
    }
    /// <summary>
    /// False when no tag 18 was read, or when null was passed to the value constructor.
    /// </summary>
    public bool HasAccountData {
      get { return accountData_ != null; }
    }
    public AccountData AccountData {
      get { return accountData_; }
    }

    /// <summary>
    /// The int field is always written. Field 2 is written only when account data exists, matching
    /// the null check in CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, targetGameId_);
      if (accountData_ != null) {
        output.WriteMessage(2, accountData_);
      }
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    /// <summary>
    /// Example: target 12 with a 20-byte AccountData gives 2 + (1 tag + 1 length + 20) = 24 bytes;
    /// without account data the size is just 2.
    /// </summary>
    private int CalcSerializedSize() { int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, targetGameId_);
      if (accountData_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, accountData_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Both null counts as equal. When this side has data, AccountData.Equals decides, including
    /// the case where the other side is null.
    /// </summary>
    public override bool Equals(object obj) {
      SendGiftRequest other = obj as SendGiftRequest;
      if (other == null) return false;
      if (targetGameId_ != other.targetGameId_) return false;
      if ((accountData_ == null && other.accountData_ != null) || (accountData_ != null && !accountData_.Equals(other.accountData_))) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("targetGameId", true, targetGameId_, writer);
      PrintField("accountData", accountData_ != null, accountData_, writer);
    }
  }
  #endregion

  #region TakeGiftRequest (F_=247)
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TakeGiftRequest : GeneratedMessageLite<TakeGiftRequest> {
    /// <summary>
    /// Default instance with donor id 0.
    /// </summary>
    private static readonly TakeGiftRequest defaultInstance = new TakeGiftRequest(0);
    static TakeGiftRequest() {
      object.ReferenceEquals(LocationRequests.Descriptor, null);
    }
    private TakeGiftRequest() {}
    
    private readonly int donorGameId_;
    public TakeGiftRequest(int _donorGameId) {
      donorGameId_ = _donorGameId;
    }

    /// <summary>
    /// Only tag 8 (field 1, varint) is read into donorGameId_. Other nonzero tags go to
    /// ParseUnknownField, and the id stays 0 if tag 8 never appears.
    /// </summary>
    public TakeGiftRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out donorGameId_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

		public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TakeGiftRequest(input, extensionRegistry); }
    public static TakeGiftRequest DefaultInstance {
	     get { return defaultInstance; }
	   }
	   public override TakeGiftRequest DefaultInstanceForType {
	     get { return DefaultInstance; }
	   }

    public const int CmdFieldNumber = 247;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TakeGiftRequest> Cmd;
    public int DonorGameId {
      get { return donorGameId_; }
    }

    /// <summary>
    /// Written even when the id is 0, which then costs 2 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteInt32(1, donorGameId_);
    }

    public override int SerializedSize { get { return CalcSerializedSize(); } }
    private int CalcSerializedSize() { int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, donorGameId_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Equality and the constant 0 hash both rest on donorGameId_ alone.
    /// </summary>
    public override bool Equals(object obj) {
      TakeGiftRequest other = obj as TakeGiftRequest;
      if (other == null) return false;
      if (donorGameId_ != other.donorGameId_) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("donorGameId", true, donorGameId_, writer);
    }
  }
  #endregion
}
