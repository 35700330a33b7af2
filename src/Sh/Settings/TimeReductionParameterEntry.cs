/*
 * Defines three immutable protocol-buffer lite messages for settings: a time-reduction parameter
 * entry, an equipment slot description and a social character record. Each message is built either
 * from explicit constructor arguments or by reading tagged fields from a coded input stream, and
 * its readonly fields do not change after construction. Optional scalars carry a separate presence
 * flag, which decides whether they are written, counted in the size, compared in Equals and
 * printed; fields without such a flag are always written. Each type creates a shared default
 * instance in a static field initializer, and each static constructor reads a descriptor property
 * so that type's static initialization runs when the message type is first used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Holds an optional float and an optional FloatRandom submessage; hasTimeReduction tracks
  /// whether the float is present, while a non-null reference marks the submessage present.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TimeReductionParameterEntry : pb::GeneratedMessageLite<TimeReductionParameterEntry> {
    /// <summary>
    /// Passing 0f rather than null marks the float as present, so DefaultInstance.HasTimeReduction
    /// is true and its serialized size is 5 bytes: one tag byte plus four bytes of fixed32 float.
    /// </summary>
    private static readonly TimeReductionParameterEntry defaultInstance = new TimeReductionParameterEntry(0f, null);
    static TimeReductionParameterEntry() {
      // Reading the Descriptor property makes the runtime initialize that type statically when
      // this type is first used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentParameters.Descriptor, null);
    }
    
    private readonly bool hasTimeReduction;
    private readonly float timeReduction_;
    /// <summary>
    /// A null argument leaves the matching field unset: hasTimeReduction stays false with a value
    /// of 0, and a null submessage reads as absent through HasTimeReductionRandom.
    /// </summary>
    public TimeReductionParameterEntry(float? _timeReduction, global::Sh.Settings.FloatRandom _timeReductionRandom) {
      if (_timeReduction != null) {
        timeReduction_ = _timeReduction.Value; hasTimeReduction = true;
      }
      if (_timeReductionRandom != null) {
        timeReductionRandom_ = _timeReductionRandom;
      }
    }
    /// <summary>
    /// Each tag is the field number shifted left three bits, OR'd with the wire type, so 13 is
    /// field 1 as fixed32 and 18 is field 2 as length-delimited. When a field repeats, the later
    /// value overwrites the earlier one, and fields missing from the stream keep their C# defaults.
    /// </summary>
    public TimeReductionParameterEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // Tag 0 carries field number 0, which the wire format does not allow, so parsing stops
            // with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message before the loop runs out; any other unrecognised
            // tag is passed to ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 13: {
            // The read's return value becomes the presence flag, so the float counts as present
            // only when the read reports success.
            hasTimeReduction = input.ReadFloat(out timeReduction_);
            break;
          }
          case 18: {
            // Each occurrence of field 2 replaces the previous reference instead of merging into
            // it.
            timeReductionRandom_ = input.ReadMessage<global::Sh.Settings.FloatRandom>(global::Sh.Settings.FloatRandom.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TimeReductionParameterEntry(input, extensionRegistry);
    }
    public static TimeReductionParameterEntry DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TimeReductionParameterEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    /// <summary>
    /// TimeReduction returns 0 when the field is absent; check HasTimeReduction to tell an explicit
    /// 0 from a missing value.
    /// </summary>
    public bool HasTimeReduction {
      get { return hasTimeReduction; }
    }
    public float TimeReduction {
      get { return timeReduction_; }
    }
    /// <summary>
    /// Ext pairs ParameterEntry as the extended type with this message as the value type;
    /// ExtFieldNumber holds 104.
    /// </summary>
    public const int ExtFieldNumber = 104;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.ParameterEntry, global::Sh.Settings.TimeReductionParameterEntry> Ext;
    private readonly global::Sh.Settings.FloatRandom timeReductionRandom_;
    /// <summary>
    /// An unset submessage is a null reference, so TimeReductionRandom returns null rather than a
    /// default instance.
    /// </summary>
    public bool HasTimeReductionRandom {
      get { return timeReductionRandom_ != null; }
    }
    public global::Sh.Settings.FloatRandom TimeReductionRandom {
      get { return timeReductionRandom_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (hasTimeReduction) {
        output.WriteFloat(1, timeReduction_);
      }
      if (timeReductionRandom_ != null) {
        output.WriteMessage(2, timeReductionRandom_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo field by field; if one of them includes a field the other skips, the
    /// reported size no longer matches the bytes emitted.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (hasTimeReduction) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, timeReduction_);
      }
      if (timeReductionRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, timeReductionRandom_);
      }
      return size;
    }

    public override int GetHashCode() {
      // A constant keeps the hash consistent with Equals, because equal messages always hash
      // alike; the cost is that every instance shares one hash value.
      return 0;
    }
    public override bool Equals(object obj) {
      TimeReductionParameterEntry other = obj as TimeReductionParameterEntry;
      if (other == null) return false;
      // The value is compared only when both sides have it; float.Equals treats NaN as equal to
      // NaN, so two entries holding NaN compare equal, unlike with ==.
      if (hasTimeReduction != other.hasTimeReduction || (hasTimeReduction && !timeReduction_.Equals(other.timeReduction_))) return false;
      // Two null submessages are equal; a non-null one defers to FloatRandom.Equals, which
      // receives the other reference even when it is null.
      if (timeReductionRandom_ == null && other.timeReductionRandom_ != null) return false;
      if (timeReductionRandom_ != null && !timeReductionRandom_.Equals(other.timeReductionRandom_)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Each field is printed only when present, using the same tests as WriteTo.
      PrintField("timeReduction", hasTimeReduction, timeReduction_, writer);
      PrintField("timeReductionRandom", timeReductionRandom_ != null, timeReductionRandom_, writer);
    }
  }

  /// <summary>
  /// Equipment type and required stat value have no presence flag and are always serialized; only
  /// the slot index is optional.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class EquipmentSlotSettings : pb::GeneratedMessageLite<EquipmentSlotSettings> {
    private EquipmentSlotSettings() { }
    /// <summary>
    /// Passing 0 for the slot index sets hasSlotIndex, so the default instance reports a slot index
    /// of 0 as present.
    /// </summary>
    private static readonly EquipmentSlotSettings defaultInstance = new EquipmentSlotSettings(global::Sh.Settings.EquipmentType.UNKNOWN_EQUIPMENT, 0, 0);
    static EquipmentSlotSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.EquipmentSlotSettings.Descriptor, null);
    }
    
    private readonly global::Sh.Settings.EquipmentType equipmentType_;
    private readonly int requiredStatValue_;
    private readonly bool hasSlotIndex;
    private readonly int slotIndex_;
    public EquipmentSlotSettings(global::Sh.Settings.EquipmentType _equipmentType, int _requiredStatValue, int? _slotIndex) {
      equipmentType_ = _equipmentType;
      requiredStatValue_ = _requiredStatValue;
      if (_slotIndex != null) {
        slotIndex_ = _slotIndex.Value; hasSlotIndex = true;
      }
    }
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1 to 3 as varints. Only the slot index records whether it was
    /// read; if fields 1 or 2 are missing, the stream leaves default(EquipmentType) or 0, with no
    /// flag to show the absence.
    /// </summary>
    public EquipmentSlotSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref equipmentType_);
            break;
          }
          case 16: {
            input.ReadInt32(out requiredStatValue_);
            break;
          }
          case 24: {
            hasSlotIndex = input.ReadInt32(out slotIndex_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentSlotSettings(input, extensionRegistry);
    }
    public static EquipmentSlotSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override EquipmentSlotSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public global::Sh.Settings.EquipmentType EquipmentType {
      get { return equipmentType_; }
    }
    public int RequiredStatValue {
      get { return requiredStatValue_; }
    }
    /// <summary>
    /// SlotIndex returns 0 when absent; HasSlotIndex distinguishes that from an explicit slot 0.
    /// </summary>
    public bool HasSlotIndex {
      get { return hasSlotIndex; }
    }
    public int SlotIndex {
      get { return slotIndex_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The enum goes out both as its integer and as its typed value; it and the stat value are
      // written even when zero.
      output.WriteEnum(1, (int) equipmentType_, equipmentType_);
      output.WriteInt32(2, requiredStatValue_);
      if (hasSlotIndex) {
        output.WriteInt32(3, slotIndex_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) EquipmentType);
      // Always counted: a stat value of 5 costs 2 bytes, a tag byte plus one varint byte, while a
      // negative value is sign-extended to a 10-byte varint, giving 11.
      size += pb::CodedOutputStream.ComputeInt32Size(2, requiredStatValue_);
      if (hasSlotIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, slotIndex_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      EquipmentSlotSettings other = obj as EquipmentSlotSettings;
      if (other == null) return false;
      if (equipmentType_ != other.equipmentType_) return false;
      if (requiredStatValue_ != other.requiredStatValue_) return false;
      // The slot index is compared only when both sides have it, so two instances without one are
      // equal whatever slotIndex_ holds.
      if (hasSlotIndex != other.hasSlotIndex || (hasSlotIndex && !slotIndex_.Equals(other.slotIndex_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Fields without a presence flag pass true, so they always appear in the printed form.
      PrintField("equipmentType", true, equipmentType_, writer);
      PrintField("requiredStatValue", true, requiredStatValue_, writer);
      PrintField("slotIndex", hasSlotIndex, slotIndex_, writer);
    }
  }

  /// <summary>
  /// The id and five strings are always serialized and compared; only openByDefault has a presence
  /// flag.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FakeSocialCharacter : pb::GeneratedMessageLite<FakeSocialCharacter> {
    private FakeSocialCharacter() { }
    /// <summary>
    /// Passing false rather than null marks openByDefault as present, while all five strings start
    /// as null.
    /// </summary>
    private static readonly FakeSocialCharacter defaultInstance = new FakeSocialCharacter(0, null, null, null, null, null, false);
    static FakeSocialCharacter() {
      object.ReferenceEquals(global::Sh.Settings.FakeSocialNetwork.Descriptor, null);
    }
    
    private readonly int id_;
    private readonly string name_;
    private readonly string shortName_;
    private readonly string defaultPhoto_;
    private readonly string personalInfo_;
    private readonly string defaultStatus_;
    private readonly bool hasOpenByDefault;
    private readonly bool openByDefault_;
    public FakeSocialCharacter(int _id, string _name, string _shortName, string _defaultPhoto, string _personalInfo, string _defaultStatus, bool? _openByDefault) {
      id_ = _id;
      name_ = _name;
      shortName_ = _shortName;
      defaultPhoto_ = _defaultPhoto;
      personalInfo_ = _personalInfo;
      defaultStatus_ = _defaultStatus;
      if (_openByDefault != null) {
        openByDefault_ = _openByDefault.Value; hasOpenByDefault = true;
      }
    }
    /// <summary>
    /// Tag 8 is field 1 as a varint, tags 18 through 50 are fields 2 to 6 as length-delimited
    /// strings, and tag 56 is field 7 as a varint.
    /// </summary>
    public FakeSocialCharacter(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            input.ReadString(out name_);
            break;
          }
          case 26: {
            input.ReadString(out shortName_);
            break;
          }
          case 34: {
            input.ReadString(out defaultPhoto_);
            break;
          }
          case 42: {
            input.ReadString(out personalInfo_);
            break;
          }
          case 50: {
            input.ReadString(out defaultStatus_);
            break;
          }
          case 56: {
            // The bool read's result becomes the presence flag, so openByDefault counts as present
            // only after a successful read.
            hasOpenByDefault = input.ReadBool(out openByDefault_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new FakeSocialCharacter(input, extensionRegistry);
    }
    public static FakeSocialCharacter DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FakeSocialCharacter DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    public int Id {
      get { return id_; }
    }
    public string Name {
      get { return name_; }
    }
    public string ShortName {
      get { return shortName_; }
    }
    public string DefaultPhoto {
      get { return defaultPhoto_; }
    }
    public string PersonalInfo {
      get { return personalInfo_; }
    }
    public string DefaultStatus {
      get { return defaultStatus_; }
    }
    /// <summary>
    /// OpenByDefault returns false when absent; HasOpenByDefault separates that from an explicit
    /// false.
    /// </summary>
    public bool HasOpenByDefault {
      get { return hasOpenByDefault; }
    }
    public bool OpenByDefault {
      get { return openByDefault_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The six leading fields are written whatever their value, matching the unconditional terms
      // in CalcSerializedSize.
      output.WriteInt32(1, id_);
      output.WriteString(2, name_);
      output.WriteString(3, shortName_);
      output.WriteString(4, defaultPhoto_);
      output.WriteString(5, personalInfo_);
      output.WriteString(6, defaultStatus_);
      if (hasOpenByDefault) {
        output.WriteBool(7, openByDefault_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeStringSize(2, name_);
      size += pb::CodedOutputStream.ComputeStringSize(3, shortName_);
      size += pb::CodedOutputStream.ComputeStringSize(4, defaultPhoto_);
      size += pb::CodedOutputStream.ComputeStringSize(5, personalInfo_);
      size += pb::CodedOutputStream.ComputeStringSize(6, defaultStatus_);
      if (hasOpenByDefault) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, openByDefault_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }
    public override bool Equals(object obj) {
      FakeSocialCharacter other = obj as FakeSocialCharacter;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      // String != compares contents ordinally and treats two nulls as equal, so characters whose
      // matching strings are both null still compare equal.
      if (name_ != other.name_) return false;
      if (shortName_ != other.shortName_) return false;
      if (defaultPhoto_ != other.defaultPhoto_) return false;
      if (personalInfo_ != other.personalInfo_) return false;
      if (defaultStatus_ != other.defaultStatus_) return false;
      if (hasOpenByDefault != other.hasOpenByDefault || (hasOpenByDefault && !openByDefault_.Equals(other.openByDefault_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("shortName", true, shortName_, writer);
      PrintField("defaultPhoto", true, defaultPhoto_, writer);
      PrintField("personalInfo", true, personalInfo_, writer);
      PrintField("defaultStatus", true, defaultStatus_, writer);
      // openByDefault is printed only when its presence flag is set, as in WriteTo.
      PrintField("openByDefault", hasOpenByDefault, openByDefault_, writer);
    }
  }

  #endregion
  
}
