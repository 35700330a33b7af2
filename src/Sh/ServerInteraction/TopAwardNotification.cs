/*
 * Immutable protocol-buffers lite message with an int place (field 1) and an optional int
 * apply-rewards time (field 2), tied to Notification through extension number 16. Instances come
 * from the value constructor or from the stream constructor, which reads tags until input ends.
 * WriteTo and CalcSerializedSize handle the same fields in the same order, so the reported size
 * matches the bytes written. The static constructor builds the shared default instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TopAwardNotification : pb::GeneratedMessageLite<TopAwardNotification> {
    private static readonly TopAwardNotification defaultInstance;

    #region Extensions
    public const int ExtFieldNumber = 16;

    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.TopAwardNotification> Ext;
    #endregion

    private TopAwardNotification() { }

    #region Constructors
    /// <summary>
    /// A null time leaves the presence flag false and the stored value at 0, so absent and unset
    /// look the same.
    /// </summary>
    public TopAwardNotification(int _place, int? _applyRewardsTime) {
      place_ = _place;
      if (_applyRewardsTime != null) {
        applyRewardsTime_ = _applyRewardsTime.Value;
        hasApplyRewardsTime = true;
      }
    }
    #endregion

    #region ParseFrom wrapper
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: 8 is field 1 and 16
    /// is field 2, both varints. Unknown tags are skipped through ParseUnknownField. An end-group
    /// tag stops the read early, which lets the message be embedded as a group.
    /// </summary>
    public TopAwardNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
      case 0: {
        throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      default: {
        if(pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        ParseUnknownField(input, extensionRegistry, tag);
        break;
      }
      case 8: {
        input.ReadInt32(out place_);
        break;
      }
      case 16: {
        // Presence is taken from whether ReadInt32 succeeded, not from the value read.
        hasApplyRewardsTime = input.ReadInt32(out applyRewardsTime_);
        break;
      }}
      }

      input.CheckLastTagZero();
    }
    #endregion

    static TopAwardNotification() {
      // Passing null means the default instance reports HasApplyRewardsTime as false,
      // with the value 0.
      defaultInstance = new TopAwardNotification(0, null);
      // Reading the static Descriptor property runs the Notifications type's static initialization
      // first. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }

    #region Parsed Message Properties
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TopAwardNotification(input, extensionRegistry); }

    public static TopAwardNotification DefaultInstance {
      get { return defaultInstance; }
    }

    public override TopAwardNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly int place_;
    public int Place {
      get { return place_; }
    }

    public bool HasApplyRewardsTime {
      get { return hasApplyRewardsTime; }
    }
    private readonly bool hasApplyRewardsTime;
    private readonly int applyRewardsTime_;
    public int ApplyRewardsTime {
      get { return applyRewardsTime_; }
    }

    #endregion
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Place is written even when it is 0, unlike field 2, which needs its presence flag.
      output.WriteInt32(1, place_);
      if (hasApplyRewardsTime) {
        output.WriteInt32(2, applyRewardsTime_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // The computed size includes the one-byte tag. For example, place 5 takes 1 + 1 = 2 bytes,
      // while any negative value takes 1 + 10.
      size += pb::CodedOutputStream.ComputeInt32Size(1, place_);
      if (hasApplyRewardsTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, applyRewardsTime_);
      }
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      TopAwardNotification other = obj as TopAwardNotification;
      if (other == null) {
        return false;
      }
      if (place_ != other.place_) { return false; }
      // When both sides lack the time, the stored values are not compared.
      if (hasApplyRewardsTime != other.hasApplyRewardsTime || (hasApplyRewardsTime && !applyRewardsTime_.Equals(other.applyRewardsTime_))) { return false; }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("place", true, place_, writer);
      PrintField("applyRewardsTime", hasApplyRewardsTime, applyRewardsTime_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
