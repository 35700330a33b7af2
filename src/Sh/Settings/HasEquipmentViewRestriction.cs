/*
 * Immutable lite protobuf message carrying a view id plus an optional count and an optional
 * comparison type, typed as an extension of Restriction with field number 136. Each optional field
 * pairs a value with a has-flag, and both constructors raise the flag only when a value is
 * supplied or read. WriteTo, CalcSerializedSize, Equals and PrintTo check the flag before they use
 * the value. The view id has no flag and is always written, sized, compared and printed.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using System;
using System.Text;
using pb = Google.ProtocolBuffers;
using pbc = Google.ProtocolBuffers;
using pbd = Google.ProtocolBuffers.Descriptors;
using scg = System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HasEquipmentViewRestriction : pb::GeneratedMessageLite<HasEquipmentViewRestriction> {
    private HasEquipmentViewRestriction() {
    }
    /// <summary>
    /// The default reads count 1 and MORE_OR_EQUAL with both presence flags false, like a parsed
    /// empty message.
    /// </summary>
    private static readonly HasEquipmentViewRestriction defaultInstance = new HasEquipmentViewRestriction(0, null, null);
    /// <summary>
    /// Reads Restriction.Descriptor only to force that type's static initialization; the result is
    /// unused.
    /// </summary>
    static HasEquipmentViewRestriction() { object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null); }
    
    /// <summary>
    /// Null arguments leave the field initializers in force, so (5, null, null) keeps count 1 and
    /// MORE_OR_EQUAL with both flags false.
    /// </summary>
    public HasEquipmentViewRestriction(int _viewId, int? _count, CompareType? _compareType) {
      viewId_ = _viewId;
      if (_count != null) {
        count_ = _count.Value;
        hasCount = true;
      }
      if (_compareType != null) {
        compareType_ = _compareType.Value;
        hasCompareType = true;
      }
    }
    public HasEquipmentViewRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out viewId_);
            break;
          }
          case 16: {
            // The presence flag takes whatever ReadInt32 reports, and a later field-2 tag
            // overwrites both the value and the flag.
            hasCount = input.ReadInt32(out count_);
            break;
          }
          case 24: {
            // The compare-type flag is raised only when ReadEnum reports success; a failed read
            // leaves the flag as it was.
            if (input.ReadEnum(ref compareType_)) {
              hasCompareType = true;
            }
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input,
        pb::ExtensionRegistry extensionRegistry) {
      return new HasEquipmentViewRestriction(input, extensionRegistry);
    }
    
    public override HasEquipmentViewRestriction DefaultInstanceForType { get { return DefaultInstance; } }
    
    public const int ExtFieldNumber = 136;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Restriction, HasEquipmentViewRestriction> Ext;
    
    public static HasEquipmentViewRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    
    
    private readonly int viewId_;
    
    public int ViewId {
      get { return viewId_; }
    }
    
    private readonly bool hasCount;
    /// <summary>
    /// Count returns 1 when the field was never supplied, so check HasCount to tell that case apart
    /// from an explicit 1.
    /// </summary>
    private readonly int count_ = 1;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    private readonly bool hasCompareType;
    private readonly global::Sh.Settings.CompareType compareType_ = global::Sh.Settings.CompareType.MORE_OR_EQUAL;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The view id is written even when 0, while fields 2 and 3 appear only when their flags are
      // set.
      output.WriteInt32(1, viewId_);
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
      if (hasCompareType) {
        output.WriteEnum(3, (int) compareType_, compareType_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, viewId_);
      }
      // These are the same flag tests WriteTo uses, so viewId 1 with count 1 and no compare type
      // gives 2 + 2, for 4 bytes.
      if (hasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) CompareType);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // A constant hash for all instances, consistent with Equals because equal instances share
      // it.
      return 0;
    }

    public override bool Equals(object obj) {
      HasEquipmentViewRestriction other = obj as HasEquipmentViewRestriction;
      if (other == null) return false;
      if (viewId_ != other.viewId_) return false;
      // The flags must match first, and values are compared only when both instances have the
      // field, so two instances lacking count are equal whatever count_ holds.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) return false;
      if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
      return true;
    }
    
    public override void PrintTo(StringBuilder writer) {
      PrintField("viewId", true, viewId_, writer);
      // Each optional field passes its presence flag to PrintField, while viewId always passes
      // true.
      PrintField("count", hasCount, count_, writer);
      PrintField("compareType", hasCompareType, compareType_, writer);
    }
    
  }
  
  #endregion
  
}
