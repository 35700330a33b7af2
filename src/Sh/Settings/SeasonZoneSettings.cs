/*
 * Ties pveZoneId to the list of PointSettings for that zone, as an immutable protocol buffers
 * message that SeasonEvent holds as field 6. pointSettings_ is non-null after either constructor,
 * because null input and streams without field 3 fall back to a shared empty collection. Writing
 * and sizing both emit pveZoneId always and field 3 only when the list has entries.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SeasonZoneSettings : pb::GeneratedMessageLite<SeasonZoneSettings> {
  private static readonly SeasonZoneSettings defaultInstance;
  
  private SeasonZoneSettings() {
    pointSettings_ = pb::ReadOnlyCollectionsCache.Get<PointSettings>();
  }
  
  private readonly int pveZoneId_;
  private readonly sco::ReadOnlyCollection<PointSettings> pointSettings_;

  static SeasonZoneSettings() {
    defaultInstance = new SeasonZoneSettings(0, null);
    // Reading Descriptor makes that class run its static setup before this type is used.
    object.ReferenceEquals(global::Sh.Settings.Proto.SeasonEvents.Descriptor, null);
  }

  public override bool Equals(object obj) {
    SeasonZoneSettings other = obj as SeasonZoneSettings;
    if (other == null) return false;
    if (pveZoneId_ != other.pveZoneId_) return false;
    // Same references skip the loop. Otherwise counts must match and each PointSettings must equal
    // its counterpart at the same index.
    if (pointSettings_ != other.pointSettings_) {
      if (pointSettings_.Count != other.pointSettings_.Count) return false;
      for (int i = 0; i < pointSettings_.Count; i++) {
        if (!pointSettings_[i].Equals(other.pointSettings_[i])) return false;
      }
    }
    return true;
  }
  
  public override int GetHashCode() {
    return 0;
  }

  #region Parsing Constructor
  public SeasonZoneSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          input.ReadInt32(out pveZoneId_);
          break;
        }
        // Tag 26 is field 3, length-delimited (3*8+2). Each occurrence replaces the list with what
        // ReadMessageArray returns.
        case 26: {
          pointSettings_ = input.ReadMessageArray<PointSettings>(tag, PointSettings.DefaultInstance, extensionRegistry);
          break;
        }
      }
    }
    
    // The parsing constructor starts with a null list, so a stream without field 3 gets the shared
    // empty collection here.
    if (pointSettings_ == null) {
      pointSettings_ = pb::ReadOnlyCollectionsCache.Get<PointSettings>();
    }
    input.CheckLastTagZero();
  }
  public override pb::IMessageLite Create(pb::ICodedInputStream input,
      pb::ExtensionRegistry extensionRegistry) {
    return new SeasonZoneSettings(input, extensionRegistry);
  }
  #endregion
  public SeasonZoneSettings(int _pveZoneId,scg::IList<PointSettings> _pointSettings){
    pveZoneId_=_pveZoneId;
    // A given list is wrapped by ReadOnlyCollection, not copied, so changes to it stay visible
    // through PointSettingsList.
    pointSettings_ = _pointSettings == null ? pb::ReadOnlyCollectionsCache.Get<PointSettings>() : new sco::ReadOnlyCollection<PointSettings>(_pointSettings);
  }
  public static SeasonZoneSettings DefaultInstance {
    get { return defaultInstance; }
  }
  
  public override SeasonZoneSettings DefaultInstanceForType {
    get { return DefaultInstance; }
  }
  
  
  public int PveZoneId {
    get { return pveZoneId_; }
  }
  
  public bool PointSettingsNullOrEmpty {
    get { return pointSettings_.Count == 0; }
  }
  public sco::ReadOnlyCollection<PointSettings> PointSettingsList {
    get { return pointSettings_; }
  }
  
  public override void WriteTo(pb::ICodedOutputStream output) {
    CalcSerializedSize();
    output.WriteInt32(1, pveZoneId_);
    // For an empty list nothing is written for field 3, which keeps WriteTo in step with
    // CalcSerializedSize.
    if (pointSettings_ != null && pointSettings_.Count > 0) {
      output.WriteMessageArray<PointSettings>(3, pointSettings_);
    }
  }
  public override int SerializedSize {
    get { return CalcSerializedSize(); }
  }
  private int CalcSerializedSize() {
    int size = 0;
    size += pb::CodedOutputStream.ComputeInt32Size(1, pveZoneId_);
    if (pointSettings_ != null) {
      foreach (PointSettings element in pointSettings_) {
        // Each entry costs a tag byte, a varint length and its own size. A PointSettings with
        // pointId 4 and no food prices is 2 bytes, so it adds 1+1+2 = 4.
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
    }
    return size;
  }
  #region Printing
  
  public override void PrintTo(global::System.Text.StringBuilder writer) {
    PrintField("pveZoneId", true, pveZoneId_, writer);
    PrintField("pointSettings", pointSettings_, writer);
  }
  #endregion
}
}
