/*
 * Holds a read-only protocol-buffer message that extends Trigger under field 106 and carries a
 * list of point ids plus an optional cooldown in seconds. Instances are built either from values
 * or by reading tags from a coded input stream, and every field is set once in a constructor.
 * WriteTo emits field 1 and then field 2, and Equals compares the ids in order and the cooldown
 * only when it is present.
 */
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TriggerAnyAvailablePve : pb::GeneratedMessageLite<TriggerAnyAvailablePve> {
    private static readonly TriggerAnyAvailablePve defaultInstance;

    public const int ExtFieldNumber = 106;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Trigger, global::Sh.Settings.TriggerAnyAvailablePve> Ext;

    public TriggerAnyAvailablePve(global::System.Collections.Generic.IList<int> _pointIds, int? _cooldownSeconds) {
      // A null list becomes the shared empty collection. Otherwise the caller's list is wrapped
      // rather than copied, so later changes to that list show through this message.
      pointIds_ = _pointIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<int>(_pointIds);
      if (_cooldownSeconds.HasValue) {
        cooldownSeconds_ = _cooldownSeconds.Value;
        hasCooldownSeconds = true;
      }
    }

    public TriggerAnyAvailablePve(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // Tag 8 is field 1 as a single varint and tag 10 is field 1 as a length-delimited run,
          // so both encodings of the ids are accepted.
          case 8:
          case 10: {
            pointIds_ = input.ReadInt32Array(tag);
            break;
          }
          // Tag 16 is field 2 as a varint. ReadInt32 reports whether a value was read, and that
          // result becomes the presence flag.
          case 16: {
            hasCooldownSeconds = input.ReadInt32(out cooldownSeconds_);
            break;
          }
        }
      }
      // If field 1 never appeared, the list falls back to the empty collection so that Count and
      // the loops below never see null.
      if (pointIds_ == null) {
        pointIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TriggerAnyAvailablePve(input, extensionRegistry);
    }

    public static TriggerAnyAvailablePve DefaultInstance {
      get { return defaultInstance; }
    }

    public override TriggerAnyAvailablePve DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    static TriggerAnyAvailablePve() {
      defaultInstance = new TriggerAnyAvailablePve((global::System.Collections.Generic.IList<int>)null, (int?)null);
      // Reading the descriptor forces the static setup of Proto.Trigger to run before this type is
      // used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Trigger.Descriptor, null);
    }

    public bool PointIdsNullOrEmpty {
      get { return pointIds_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<int> PointIdsList {
      get { return pointIds_; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<int> pointIds_;
    public bool HasCooldownSeconds {
      get { return hasCooldownSeconds; }
    }
    private readonly bool hasCooldownSeconds;
    public int CooldownSeconds {
      get { return cooldownSeconds_; }
    }
    private readonly int cooldownSeconds_;

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (pointIds_ != null && pointIds_.Count > 0) {
        output.WriteInt32Array(1, pointIds_);
      }
      if (hasCooldownSeconds) {
        output.WriteInt32(2, CooldownSeconds);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// For ids [5, 300] and a cooldown of 60: the ids take 1 and 2 varint bytes, giving 3, plus one
    /// tag byte each, giving 5. The cooldown adds a tag byte and a value byte, for a total of 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in PointIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
      size += 1 * PointIdsList.Count;
      }
      if (hasCooldownSeconds) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CooldownSeconds);
      }
      return size;
    }

  public override int GetHashCode() {
    int hash = 0;
    return hash;
  }

  public override bool Equals(object obj) {
    TriggerAnyAvailablePve other = obj as TriggerAnyAvailablePve;
      if (other == null) return false;
    if (pointIds_.Count != other.pointIds_.Count) { return false; }
    for (int ix = 0; ix < pointIds_.Count; ix++) {
      if (!pointIds_[ix].Equals(other.pointIds_[ix])) return false;
    }
    // Both messages must agree on whether a cooldown is set. The values themselves are compared
    // only when it is set.
    if (hasCooldownSeconds != other.hasCooldownSeconds || (hasCooldownSeconds && !cooldownSeconds_.Equals(other.cooldownSeconds_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointIds", pointIds_, writer);
      PrintField("cooldownSeconds", hasCooldownSeconds, cooldownSeconds_, writer);
    }
  }
}
