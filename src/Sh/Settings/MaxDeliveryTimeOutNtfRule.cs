/*
 * Holds one immutable push-notification rule carrying a single int32, maxTimeout, as protobuf
 * field 1, with no presence flag. It is built from a value or decoded from a stream, and WriteTo
 * and CalcSerializedSize always include the field, even when it is 0. The static constructor
 * creates a default with maxTimeout 0 and forces PushNotification's static initialization, and Ext
 * links the message to PushNotificationRule as extension number 13.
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
  public sealed class MaxDeliveryTimeOutNtfRule : pb::GeneratedMessageLite<MaxDeliveryTimeOutNtfRule> {
    private static readonly MaxDeliveryTimeOutNtfRule defaultInstance;
    private MaxDeliveryTimeOutNtfRule() { }
    public MaxDeliveryTimeOutNtfRule(int _maxTimeout) {
      maxTimeout_ = _maxTimeout;
    }
    
    public MaxDeliveryTimeOutNtfRule(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;

      // Tag 8 is field 1 as a varint; the bool from ReadInt32 is ignored because nothing records
      // presence, and if field 1 appears more than once the last value read is kept.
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
            input.ReadInt32(out maxTimeout_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static MaxDeliveryTimeOutNtfRule() {
      defaultInstance = new MaxDeliveryTimeOutNtfRule(0);
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new MaxDeliveryTimeOutNtfRule(input, extensionRegistry);
    }

    public static MaxDeliveryTimeOutNtfRule DefaultInstance {
      get { return defaultInstance; }
    }

    public override MaxDeliveryTimeOutNtfRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public static pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule, global::Sh.Settings.MaxDeliveryTimeOutNtfRule> Ext;     public const int ExtFieldNumber = 13;
    public int MaxTimeout {
      get { return maxTimeout_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Written unconditionally, so even the default instance serializes to two bytes: tag 8 plus
      // a varint 0.
      output.WriteInt32(1, maxTimeout_);
    }

    private readonly int maxTimeout_;
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    /// <summary>
    /// Size is the one-byte tag plus the varint: 0 through 127 give 2 bytes, 300 gives 3, and a
    /// negative timeout is sign-extended to a 10-byte varint, giving 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, maxTimeout_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      MaxDeliveryTimeOutNtfRule other = obj as MaxDeliveryTimeOutNtfRule;
      if (other == null) return false;
      if (maxTimeout_ != other.maxTimeout_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("maxTimeout", true, maxTimeout_, writer);
    }
    #region MessageLite methods
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
