/*
 * Immutable request message naming an Android SKU with an optional delay, sent as extension 116 of
 * a BaseRequest. Presence of the delay is tracked separately in hasDelay, so a delay explicitly
 * set to 0 differs from one never given. WriteTo, CalcSerializedSize, Equals and PrintTo all
 * consult that flag, while the SKU is written unconditionally.
 */
using Google.ProtocolBuffers;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;

namespace Sh.ServerInteraction {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TestPurchaseRequest : pb::GeneratedMessageLite<TestPurchaseRequest> {
    private static readonly TestPurchaseRequest defaultInstance = new TestPurchaseRequest(null, 0);

    private TestPurchaseRequest() { }
    /// <summary>
    /// Passing null for _delay leaves hasDelay false and delay_ at 0, while passing 0 sets hasDelay
    /// true with Delay 0.
    /// </summary>
    public TestPurchaseRequest(string _androidSku, int? _delay) : this() {
      androidSku_ = _androidSku;
      if (_delay != null) {
        delay_ = (int) _delay;
        hasDelay = true;
      }
    }
    /// <summary>
    /// Tag 10 is field 1 length-delimited, and tag 16 is field 2 as a varint, with the boolean
    /// returned by ReadInt32 becoming hasDelay. Zero tags throw, end-group tags end the message,
    /// and other tags are skipped.
    /// </summary>
    public TestPurchaseRequest(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            input.ReadString(out androidSku_);
            break;
          }
          case 16: {
            hasDelay = input.ReadInt32(out delay_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static TestPurchaseRequest() {
      object.ReferenceEquals(SystemRequests.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TestPurchaseRequest(input, extensionRegistry);
    }

    public static TestPurchaseRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override TestPurchaseRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int CmdFieldNumber = 116;
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.BaseRequest, global::Sh.ServerInteraction.TestPurchaseRequest> Cmd;
    
    private readonly string androidSku_;
    public const int AndroidSkuFieldNumber = 1;
    public string AndroidSku {
      get { return androidSku_; }
    }

    /// <summary>
    /// Presence flag for delay_. Delay returns 0 when this is false, so callers check HasDelay to
    /// tell an absent delay from a zero one.
    /// </summary>
    private readonly bool hasDelay;
    private readonly int delay_;
    public const int DelayFieldNumber = 2;
    public bool HasDelay {
      get { return hasDelay; }
    }
    public int Delay {
      get { return delay_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteString(1, androidSku_);
      // Without a delay, field 2 is omitted, and CalcSerializedSize applies the same condition so
      // the two agree.
      if (hasDelay) {
        output.WriteInt32(2, delay_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, androidSku_);
      if (hasDelay) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, delay_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      TestPurchaseRequest other = obj as TestPurchaseRequest;
      if (other == null) return false;
      if (androidSku_ != other.androidSku_) return false;
      // Delays are compared only when both sides have one, so two messages without a delay are
      // equal whatever delay_ holds.
      if (hasDelay != other.hasDelay || (hasDelay && !delay_.Equals(other.delay_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
    	PrintField("androidSku", true, androidSku_, writer);
    	// hasDelay is passed as the presence flag, whereas the SKU is always passed as present.
    	PrintField("delay", hasDelay, delay_, writer);
    }
  }
  #endregion
  
}
