/*
 * Describes a set of equipment parameters as an immutable protobuf-lite message: a total count,
 * three ordered lists of parameter records and an optional enhanced flag. The public constructor
 * replaces a null list with a shared empty collection from ReadOnlyCollectionsCache. The stream
 * constructor does the same for lists still unset once it reaches the end of input. WriteTo emits
 * fields 1 to 5 in order, and CalcSerializedSize sums the same fields, so SerializedSize matches
 * what is written. Equals compares the lists position by position and treats an absent enhanced
 * flag as different from a present false.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class EquipmentParameters : pb::GeneratedMessageLite<EquipmentParameters> {
    private static readonly EquipmentParameters defaultInstance;

    /// <summary>
    /// Written as field 1 on every serialization, including when it is 0.
    /// </summary>
    private readonly int totalCount_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ParameterEntry> base_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ExtraParameter> common_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.ExtraParameter> extra_;

    /// <summary>
    /// Records whether Enhanced was set, since enhanced_ alone cannot tell an absent flag apart
    /// from a false one.
    /// </summary>
    private readonly bool hasEnhanced;
    private readonly bool enhanced_ = false;

    private EquipmentParameters() {
      base_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ParameterEntry>();
      common_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ExtraParameter>();
      extra_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ExtraParameter>();
    }

    /// <summary>
    /// ReadOnlyCollection keeps a reference to the caller's list rather than copying it. Any later
    /// change the caller makes to that list therefore shows through this message.
    /// </summary>
    public EquipmentParameters(
      int _totalCount,
      scg::IList<global::Sh.Settings.ParameterEntry> _base,
      scg::IList<global::Sh.Settings.ExtraParameter> _common,
      scg::IList<global::Sh.Settings.ExtraParameter> _extra,
      bool? _enhanced)
    {
      totalCount_ = _totalCount;
      base_ = _base == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ParameterEntry>() : new sco::ReadOnlyCollection<global::Sh.Settings.ParameterEntry>(_base);
      common_ = _common == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ExtraParameter>() : new sco::ReadOnlyCollection<global::Sh.Settings.ExtraParameter>(_common);
      extra_ = _extra == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ExtraParameter>() : new sco::ReadOnlyCollection<global::Sh.Settings.ExtraParameter>(_extra);
      // A null argument leaves hasEnhanced false and enhanced_ false, so field 5 is not written
      // and Equals treats the flag as absent.
      if (_enhanced != null) {
        enhanced_ = _enhanced.Value;
        hasEnhanced = true;
      }
    }

    public EquipmentParameters(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tags follow (field << 3) | wire type. Tags 8 and 40 are varint fields 1 and 5, while 18,
        // 26 and 34 are length-delimited fields 2, 3 and 4.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 8: {
            input.ReadInt32(out totalCount_);
            break;
          }
          case 18: {
            base_ = input.ReadMessageArray<global::Sh.Settings.ParameterEntry>(tag, global::Sh.Settings.ParameterEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            common_ = input.ReadMessageArray<global::Sh.Settings.ExtraParameter>(tag, global::Sh.Settings.ExtraParameter.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            extra_ = input.ReadMessageArray<global::Sh.Settings.ExtraParameter>(tag, global::Sh.Settings.ExtraParameter.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // ReadBool reports whether a value was read, and that result becomes the presence
            // flag. An explicit false in the stream therefore still counts as present.
            hasEnhanced = input.ReadBool(out enhanced_);
            break;
          }
          default: {
            // An end-group tag returns at once, before the empty-list fallbacks below run.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      // A repeated field that never appeared leaves its list null after the loop. Each such list
      // is replaced with the shared empty collection, so the Count checks in the properties and
      // Equals find a collection.
      if (base_ == null) {
        base_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ParameterEntry>();
      }
      if (common_ == null) {
        common_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ExtraParameter>();
      }
      if (extra_ == null) {
        extra_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ExtraParameter>();
      }
      input.CheckLastTagZero();
    }

    static EquipmentParameters() {
      // Passing null leaves Enhanced absent. The default instance therefore omits field 5 and
      // equals a record parsed from input without field 5.
      defaultInstance = new EquipmentParameters(0, null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentParameters(input, extensionRegistry);
    }

    public static EquipmentParameters DefaultInstance {
      get { return defaultInstance; }
    }

    public override EquipmentParameters DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int TotalCount {
      get { return totalCount_; }
    }

    /// <summary>
    /// Despite the name, this only reads Count and relies on the constructors having set base_ to a
    /// collection.
    /// </summary>
    public bool BaseNullOrEmpty {
      get { return base_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ParameterEntry> BaseList {
      get { return base_; }
    }

    public bool CommonNullOrEmpty {
      get { return common_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ExtraParameter> CommonList {
      get { return common_; }
    }

    public bool ExtraNullOrEmpty {
      get { return extra_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ExtraParameter> ExtraList {
      get { return extra_; }
    }

    public bool HasEnhanced {
      get { return hasEnhanced; }
    }
    public bool Enhanced {
      get { return enhanced_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Unlike the optional fields, totalCount is written even when it is 0.
      output.WriteInt32(1, totalCount_);
      // Empty lists are skipped here, and the size loops add nothing for them, so WriteTo and
      // CalcSerializedSize stay in step.
      if (base_ != null && base_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ParameterEntry>(2, base_);
      }
      if (common_ != null && common_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ExtraParameter>(3, common_);
      }
      if (extra_ != null && extra_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.ExtraParameter>(4, extra_);
      }
      if (hasEnhanced) {
        output.WriteBool(5, enhanced_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // A totalCount of 3 costs 1 tag byte plus 1 varint byte, which is 2. A negative count is
      // sign-extended to a 10-byte varint, which gives 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, totalCount_);
      if (base_ != null) {
        foreach (global::Sh.Settings.ParameterEntry element in base_) {
          // Every element is counted with its own field-2 tag and length prefix, because repeated
          // messages are written one after another.
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (common_ != null) {
        foreach (global::Sh.Settings.ExtraParameter element in common_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      if (extra_ != null) {
        foreach (global::Sh.Settings.ExtraParameter element in extra_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (hasEnhanced) {
        // A present flag adds 2 bytes, one for the tag and one for the value, whether it is true
        // or false.
        size += pb::CodedOutputStream.ComputeBoolSize(5, enhanced_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      EquipmentParameters other = obj as EquipmentParameters;
      if (other == null) return false;
      if (totalCount_ != other.totalCount_) return false;
      // If both sides hold the same collection object, such as the shared empty one, the element
      // loop is skipped. Otherwise the counts must match and elements must be equal at each
      // position, so order matters.
      if (base_ != other.base_) {
        if (base_.Count != other.base_.Count) { return false; }
        for (int ix=0; ix < base_.Count; ix++) {
          if (!base_[ix].Equals(other.base_[ix])) return false;
        }
      }
      if (common_ != other.common_) {
        if (common_.Count != other.common_.Count) { return false; }
        for (int ix=0; ix < common_.Count; ix++) {
          if (!common_[ix].Equals(other.common_[ix])) return false;
        }
      }
      if (extra_ != other.extra_) {
        if (extra_.Count != other.extra_.Count) { return false; }
        for (int ix=0; ix < extra_.Count; ix++) {
          if (!extra_[ix].Equals(other.extra_[ix])) return false;
        }
      }
      // If the flag is present on only one side, the messages differ, even when the present value
      // is false.
      if (hasEnhanced != other.hasEnhanced || (hasEnhanced && !enhanced_.Equals(other.enhanced_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("totalCount", true, totalCount_, writer);
      // The list overload of PrintField takes no presence argument.
      PrintField("base", base_, writer);
      PrintField("common", common_, writer);
      PrintField("extra", extra_, writer);
      PrintField("enhanced", hasEnhanced, enhanced_, writer);
    }
  }
}

#endregion


#pragma warning restore 1591, 0612, 3021
