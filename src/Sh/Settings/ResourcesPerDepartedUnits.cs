// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// Resources a caravan brings for each departed unit, from a count of departed units on.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ResourcesPerDepartedUnits : pb::GeneratedMessageLite<ResourcesPerDepartedUnits> {
    private static readonly ResourcesPerDepartedUnits defaultInstance = new ResourcesPerDepartedUnits(0, 0);

    private readonly int departedCount_;
    private readonly int amount_;

    private ResourcesPerDepartedUnits() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public ResourcesPerDepartedUnits(int _departedCount, int _amount) {
      departedCount_ = _departedCount;
      amount_ = _amount;
    }

    public ResourcesPerDepartedUnits(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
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
            input.ReadInt32(out departedCount_);
            break;
          }
          case 16: {
            input.ReadInt32(out amount_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ResourcesPerDepartedUnits(input, extensionRegistry);
    }

    public static ResourcesPerDepartedUnits DefaultInstance {
      get { return defaultInstance; }
    }

    public override ResourcesPerDepartedUnits DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int DepartedCountFieldNumber = 1;
    public int DepartedCount {
      get { return departedCount_; }
    }

    public const int AmountFieldNumber = 2;
    public int Amount {
      get { return amount_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteInt32(1, departedCount_);
      output.WriteInt32(2, amount_);
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, departedCount_);
        size += pb::CodedOutputStream.ComputeInt32Size(2, amount_);
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      ResourcesPerDepartedUnits other = obj as ResourcesPerDepartedUnits;
      if (other == null) return false;
      if (!object.Equals(departedCount_, other.departedCount_)) return false;
      if (!object.Equals(amount_, other.amount_)) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("departedCount", true, departedCount_, writer);
      PrintField("amount", true, amount_, writer);
    }
  }
}
