/*
 * Holds two int32 intervals, sameTypeShowInterval and anyTypeShowInterval, as an immutable message
 * encoded with the protobuf lite runtime. Both fields are plain values with no has-flags, so they
 * are always written, sized, compared and printed. A field missing from the input stays 0, which
 * means an absent field and an explicit 0 read back the same.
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
  public sealed class PushNotificationSettings : pb::GeneratedMessageLite<PushNotificationSettings> {
    private static readonly PushNotificationSettings defaultInstance;

    static PushNotificationSettings() {
      // Both intervals are 0 in the default instance, matching what parsing an empty stream
      // yields.
      defaultInstance = new PushNotificationSettings(0, 0);
      // Touches the PushNotification descriptor so that class's static setup has run; the result
      // is unused.
      object.ReferenceEquals(global::Sh.Settings.Proto.PushNotification.Descriptor, null);
    }

    private PushNotificationSettings() { }
    public PushNotificationSettings(
      int _sameTypeShowInterval,
      int _anyTypeShowInterval) {
      sameTypeShowInterval_ = _sameTypeShowInterval;
      anyTypeShowInterval_ = _anyTypeShowInterval;
    }

    public PushNotificationSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // Tag 8 is field 1 and tag 16 is field 2, both varints; other nonzero tags go to
      // ParseUnknownField, and a repeated tag overwrites the earlier value.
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
            input.ReadInt32(out sameTypeShowInterval_);
            break;
          }
          case 16: {
            input.ReadInt32(out anyTypeShowInterval_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    #region Lite runtime methods
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PushNotificationSettings(input, extensionRegistry);
    }

    public static PushNotificationSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushNotificationSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    #endregion
    #region Properties
    private readonly int sameTypeShowInterval_;
    public int SameTypeShowInterval {
      get { return sameTypeShowInterval_; }
    }

    private readonly int anyTypeShowInterval_;
    public int AnyTypeShowInterval {
      get { return anyTypeShowInterval_; }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Both fields are written even when they are 0, so each field always produces a tag and a
    /// value.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, sameTypeShowInterval_);
      output.WriteInt32(2, anyTypeShowInterval_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Example: intervals 60 and 10 each fit in one varint byte, giving 2+2 = 4 bytes; a value from
    /// 128 to 16383 takes 3 bytes for its field, and a negative value takes 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, sameTypeShowInterval_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, anyTypeShowInterval_);
      return size;
    }

    /// <summary>
    /// Every instance hashes to 0, so equal instances always share a hash as Equals requires.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      unchecked {
      }
      return hash;
    }

    public override bool Equals(object obj) {
      PushNotificationSettings other = obj as PushNotificationSettings;
      if (other == null) return false;

      if ((sameTypeShowInterval_ == other.sameTypeShowInterval_) == false) return false;
      if ((anyTypeShowInterval_ == other.anyTypeShowInterval_) == false) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("sameTypeShowInterval", true, sameTypeShowInterval_, writer);
      PrintField("anyTypeShowInterval", true, anyTypeShowInterval_, writer);
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
