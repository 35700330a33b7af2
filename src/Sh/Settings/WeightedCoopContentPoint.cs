/*
 * Defines an immutable protobuf-lite message that pairs a point-content id with an integer weight,
 * encoded as varint fields 1 and 2. It parses itself from a coded stream in its constructor,
 * always writes both fields, and compares instances by those two values.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings
{

  /// <summary>
  /// Both values are set once by a constructor, and a parsed message with neither field present
  /// holds 0 and 0, the same as DefaultInstance.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class WeightedCoopContentPoint : pb::GeneratedMessageLite<WeightedCoopContentPoint> {
    private static readonly WeightedCoopContentPoint defaultInstance = new WeightedCoopContentPoint(0, 0);

    private readonly int pointContentId_;
    public int PointContentId {
      get { return pointContentId_; }
    }

    private readonly int weight_;
    public int Weight {
      get { return weight_; }
    }

    private WeightedCoopContentPoint() { }
    public WeightedCoopContentPoint(int _pointContentId, int _weight) {
      pointContentId_ = _pointContentId;
      weight_ = _weight;
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new WeightedCoopContentPoint(input, extensionRegistry);
    }

    /// <summary>
    /// Tag 8 is field 1 and tag 16 is field 2, both varint. Any other non-zero tag goes to
    /// ParseUnknownField, and a field that appears twice keeps its later value.
    /// </summary>
    public WeightedCoopContentPoint(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out pointContentId_);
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

    /// <summary>
    /// Reads Sh.Settings.Proto.CoopMapGeneration.Descriptor so that class's static constructor runs
    /// before this type is used; the comparison result is discarded.
    /// </summary>
    static WeightedCoopContentPoint() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopMapGeneration.Descriptor, null);
    }

    public static WeightedCoopContentPoint DefaultInstance {
      get { return defaultInstance; }
    }

    public override WeightedCoopContentPoint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Create ParsedLite
    /// <summary>
    /// Both fields are always counted. Id 1 and weight 10 take 2 bytes each, 4 in total, while a
    /// negative value takes 11 bytes as a sign-extended varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, pointContentId_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, weight_);
      return size;
    }
    #endregion

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, pointContentId_);
      output.WriteInt32(2, weight_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    #region Create ParsedLite
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Equal only when both the id and the weight match.
    /// </summary>
    public override bool Equals(object obj) {
      WeightedCoopContentPoint other = obj as WeightedCoopContentPoint;
      if (other == null) return false;
      if (pointContentId_ != other.pointContentId_) return false;
      if (weight_ != other.weight_) return false;
      return true;
    }

    #endregion
    #region Create Writer
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointContentId", true, pointContentId_, writer);
      PrintField("weight", true, weight_, writer);
    }
    #endregion
  }

}
