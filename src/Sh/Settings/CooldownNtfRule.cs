/*
 * Holds an immutable cooldown rule and converts it to and from protobuf wire format through the
 * lite runtime. The rule has a cooldownSec that is always present, plus an optional maxTimeout and
 * an optional Strategy. Values arrive either through the public constructor or through the stream
 * constructor, which reads tagged fields until the input ends. The optional fields carry has-flags
 * that decide whether they are written, sized, compared and printed. The type is also declared as
 * extension field 10 of PushNotificationRule, so it can travel inside that message's extension
 * area.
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
  public sealed class CooldownNtfRule : pb::GeneratedMessageLite<CooldownNtfRule> {
    private static readonly CooldownNtfRule defaultInstance;
    /// <summary>
    /// Extension number 10 within PushNotificationRule; a rule carrying this extension embeds a
    /// CooldownNtfRule under field 10.
    /// </summary>
    public const int ExtFieldNumber = 10;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule, global::Sh.Settings.CooldownNtfRule> Ext;
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      public enum Strategy {
        REPLACE = 1,
        REJECT = 2,
        APPEND = 3,
      }

    }
    #endregion

    static CooldownNtfRule() {
      // The default has cooldownSec 0 and no maxTimeout or strategy, so HasMaxTimeout and
      // HasStrategy are false and Strategy reads REPLACE from the field initializer.
      defaultInstance = new CooldownNtfRule(0, null, null);
      // Reading the Descriptor makes sure the PushNotification class's static initialization has
      // run; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }
    
    private CooldownNtfRule() { }
    public CooldownNtfRule(
      int _cooldownSec,
      int? _maxTimeout,
      global::Sh.Settings.CooldownNtfRule.Types.Strategy? _strategy) {
      cooldownSec_ = _cooldownSec;
      // A null argument leaves the has-flag false, so the field is skipped on write; its backing
      // value stays 0 for maxTimeout or REPLACE for strategy.
      if (_maxTimeout != null) {
        maxTimeout_ = _maxTimeout.Value;
        hasMaxTimeout = true;
      }
      if (_strategy != null) {
        strategy_ = _strategy.Value;
        hasStrategy = true;
      }
    }

    public CooldownNtfRule(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs field number and wire type as number*8+type, so 8, 16 and 24 are fields 1,
      // 2 and 3 as varints; the loop ends when ReadTag returns false at end of input.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it is embedded as a group, so parsing
            // stops here instead of at end of input.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out cooldownSec_);
            break;
          }
          case 16: {
            // hasMaxTimeout takes ReadInt32's return value rather than being set to true
            // unconditionally.
            hasMaxTimeout = input.ReadInt32(out maxTimeout_);
            break;
          }
          case 24: {
            // hasStrategy stays false unless ReadEnum returns true.
            if(input.ReadEnum<global::Sh.Settings.CooldownNtfRule.Types.Strategy>(ref strategy_)) {
              hasStrategy = true;
            }
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CooldownNtfRule(input, extensionRegistry);
    }

    public static CooldownNtfRule DefaultInstance {
      get { return defaultInstance; }
    }

    public override CooldownNtfRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Properties
    private readonly int cooldownSec_;
    public int CooldownSec {
      get { return cooldownSec_; }
    }

    private readonly bool hasMaxTimeout;
    public bool HasMaxTimeout {
      get { return hasMaxTimeout; }
    }
    private readonly int maxTimeout_;
    public int MaxTimeout {
      get { return maxTimeout_; }
    }

    private readonly bool hasStrategy;
    public bool HasStrategy {
      get { return hasStrategy; }
    }
    /// <summary>
    /// REPLACE is the value reported when no strategy was given or read.
    /// </summary>
    private readonly global::Sh.Settings.CooldownNtfRule.Types.Strategy strategy_ = global::Sh.Settings.CooldownNtfRule.Types.Strategy.REPLACE;
    public global::Sh.Settings.CooldownNtfRule.Types.Strategy Strategy {
      get { return strategy_; }
    }
    #endregion

    #region Methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, cooldownSec_);
      if (hasMaxTimeout) {
        output.WriteInt32(2, maxTimeout_);
      }
      if (hasStrategy) {
        output.WriteEnum(3, (int) strategy_, strategy_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: cooldownSec 30 costs 2 bytes (a tag byte plus a one-byte varint), maxTimeout 300
    /// costs 3 because 300 needs two varint bytes, and strategy APPEND costs 2, for 7 bytes in
    /// total; a negative int32 takes a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, cooldownSec_);
      if (hasMaxTimeout) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, maxTimeout_);
      }
      if (hasStrategy) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Strategy);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      unchecked {
      }
      return hash;
    }

    public override bool Equals(object obj) {
      CooldownNtfRule other = obj as CooldownNtfRule;
      if (other == null) return false;

      if ((cooldownSec_ == other.cooldownSec_) == false) return false;
      // Optional fields are compared by presence first, and their values matter only when both
      // sides have them set.
      if (hasMaxTimeout != other.hasMaxTimeout || (hasMaxTimeout && !maxTimeout_.Equals(other.maxTimeout_))) return false;
      if (hasStrategy != other.hasStrategy || (hasStrategy && !strategy_.Equals(other.strategy_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("cooldownSec", true, cooldownSec_, writer);
      PrintField("maxTimeout", hasMaxTimeout, maxTimeout_, writer);
      PrintField("strategy", hasStrategy, strategy_, writer);
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
