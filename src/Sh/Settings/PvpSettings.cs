/*
 * Holds an immutable PvP settings message: a read-only list of per-grade SettingsForThroneGrade
 * entries and a revenge TTL in seconds, encoded as protobuf fields 3 and 6. Instances come from
 * the value constructor, from the stream constructor, or from the shared default instance. The
 * stream constructor reads tag after tag until the input or an enclosing group ends. Each list
 * element is parsed, sized and written through SettingsForThroneGrade's own members, and WriteTo
 * and SerializedSize both go through CalcSerializedSize.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PvpSettings : Google.ProtocolBuffers.GeneratedMessageLite<PvpSettings> {
    /// <summary>
    /// The shared default has an empty list and a TTL of 0, because a null list argument falls back
    /// to the cached empty collection.
    /// </summary>
    static readonly PvpSettings defaultInstance = new PvpSettings(0, null);
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SettingsForThroneGrade> settingsByThroneGrade_;
    private readonly int revengeTtlSeconds_;

    private PvpSettings() { settingsByThroneGrade_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsForThroneGrade>(); }

    public PvpSettings(int _revengeTtlSeconds, global::System.Collections.Generic.IList<global::Sh.Settings.SettingsForThroneGrade> _settingsByThroneGrade) {
      // ReadOnlyCollection wraps the given list instead of copying it, so later edits to the
      // caller's list show through this message.
      settingsByThroneGrade_ = _settingsByThroneGrade == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsForThroneGrade>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SettingsForThroneGrade>(_settingsByThroneGrade);
      revengeTtlSeconds_ = _revengeTtlSeconds;
    }

    public PvpSettings(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      // Each tag packs the field number and wire type as (field << 3) | type. Tag 0 is never
      // valid, and unrecognized tags go to ParseUnknownField.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 26 = (3 << 3) | 2: field 3 as length-delimited embedded messages.
          case 26: {
            settingsByThroneGrade_ = input.ReadMessageArray(tag, global::Sh.Settings.SettingsForThroneGrade.DefaultInstance, extensionRegistry);
            break;
          }
          // 48 = (6 << 3) | 0: field 6 as a varint.
          case 48: {
            input.ReadInt32(out revengeTtlSeconds_);
            break;
          }
        }
      }

      // Input without field 3 leaves the list null, so it is replaced by the cached empty
      // collection to keep the Count-based members working.
      if (settingsByThroneGrade_ == null) {
        settingsByThroneGrade_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.SettingsForThroneGrade>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading the shared descriptor forces its type initializer to run before this type is first
    /// used; the comparison result is discarded.
    /// </summary>
    static PvpSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.PvpSettings.Descriptor, null);
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return new global::Sh.Settings.PvpSettings(input, extensionRegistry);
    }

    public static global::Sh.Settings.PvpSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override global::Sh.Settings.PvpSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public bool SettingsByThroneGradeNullOrEmpty {
      get {
        return settingsByThroneGrade_.Count == 0;
      } 
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.SettingsForThroneGrade> SettingsByThroneGradeList { 
      get {
        return settingsByThroneGrade_;
      } 
    }

    public int RevengeTtlSeconds {
      get { return revengeTtlSeconds_; }
    }

    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 3 is left out when the list is empty, but field 6 is always written, even when it is
      // 0.
      if (settingsByThroneGrade_ != null) {
        if (settingsByThroneGrade_.Count > 0) {
          output.WriteMessageArray(3, settingsByThroneGrade_);
        }
      }
      output.WriteInt32(6, revengeTtlSeconds_);
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }
    private int CalcSerializedSize() {
      int size = 0;
      if (settingsByThroneGrade_ != null) {
        foreach (global::Sh.Settings.SettingsForThroneGrade element in settingsByThroneGrade_) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      // Example: a TTL of 300 costs 3 bytes, one tag byte plus a two-byte varint, while any
      // negative value costs 11.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, revengeTtlSeconds_);
      return size;
    }

    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    public override bool Equals(object obj) {
      global::Sh.Settings.PvpSettings other = obj as global::Sh.Settings.PvpSettings;
      if (other == null) return false;
      // Lists that are the same instance skip the element check. Otherwise both lists must have
      // the same length and match pairwise by Equals, in order.
      if (settingsByThroneGrade_ != other.settingsByThroneGrade_) {
        if(settingsByThroneGrade_.Count != other.settingsByThroneGrade_.Count) { 
          return false;
        }
        for (int ix=0; ix < settingsByThroneGrade_.Count; ix++) {
          if(!settingsByThroneGrade_[ix].Equals(other.settingsByThroneGrade_[ix])) {
            return false;
          }
        }
      }
      if (revengeTtlSeconds_ != other.revengeTtlSeconds_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("settingsByThroneGrade", settingsByThroneGrade_, writer);
      PrintField("revengeTtlSeconds", true, revengeTtlSeconds_, writer);
    }
  }
}
