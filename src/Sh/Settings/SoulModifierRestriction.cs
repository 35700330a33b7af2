/*
 * Holds a float modifier and an optional CompareType as an immutable protocol-buffer message
 * attached to Restriction as extension field 129. hasCompareType records whether a compare type
 * was supplied, by constructor argument or by field 2 in parsed input. WriteTo,
 * CalcSerializedSize, Equals and PrintTo all consult that flag. The CompareType property still
 * returns the LESS_OR_EQUAL initializer value when the value constructor received null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SoulModifierRestriction : pbc::GeneratedMessageLite<SoulModifierRestriction> {
    private static readonly SoulModifierRestriction defaultInstance = new SoulModifierRestriction();
    public const int ExtFieldNumber = 129;
    public static pbc::GeneratedExtensionLite<Restriction, SoulModifierRestriction> Ext;

    private SoulModifierRestriction() { }
      private readonly float modifier_;
      private readonly bool hasCompareType;
      /// <summary>
      /// Default reported by CompareType when the constructor receives null; HasCompareType stays
      /// false in that case.
      /// </summary>
      private readonly CompareType compareType_ = global::Sh.Settings.CompareType.LESS_OR_EQUAL;
      public SoulModifierRestriction(float _modifier, global::System.Nullable<global::Sh.Settings.CompareType> _compareType = null) {
        modifier_ = _modifier;
        if (_compareType != null) {
          compareType_ = _compareType.Value;
          hasCompareType = true;
        }
      }

    public SoulModifierRestriction(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 13 is field 1 with wire type 5 (1 << 3 | 5), a fixed 32-bit float; tag 16 is field 2
      // as a varint enum.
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
          case 13: {
            input.ReadFloat(out this.modifier_);
            break;
          }
          case 16: {
            // The presence flag is set only when ReadEnum returns true, so a value it rejects
            // leaves hasCompareType false and the field unwritten on output.
            if (input.ReadEnum(ref this.compareType_)) {
              hasCompareType = true;
            }
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }
    #region Static variables
    static SoulModifierRestriction () {
      // Reading the descriptor forces static initialization of Sh.Settings.Proto.Restriction
      // before this class is first used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Restriction.Descriptor, null);
    }
    #endregion
    
    public override pbc::IMessageLite Create(pbc::ICodedInputStream input, pbc::ExtensionRegistry extensionRegistry) {
      return new SoulModifierRestriction(input, extensionRegistry);
    }
    
    public static SoulModifierRestriction DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SoulModifierRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Properties
    public float Modifier {
      get { return modifier_; }
    }
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Sh.Settings.CompareType CompareType {
      get { return compareType_; }
    }
    #endregion
    #region Methods
    public override void WriteTo(pbc::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, this.modifier_);
      if (hasCompareType) {
        output.WriteEnum(2, (int) compareType_,compareType_);
      }
    }
    
    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Helper method to avoid code duplication in
    /// GetSerializedSize() and WriteTo(CodedOutputStream).
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        // A float costs 5 bytes on every call, one tag byte plus four fixed bytes, so the total is
        // 5 without a compare type and 5 plus the enum's tag and varint with one.
        size += pbc::CodedOutputStream.ComputeFloatSize(1, modifier_);
      }
      {
        if (hasCompareType) {
          size += pbc::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      var other = obj as SoulModifierRestriction;
      if (other == null)
      {
        return false;
      }
      // Floats are compared with !=, so 0.0 and -0.0 are equal while a NaN modifier never equals
      // anything, itself included.
      if (this.modifier_ != other.modifier_) return false;
      // Compare types matter only when both sides have one; two instances that both lack it are
      // equal whatever compareType_ holds.
      if (hasCompareType != other.hasCompareType || (hasCompareType && !compareType_.Equals(other.compareType_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("modifier", true, this.modifier_, writer);
      // The compare type is printed only when present, matching WriteTo.
      PrintField("compareType", hasCompareType, compareType_, writer);
    }
  #endregion
  }
  #endregion
}
#endregion
