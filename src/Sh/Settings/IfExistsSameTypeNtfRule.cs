/*
 * Holds one immutable push-notification rule with a single optional enum, strategy, stored as
 * protobuf field 1. An instance comes either from the value constructor or from the stream
 * constructor, which decodes wire tags until the input ends. WriteTo and CalcSerializedSize then
 * emit and measure the field only when HasStrategy marks it present. The static constructor builds
 * the shared default and forces PushNotification's static initialization, and Ext links this
 * message to PushNotificationRule as extension number 12.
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
  public sealed class IfExistsSameTypeNtfRule : pb::GeneratedMessageLite<IfExistsSameTypeNtfRule> {
    private static readonly IfExistsSameTypeNtfRule defaultInstance;
    /// <summary>
    /// A null argument leaves HasStrategy false and Strategy at its field default of REPLACE.
    /// </summary>
    public IfExistsSameTypeNtfRule(global::Sh.Settings.IfExistsSameTypeNtfRule.Types.Strategy? _strategy) {
      if (_strategy.HasValue) {
      strategy_ = _strategy.Value;
        hasStrategy = true;
      }
    }
    
    public IfExistsSameTypeNtfRule(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;

      // Tag 8 is field 1 with varint wire type (1 << 3 | 0). Tag 0 is invalid and throws, an
      // end-group tag stops decoding early, and any other tag goes to ParseUnknownField so the
      // loop moves past it.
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
            // HasStrategy becomes true only when ReadEnum reports success; otherwise it stays
            // false.
            if (input.ReadEnum(ref strategy_)) {
          hasStrategy = true;
        }
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static IfExistsSameTypeNtfRule() {
      // The default instance leaves hasStrategy false, like a parse of empty bytes.
      defaultInstance = new IfExistsSameTypeNtfRule(null);
      // The comparison result is discarded; evaluating the Descriptor property is what makes the
      // runtime run PushNotification's static initializer before this type finishes initializing.
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IfExistsSameTypeNtfRule(input, extensionRegistry);
    }

    public static IfExistsSameTypeNtfRule DefaultInstance {
      get { return defaultInstance; }
    }

    public override IfExistsSameTypeNtfRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Strategy {
        APPEND = 1,
        REPLACE = 2,
        REJECT = 3,
      }
      
    }
    #endregion
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule, global::Sh.Settings.IfExistsSameTypeNtfRule> Ext;     public const int ExtFieldNumber = 12;
    public bool HasStrategy {
      get { return hasStrategy; }
    }
    public global::Sh.Settings.IfExistsSameTypeNtfRule.Types.Strategy Strategy {
      get { return strategy_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasStrategy) {
        output.WriteEnum(1, (int) strategy_, strategy_);
      }
    }

    private readonly bool hasStrategy;
    /// <summary>
    /// REPLACE is what Strategy returns whenever HasStrategy is false, so callers should check
    /// HasStrategy before relying on the value.
    /// </summary>
    private readonly global::Sh.Settings.IfExistsSameTypeNtfRule.Types.Strategy strategy_ = global::Sh.Settings.IfExistsSameTypeNtfRule.Types.Strategy.REPLACE;

    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    /// <summary>
    /// Counts field 1 only when present: the tag 8 takes one byte and every enum value here is
    /// below 128, so REJECT (3) gives 1 + 1 = 2 bytes and an absent strategy gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasStrategy) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Strategy);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    public override bool Equals(object obj) {
      IfExistsSameTypeNtfRule other = obj as IfExistsSameTypeNtfRule;
      if (other == null) return false;
      // Presence must match, and values are compared only when both sides are present.
      if (hasStrategy != other.hasStrategy || (hasStrategy && !strategy_.Equals(other.strategy_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("strategy", hasStrategy, strategy_, writer);
    }
    #region MessageLite methods
    #endregion
    
    
  }
  
  #endregion
  
}

#endregion Designer generated code
