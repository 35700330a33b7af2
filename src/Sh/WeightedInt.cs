/*
 * Represents an immutable pair of integers, value and weight, as a lite protocol-buffer message.
 * Instances come either from the two-integer constructor or from parsing a coded input stream,
 * which fills the fields by tag. WriteTo emits both fields as field numbers 1 and 2, and
 * CalcSerializedSize sizes exactly those two writes. Equals compares both integers.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh {
  namespace Settings {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WeightedInt : pb::GeneratedMessageLite<WeightedInt> {
    private static readonly WeightedInt defaultInstance = new WeightedInt(0, 0);
    private readonly int value_;
    public int Value {
      get { return value_; }
    }

    private readonly int weight_;
    public int Weight {
      get { return weight_; }
    }

    private WeightedInt() {
    }
    public WeightedInt(int _value, int _weight) {
      value_ = _value;
      weight_ = _weight;
    }

    public WeightedInt(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // A tag is (field << 3) | wireType: value is field 1 as a varint, giving 8, and weight is
      // field 2 as a varint, giving 16.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 is never a valid field key, so parsing stops with an error.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; other
            // unrecognised tags go to ParseUnknownField, which reads past them.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out value_);
            break;
          }
          case 16: {
            input.ReadInt32(out weight_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    static WeightedInt() {
      object.ReferenceEquals(Common.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WeightedInt(input, extensionRegistry);
    }

    public static WeightedInt DefaultInstance {
      get { return defaultInstance; }
    }

    public override WeightedInt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Lite runtime methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Both fields are written even when they are zero.
      output.WriteInt32(1, Value);
      output.WriteInt32(2, Weight);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    #region CalcSerializedSize
    private int CalcSerializedSize() {  
      int size = 0;
      // Each term is a one-byte tag plus a varint: Value 5 and Weight 1 give 2 + 2 = 4 bytes, and
      // a negative int takes ten varint bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, Value);
      size += pb::CodedOutputStream.ComputeInt32Size(2, Weight);
      return size;
    }
    #endregion

    /// <summary>
    /// Every instance gets the same hash, which stays consistent with Equals; hashed collections
    /// then tell instances apart only through Equals.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      WeightedInt other = obj as WeightedInt;
      if (other == null) return false;
      if (Value != other.Value) return false;
      if (Weight != other.Weight) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("value", true, Value, writer);
      PrintField("weight", true, Weight, writer);
    }
    #endregion
  }  

  }
}
