/*
 * Pairs a ParameterEntry with an integer weight as an immutable protobuf-lite message, and
 * EquipmentParameters keeps lists of these. It is filled either by the two-argument constructor or
 * by reading tags from a coded stream. WriteTo and CalcSerializedSize follow the same rules. The
 * parameter is written as field 1 only when not null, and the weight is written as field 2 every
 * time, even when it is zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ExtraParameter : pb::GeneratedMessageLite<ExtraParameter> {
    private static readonly ExtraParameter defaultInstance;

    private readonly global::Sh.Settings.ParameterEntry parameter_;
    private readonly int weight_;

    private ExtraParameter() {
    }

    public ExtraParameter(
      global::Sh.Settings.ParameterEntry _parameter,
      int _weight)
    {
      parameter_ = _parameter;
      weight_ = _weight;
    }

    public ExtraParameter(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // Tag 10 is field 1 with the length-delimited wire type, and tag 16 is field 2 as a
        // varint. Tag 0 cannot name a field and aborts the parse.
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          case 10: {
            // Passing extensionRegistry on lets the nested ParameterEntry recognise the extensions
            // registered for it.
            parameter_ = input.ReadMessage<global::Sh.Settings.ParameterEntry>(global::Sh.Settings.ParameterEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out weight_);
            break;
          }
          default: {
            // An end-group tag returns at once, and other tags go to the base class's
            // ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static ExtraParameter() {
      // With no parameter and weight 0, the default instance serializes to exactly 2 bytes: the
      // field-2 tag and a zero varint.
      defaultInstance = new ExtraParameter(null, 0);
      // The descriptor is read only so that its class is initialised; the comparison result is
      // thrown away.
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ExtraParameter(input, extensionRegistry);
    }

    public static ExtraParameter DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExtraParameter DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.ParameterEntry Parameter {
      get { return parameter_; }
    }

    public int Weight {
      get { return weight_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (parameter_ != null) {
        output.WriteMessage(1, parameter_);
      }
      output.WriteInt32(2, weight_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (parameter_ != null) {
        // The nested entry's size is prefixed by its tag and length varint. For example, an entry
        // of 4 bytes adds 1 + 1 + 4 = 6.
        size += pb::CodedOutputStream.ComputeMessageSize(1, parameter_);
      }
      // A weight of 5 adds 1 tag byte plus 1 value byte, which is 2. A negative weight is
      // sign-extended to a 10-byte varint and adds 11.
      size += pb::CodedOutputStream.ComputeInt32Size(2, weight_);
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ExtraParameter other = obj as ExtraParameter;
      if (other == null) return false;
      // Null parameters on both sides count as equal, and a null on one side does not. Weights
      // must match exactly.
      if ((parameter_ == null && other.parameter_ != null) || (parameter_ != null && !parameter_.Equals(other.parameter_))) return false;
      if (weight_ != other.weight_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("parameter", true, parameter_, writer);
      PrintField("weight", true, weight_, writer);
    }
  }
}

#endregion


#pragma warning restore 1591, 0612, 3021
