/*
 * Holds an immutable rule for when push notifications must not be delivered: a repeated list of
 * IntRange messages (field 1), an optional int32 maxTimeout (field 2) and an optional Strategy
 * enum (field 3). The value constructor and the stream decoder both fill the same readonly fields
 * and replace a null list with a cached empty read-only collection. WriteTo and CalcSerializedSize
 * walk the fields in number order and skip absent optional fields and an empty list. Ext links the
 * message to PushNotificationRule as extension number 11.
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
  public sealed class ProhibitedDeliveryIntervalNtfRule : pb::GeneratedMessageLite<ProhibitedDeliveryIntervalNtfRule> {
    private static readonly ProhibitedDeliveryIntervalNtfRule defaultInstance;
    public ProhibitedDeliveryIntervalNtfRule(scg::IList<global::Sh.Settings.IntRange> _prohibitedRanges, int? _maxTimeout, global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.Types.Strategy? _strategy) {
      // The caller's list is wrapped in a ReadOnlyCollection, not copied, so later changes to that
      // list show through this message; null maps to the shared empty collection.
      prohibitedRanges_ = _prohibitedRanges == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.IntRange>(_prohibitedRanges);
      if (_maxTimeout.HasValue) {
      maxTimeout_ = _maxTimeout.Value;
        hasMaxTimeout = true;
      }
      if (_strategy.HasValue) {
      strategy_ = _strategy.Value;
        hasStrategy = true;
      }
    }
    
    public ProhibitedDeliveryIntervalNtfRule(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;

      // Each tag is the field number times 8 plus the wire type: 10 is field 1 length-delimited,
      // 16 is field 2 varint and 24 is field 3 varint.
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
            // Each tag-10 occurrence stores whatever list ReadMessageArray returns for that tag.
            prohibitedRanges_ = input.ReadMessageArray<global::Sh.Settings.IntRange>(tag, global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            // HasMaxTimeout records whether the read succeeded, so a value of 0 that was present
            // on the wire still counts as present.
            hasMaxTimeout = input.ReadInt32(out maxTimeout_);
            break;
          }
          case 24: {
            if (input.ReadEnum(ref strategy_)) {
          hasStrategy = true;
        }
            break;
          }
        }
      }
      
      // When no field 1 arrived the list is still null at this point, so it is replaced with the
      // shared empty collection before the count-based members read it.
      if (prohibitedRanges_ == null) {
        prohibitedRanges_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IntRange>();
      }
      input.CheckLastTagZero();
    }

    static ProhibitedDeliveryIntervalNtfRule() {
      // The default instance is built with Has flags false, timeout 0 and APPEND, like a message
      // parsed from empty bytes.
      defaultInstance = new ProhibitedDeliveryIntervalNtfRule(null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ProhibitedDeliveryIntervalNtfRule(input, extensionRegistry);
    }

    public static ProhibitedDeliveryIntervalNtfRule DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProhibitedDeliveryIntervalNtfRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These numbers differ from IfExistsSameTypeNtfRule.Types.Strategy, where REJECT is 3; the
      /// two enums are separate types and their values are not interchangeable.
      /// </summary>
      public enum Strategy {
        APPEND = 1,
        REJECT = 2,
      }
      
    }
    #endregion
    
    public static pb::GeneratedExtensionLite<global::Sh.Settings.PushNotificationRule, global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule> Ext;     public const int ExtFieldNumber = 11;
    public bool ProhibitedRangesNullOrEmpty {
      get { return prohibitedRanges_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.IntRange> ProhibitedRangesList {
      get { return prohibitedRanges_; }
    }
    public bool HasMaxTimeout {
      get { return hasMaxTimeout; }
    }
    public int MaxTimeout {
      get { return maxTimeout_; }
    }
    public bool HasStrategy {
      get { return hasStrategy; }
    }
    public global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.Types.Strategy Strategy {
      get { return strategy_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, which matches CalcSerializedSize adding nothing for zero
      // elements.
      if (prohibitedRanges_ != null && prohibitedRanges_.Count > 0) {
        output.WriteMessageArray(1, prohibitedRanges_);
      }
      if (hasMaxTimeout) {
        output.WriteInt32(2, maxTimeout_);
      }
      if (hasStrategy) {
        output.WriteEnum(3, (int) strategy_, strategy_);
      }
    }

    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.IntRange> prohibitedRanges_;
    private readonly bool hasMaxTimeout;
    private readonly int maxTimeout_;
    private readonly bool hasStrategy;
    private readonly global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.Types.Strategy strategy_ = global::Sh.Settings.ProhibitedDeliveryIntervalNtfRule.Types.Strategy.APPEND;
    
    public override int SerializedSize {
      get {return CalcSerializedSize();}
    }
    /// <summary>
    /// Sums each range's framed size and then the optional fields. For example, maxTimeout 300 adds
    /// 1 tag byte plus 2 varint bytes = 3, and strategy REJECT (2) adds 2, so with no ranges the
    /// total is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (prohibitedRanges_ != null) {
        foreach (global::Sh.Settings.IntRange element in prohibitedRanges_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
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
      return hash;
    }
    
    public override bool Equals(object obj) {
      ProhibitedDeliveryIntervalNtfRule other = obj as ProhibitedDeliveryIntervalNtfRule;
      if (other == null) return false;
      // Identical references, such as two instances sharing the cached empty collection, skip the
      // element walk; otherwise the lists must have equal length and pairwise equal elements in
      // the same order.
      if (prohibitedRanges_ != other.prohibitedRanges_) {
        if (prohibitedRanges_.Count != other.prohibitedRanges_.Count) return false;
        for (int ix = 0; ix < prohibitedRanges_.Count; ix++) {
          if (!prohibitedRanges_[ix].Equals(other.prohibitedRanges_[ix])) return false;
        }
      }
      // Optional fields compare by presence first and by value only when present.
      if (hasMaxTimeout != other.hasMaxTimeout || (hasMaxTimeout && !maxTimeout_.Equals(other.maxTimeout_))) return false;
      if (hasStrategy != other.hasStrategy || (hasStrategy && !strategy_.Equals(other.strategy_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("prohibitedRanges", prohibitedRanges_, writer);
      PrintField("maxTimeout", hasMaxTimeout, maxTimeout_, writer);
      PrintField("strategy", hasStrategy, strategy_, writer);
    }
    #region MessageLite methods
    #endregion
    
    
  }
  
  #endregion
  
}

#endregion Designer generated code
