/*
 * Settings message holding two optional ValueModifier messages, a minimum and a maximum, in fields
 * 1 and 2. The parsing constructor fills them from tags 10 and 18. Writing and sizing skip a null
 * modifier. Equality compares each modifier, treating two nulls as equal. The static constructor
 * touches Abilities.Descriptor, and no extension is registered. The default instance has both
 * modifiers null.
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
  public sealed class TargetHealthDependedDamageBonus : pb::GeneratedMessageLite<TargetHealthDependedDamageBonus> {
    /// <summary>
    /// Both modifiers are null, so the default serializes to zero bytes.
    /// </summary>
    private static readonly TargetHealthDependedDamageBonus defaultInstance = new TargetHealthDependedDamageBonus((global::Sh.Settings.ValueModifier) null, (global::Sh.Settings.ValueModifier) null);
    private TargetHealthDependedDamageBonus() {}
    public TargetHealthDependedDamageBonus(ValueModifier _min, ValueModifier _max) {
      min_ = _min;
      max_ = _max;
    }
    /// <summary>
    /// Tag 10 is field 1 and tag 18 is field 2, both length-delimited: (2 &lt;&lt; 3) | 2 = 18. A
    /// modifier absent from the input stays null. If a field repeats, the later value replaces the
    /// earlier one.
    /// </summary>
    public TargetHealthDependedDamageBonus(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            min_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            max_ = input.ReadMessage<global::Sh.Settings.ValueModifier>(global::Sh.Settings.ValueModifier.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.TargetHealthDependedDamageBonus(input, extensionRegistry);
    }
    public static global::Sh.Settings.TargetHealthDependedDamageBonus DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    public override global::Sh.Settings.TargetHealthDependedDamageBonus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    static TargetHealthDependedDamageBonus() {
      // Forces the Abilities type's static initializer to run before this type is used.
      object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null);
    }
    private readonly global::Sh.Settings.ValueModifier min_;
    public global::Sh.Settings.ValueModifier Min {
      get { return min_; }
    }

    private readonly global::Sh.Settings.ValueModifier max_;
    public global::Sh.Settings.ValueModifier Max {
      get { return max_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The computed size is discarded, and each modifier is written only when it is non-null.
      CalcSerializedSize();
      if (!ReferenceEquals(min_, null)) {
        output.WriteMessage(1, min_);
      }
      if (!ReferenceEquals(max_, null)) {
        output.WriteMessage(2, max_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize();  }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      if (!ReferenceEquals(min_, null)) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, min_);
      }
      if (!ReferenceEquals(max_, null)) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, max_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      // The hash is 0 for all instances, which agrees with Equals.
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      TargetHealthDependedDamageBonus other = obj as TargetHealthDependedDamageBonus;
      if (other == null)
        return false;
      // Compares min first and then max. In each pair, a null on only one side makes the instances
      // unequal.
      if (ReferenceEquals(min_, null) != ReferenceEquals(other.min_, null)) return false;
      if (!ReferenceEquals(min_, null) && !min_.Equals(other.min_)) return false;
      if (ReferenceEquals(max_, null) != ReferenceEquals(other.max_, null)) return false;
      if (!ReferenceEquals(max_, null) && !max_.Equals(other.max_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Passes true for presence, so null modifiers are printed as well.
      PrintField("min", true, min_, writer);
      PrintField("max", true, max_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
