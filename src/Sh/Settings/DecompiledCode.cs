/*
 * Defines immutable protocol-buffer message types for happiness settings: a grade with a value
 * range, icon, bonus list and default equipment list (with a nested equipment/tier pair type), a
 * time/value pair, a per-throne-level record holding one optional pair and a list of increase
 * settings, and a bonus effect description. Each type can be built directly from values or parsed
 * from an ICodedInputStream by reading tags until the stream ends, and writes itself back through
 * WriteTo using the same field numbers the parser reads. SerializedSize recomputes the wire size
 * from the current fields on every call. Each type keeps one shared default instance, built in its
 * static constructor, which the library uses as a prototype whose Create method parses nested
 * messages. Equals compares fields one by one, with list elements compared in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
namespace Sh.Settings {
  /// <summary>
  /// Message with five fields: min and max values as varint fields 1 and 2, repeated
  /// BonusCoefficient as field 3, icon string as field 4 and repeated EquipmentInfo as field 5.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HappinessScaleGrade : pb::GeneratedMessageLite<HappinessScaleGrade> {
    /// <summary>
    /// Built once by the static constructor with a zero range, a null icon and empty lists;
    /// returned by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly HappinessScaleGrade defaultInstance;
    
    private int minValue_;
    private int maxValue_;
    /// <summary>
    /// Held as a read-only collection; the shared cached empty collection stands for "no elements",
    /// so the count checks below can read Count without a null test.
    /// </summary>
    private System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BonusCoefficient> bonuses_;
    private string icon_;
    private System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo> defaultEquipments_;
    
    private HappinessScaleGrade() {
      // Both lists start as the cached empty collection rather than null.
      this.bonuses_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BonusCoefficient>();
      this.defaultEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo>();
    }
    
    /// <summary>
    /// A null list becomes the cached empty collection. A non-null list is wrapped in a
    /// ReadOnlyCollection, which is a view over the caller's list rather than a copy, so later
    /// changes to that list show through this message.
    /// </summary>
    public HappinessScaleGrade(int _minValue, int _maxValue, string _icon, IList<global::Sh.Settings.BonusCoefficient> _bonuses, IList<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo> _defaultEquipments) {
      this.minValue_ = _minValue;
      this.maxValue_ = _maxValue;
      this.bonuses_ = (_bonuses == null) ?
          pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BonusCoefficient>() :            
          new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BonusCoefficient>(_bonuses);
      this.icon_ = _icon;
      this.defaultEquipments_ = (_defaultEquipments == null) ?
          pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo>() :            
          new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo>(_defaultEquipments);
    }
    
    /// <summary>
    /// Reads tags until ReadTag returns false. Each tag is (field number &lt;&lt; 3) | wire type,
    /// so 8 is field 1 as a varint, 16 is field 2 as a varint, and 26 is field 3 as a
    /// length-delimited entry ((3 &lt;&lt; 3) | 2 = 26).
    /// </summary>
    public HappinessScaleGrade(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // C# takes the default branch only when no case label matches, so placing it before the
      // numbered cases does not change which branch runs.
      switch(tag) {
          case 0: {
            // A tag of 0 is never valid in the protocol-buffer wire format, because field numbers
            // start at 1.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is embedded as a group; this returns
            // before the list fallbacks further down run.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not listed here go to ParseUnknownField; a known field number sent with another
            // wire type, such as field 1 as tag 10 (wire type 2), also lands here instead of in
            // the int reader.
            this.ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.minValue_);
            break;
          }
          case 16: {
            input.ReadInt32(out this.maxValue_);
            break;
          }
          case 26: {
            this.bonuses_ = input.ReadMessageArray<global::Sh.Settings.BonusCoefficient>(tag, BonusCoefficient.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            input.ReadString(out this.icon_);
            break;
          }
          case 42: {
            // Tag 42 is (5 << 3) | 2, the length-delimited form of field 5.
            this.defaultEquipments_ = input.ReadMessageArray<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo>(tag, global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // This constructor does not run the private constructor, so a list field is still null when
      // its tag never appeared; the fallback keeps BonusesNullOrEmpty, Equals and the size loop
      // working on absent fields.
      if (this.bonuses_ == null) {
        this.bonuses_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BonusCoefficient>();
      }
      if (this.defaultEquipments_ == null) {
        this.defaultEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo>();
      }
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// Evaluating Happiness.Descriptor runs that type's static initialization; the result of
    /// ReferenceEquals is discarded.
    /// </summary>
    static HappinessScaleGrade() {
      defaultInstance = new HappinessScaleGrade(0, 0, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
    }
    
    /// <summary>
    /// Called on a prototype such as DefaultInstance; the new message is built only from the
    /// stream, and the prototype's own field values are not used.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new HappinessScaleGrade(input, extensionRegistry);
    }
    
    public static HappinessScaleGrade DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HappinessScaleGrade DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int MinValue {
      get { return minValue_; }
    }
    
    public int MaxValue {
      get { return maxValue_; }
    }
    
    /// <summary>
    /// Reads Count directly, relying on the constructors to leave a non-null collection.
    /// </summary>
    public bool BonusesNullOrEmpty {
      get { return bonuses_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BonusCoefficient> BonusesList {
      get { return bonuses_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public bool DefaultEquipmentsNullOrEmpty {
      get { return defaultEquipments_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo> DefaultEquipmentsList {
      get { return defaultEquipments_; }
    }
    
    /// <summary>
    /// Writes fields in number order. Both ints and the icon are written even when they are zero or
    /// empty; each list is written only when it has elements, with each element as its own
    /// length-delimited entry under the same field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, this.minValue_);
      output.WriteInt32(2, this.maxValue_);
      if (bonuses_ != null && bonuses_.Count > 0) {
        output.WriteMessageArray(3, this.bonuses_);
      }
      output.WriteString(4, this.icon_);
      if (defaultEquipments_ != null && defaultEquipments_.Count > 0) {
        output.WriteMessageArray(5, this.defaultEquipments_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Adds tag plus payload bytes for each field, matching what WriteTo emits. Example: min 5
    /// gives 1 tag byte + 1 value byte = 2, and max 300 gives 1 + 2 = 3, so 5 bytes before the
    /// lists and icon. A negative int32 is sign-extended to a 10-byte varint, so min -1 costs 11
    /// bytes. An empty list adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, this.minValue_);
      }
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, this.maxValue_);
      }
      if (bonuses_ != null) {
        foreach (global::Sh.Settings.BonusCoefficient element in bonuses_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, this.icon_);
      }
      if (defaultEquipments_ != null) {
        foreach (global::Sh.Settings.HappinessScaleGrade.Types.EquipmentInfo element in defaultEquipments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, so any two instances that Equals treats as equal also share a
    /// hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// For lists, a shared reference skips the element loop, as when both sides hold the cached
    /// empty collection. Otherwise counts are compared first, then elements by index, so the same
    /// elements in a different order are unequal. The icon is compared with the string operator,
    /// which compares text and treats two nulls as equal.
    /// </summary>
    public override bool Equals(object obj) {
      HappinessScaleGrade other = obj as HappinessScaleGrade;
      if (other == null) return false;
      if (this.minValue_ != other.minValue_) {
        return false;
      }
      
      if (this.maxValue_ != other.maxValue_) {
        return false;
      }
      
      if (this.bonuses_ != other.bonuses_) {
        if (this.bonuses_.Count != other.bonuses_.Count) return false;
        for (int ix=0; ix < this.bonuses_.Count; ix++) {
          if (!this.bonuses_[ix].Equals(other.bonuses_[ix])) return false;
        }
      }
      
      if (this.icon_ != other.icon_) {
        return false;
      }
      
      if (this.defaultEquipments_ != other.defaultEquipments_) {
        if (this.defaultEquipments_.Count != other.defaultEquipments_.Count) return false;
        for (int ix=0; ix < this.defaultEquipments_.Count; ix++) {
          if (!this.defaultEquipments_[ix].Equals(other.defaultEquipments_[ix])) return false;
        }
      }
      
      return true;
    }
    
    /// <summary>
    /// Appends fields in field-number order; the lists are passed to PrintField whole.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("minValue", true, this.minValue_, writer);
      PrintField("maxValue", true, this.maxValue_, writer);
      PrintField("bonuses", this.bonuses_, writer);
      PrintField("icon", true, this.icon_, writer);
      PrintField("defaultEquipments", this.defaultEquipments_, writer);
    }

    /// <summary>
    /// Holds message types nested under HappinessScaleGrade; EquipmentInfo is the element type of
    /// field 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class EquipmentInfo : pb::GeneratedMessageLite<EquipmentInfo> {
        private static readonly EquipmentInfo defaultInstance;
        
        private int equipmentId_;
        private int tierId_;
        
        private EquipmentInfo() { }
        
        public EquipmentInfo(int _equipmentId, int _tierId) {
          this.equipmentId_ = _equipmentId;
          this.tierId_ = _tierId;
        }
        
        /// <summary>
        /// Uses the same tag loop as the outer message, with only tags 8 and 16 known. Since there
        /// are no list fields, no fallback runs after the loop.
        /// </summary>
        public EquipmentInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                this.ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
              case 8: {
                input.ReadInt32(out this.equipmentId_);
                break;
              }
              case 16: {
                input.ReadInt32(out this.tierId_);
                break;
              }
            }
          }
          
          input.CheckLastTagZero();
        }
        
        static EquipmentInfo() {
          defaultInstance = new EquipmentInfo(0, 0);
          object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new EquipmentInfo(input, extensionRegistry);
        }
        
        public static EquipmentInfo DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override EquipmentInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public int EquipmentId {
          get { return equipmentId_; }
        }
        
        public int TierId {
          get { return tierId_; }
        }
        
        /// <summary>
        /// Both ints are always written, zeros included. Example: equipment id 7 and tier 2 give
        /// the bytes 08 07 10 02, which is 4 bytes and equals CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, this.equipmentId_);
          output.WriteInt32(2, this.tierId_);
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        
        private int CalcSerializedSize() {
          int size = 0;
          {
            size += pb::CodedOutputStream.ComputeInt32Size(1, this.equipmentId_);
          }
          {
            size += pb::CodedOutputStream.ComputeInt32Size(2, this.tierId_);
          }
          return size;
        }
        public override int GetHashCode() {
          int hash = 0;
          return hash;
        }
        
        /// <summary>
        /// Equal only when both ints match; a null or a different type gives false.
        /// </summary>
        public override bool Equals(object obj) {
          EquipmentInfo other = obj as EquipmentInfo;
          if (other == null) return false;
          if (this.equipmentId_ != other.equipmentId_) {
            return false;
          }
          
          if (this.tierId_ != other.tierId_) {
            return false;
          }
          
          return true;
        }
        
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("equipmentId", true, this.equipmentId_, writer);
          PrintField("tierId", true, this.tierId_, writer);
        }
      }
    }
  }
  
  /// <summary>
  /// Pair of varints: time as field 1 and value as field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IntervalValue : pb::GeneratedMessageLite<IntervalValue> {
    private static readonly IntervalValue defaultInstance;
    
    private int time_;
    private int value_;
    
    private IntervalValue() { }
    
    public IntervalValue(int _time, int _value) {
      this.time_ = _time;
      this.value_ = _value;
    }
    
    /// <summary>
    /// Tags 8 and 16 are fields 1 and 2 as varints. Other tags go to ParseUnknownField, and an
    /// end-group tag ends the message early.
    /// </summary>
    public IntervalValue(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            this.ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.time_);
            break;
          }
          case 16: {
            input.ReadInt32(out this.value_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    /// <summary>
    /// The default pair is (0, 0); the Descriptor access only triggers that type's static
    /// initialization.
    /// </summary>
    static IntervalValue() {
      defaultInstance = new IntervalValue(0, 0);
      object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new IntervalValue(input, extensionRegistry);
    }
    
    public static IntervalValue DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override IntervalValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Time {
      get { return time_; }
    }
    
    public int Value {
      get { return value_; }
    }
    
    /// <summary>
    /// Both fields are always written. Example: time 60 and value 300 take 2 + 3 = 5 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, this.time_);
      output.WriteInt32(2, this.value_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: time 0 and value 0 still cost 2 bytes each, because WriteTo writes zeros too.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, this.time_);
      }
      {
        size += pb::CodedOutputStream.ComputeInt32Size(2, this.value_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// A null or a different type returns false; otherwise both ints must match.
    /// </summary>
    public override bool Equals(object obj) {
      IntervalValue other = obj as IntervalValue;
      if (other == null) return false;
      if (this.time_ != other.time_) {
        return false;
      }
      
      if (this.value_ != other.value_) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("time", true, this.time_, writer);
      PrintField("value", true, this.value_, writer);
    }
  }
  
  /// <summary>
  /// Message with the throne level as varint field 1, repeated IncreaseSettings as field 2 and an
  /// optional IntervalValue as field 3. The value constructor takes its arguments in a different
  /// order from the field numbers.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class HappinessByThroneLevel : pb::GeneratedMessageLite<HappinessByThroneLevel> {
    private static readonly HappinessByThroneLevel defaultInstance;
    
    private int throneLevel_;
    /// <summary>
    /// May be null: the default instance and any parsed message without tag 26 leave it unset, so
    /// readers of OnlineDecrease must check for null.
    /// </summary>
    private global::Sh.Settings.IntervalValue onlineDecrease_;
    /// <summary>
    /// Kept non-null by the constructors, using the cached empty collection when there are no
    /// elements.
    /// </summary>
    private System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.IncreaseSettings> increaseHappiness_;
    
    private HappinessByThroneLevel() {
      this.increaseHappiness_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IncreaseSettings>();
    }
    
    /// <summary>
    /// A null list becomes the cached empty collection, and a non-null list is wrapped as a
    /// read-only view over the caller's list. The IntervalValue is stored as given, null included.
    /// </summary>
    public HappinessByThroneLevel(int _throneLevel, global::Sh.Settings.IntervalValue _onlineDecrease, IList<global::Sh.Settings.IncreaseSettings> _increaseHappiness) {
      this.throneLevel_ = _throneLevel;
      this.increaseHappiness_ = (_increaseHappiness == null) ?
          pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IncreaseSettings>() :            
          new System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.IncreaseSettings>(_increaseHappiness);
      this.onlineDecrease_ = _onlineDecrease;
    }
    
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, the length-delimited list entries of field 2. Tag 26 is (3
    /// &lt;&lt; 3) | 2, the nested IntervalValue of field 3.
    /// </summary>
    public HappinessByThroneLevel(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            this.ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out this.throneLevel_);
            break;
          }
          case 18: {
            this.increaseHappiness_ = input.ReadMessageArray<global::Sh.Settings.IncreaseSettings>(tag, IncreaseSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // IntervalValue.DefaultInstance serves as the prototype whose Create builds the nested
            // message from its length-delimited bytes.
            onlineDecrease_ = input.ReadMessage<global::Sh.Settings.IntervalValue>(global::Sh.Settings.IntervalValue.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      // The list is still null here when tag 18 never appeared, because this constructor skips the
      // private one; IncreaseHappinessNullOrEmpty depends on this fallback.
      if (this.increaseHappiness_ == null) {
        this.increaseHappiness_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.IncreaseSettings>();
      }
      input.CheckLastTagZero();
    }
    
    static HappinessByThroneLevel() {
      // The default has level 0, no IntervalValue and an empty list.
      defaultInstance = new HappinessByThroneLevel(0, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new HappinessByThroneLevel(input, extensionRegistry);
    }
    
    public static HappinessByThroneLevel DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override HappinessByThroneLevel DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int ThroneLevel {
      get { return throneLevel_; }
    }
    
    public bool IncreaseHappinessNullOrEmpty {
      get { return increaseHappiness_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.IncreaseSettings> IncreaseHappinessList {
      get { return increaseHappiness_; }
    }
    
    public global::Sh.Settings.IntervalValue OnlineDecrease {
      get { return onlineDecrease_; }
    }
    
    /// <summary>
    /// Field 3 is written only when set, so a null IntervalValue round-trips as an absent field and
    /// parses back as null.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, this.throneLevel_);
      if (increaseHappiness_ != null && increaseHappiness_.Count > 0) {
        output.WriteMessageArray(2, this.increaseHappiness_);
      }
      if (onlineDecrease_ != null) {
        output.WriteMessage(3, this.onlineDecrease_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Example: level 12 with no list and no IntervalValue gives 2 bytes. Adding IntervalValue(60,
    /// 300), whose own size is 5, adds 1 tag byte + 1 length byte + 5 = 7, for 9 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        size += pb::CodedOutputStream.ComputeInt32Size(1, this.throneLevel_);
      }
      if (increaseHappiness_ != null) {
        foreach (global::Sh.Settings.IncreaseSettings element in increaseHappiness_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      
      if (onlineDecrease_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, onlineDecrease_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// For the nested IntervalValue, two nulls count as equal. Null on one side only is unequal,
    /// either through the first test or because IntervalValue.Equals returns false for null.
    /// </summary>
    public override bool Equals(object obj) {
      HappinessByThroneLevel other = obj as HappinessByThroneLevel;
      if (other == null) return false;
      if (this.throneLevel_ != other.throneLevel_) {
        return false;
      }
      
      if (this.increaseHappiness_ != other.increaseHappiness_) {
        if (this.increaseHappiness_.Count != other.increaseHappiness_.Count) return false;
        for (int ix=0; ix < this.increaseHappiness_.Count; ix++) {
          if (!this.increaseHappiness_[ix].Equals(other.increaseHappiness_[ix])) return false;
        }
      }
      
      if ((this.onlineDecrease_ == null && other.onlineDecrease_ != null) || (this.onlineDecrease_ != null && !this.onlineDecrease_.Equals(other.onlineDecrease_))) {
        return false;
      }
      
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("throneLevel", true, this.throneLevel_, writer);
      PrintField("increaseHappiness", this.increaseHappiness_, writer);
      PrintField("onlineDecrease", true, this.onlineDecrease_, writer);
    }
  }
  
  /// <summary>
  /// Message with the effect type as enum field 1, icon as string field 2, description as string
  /// field 4 and the negative flag as bool field 5; no field 3 is read or written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BonusEffectDescription : pb::GeneratedMessageLite<BonusEffectDescription> {
    private static readonly BonusEffectDescription defaultInstance;
    
    /// <summary>
    /// Keeps COLLECT_GOLD when parsing finds no tag 8.
    /// </summary>
    private global::Sh.Settings.BonusEffectType type_ = global::Sh.Settings.BonusEffectType.COLLECT_GOLD;
    private string icon_;
    private string description_;
    /// <summary>
    /// Presence flag for negative_, so an explicitly set false can be told apart from an unset
    /// value in WriteTo, Equals and PrintTo.
    /// </summary>
    private bool hasNegative;
    private bool negative_ = false;
    
    private BonusEffectDescription() {
    }
    
    /// <summary>
    /// A null _negative leaves hasNegative and negative_ both false; any non-null value, false
    /// included, marks the field present.
    /// </summary>
    public BonusEffectDescription(global::Sh.Settings.BonusEffectType _type, string _icon, string _description, bool? _negative) {
      this.type_ = _type;
      this.icon_ = _icon;
      this.description_ = _description;
      if (_negative.HasValue) {
        this.negative_ = _negative.Value;
        hasNegative = true;
      }
    }
    
    public BonusEffectDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            this.ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1 as a varint; the enum is read by reference into type_.
            input.ReadEnum(ref this.type_);
            break;
          }
          case 18: {
            input.ReadString(out this.icon_);
            break;
          }
          // Tag 34 is (4 << 3) | 2, field 4; tag 26 for field 3 would fall through to
          // ParseUnknownField.
          case 34: {
            input.ReadString(out this.description_);
            break;
          }
          case 40: {
            // Tag 40 is (5 << 3) | 0, field 5 as a varint. The presence flag takes the return
            // value of ReadBool.
            hasNegative = input.ReadBool(out this.negative_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    
    static BonusEffectDescription() {
      // Passing false rather than null makes the default instance's hasNegative true, so it writes
      // field 5 as false.
      defaultInstance = new BonusEffectDescription(global::Sh.Settings.BonusEffectType.COLLECT_GOLD, null, null, false);
      object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BonusEffectDescription(input, extensionRegistry);
    }
    
    public static BonusEffectDescription DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BonusEffectDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.BonusEffectType Type {
      get { return type_; }
    }
    
    public string Icon {
      get { return icon_; }
    }
    
    public string Description {
      get { return description_; }
    }
    
    public bool HasNegative {
      get { return hasNegative; }
    }
    public bool Negative {
      get { return negative_; }
    }
    
    /// <summary>
    /// Type, icon and description are always written; field 5 is written only when hasNegative is
    /// set, even if the value is false.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) this.type_, this.type_);
      output.WriteString(2, this.icon_);
      output.WriteString(4, this.description_);
      if (hasNegative) {
        output.WriteBool(5, this.negative_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Uses the Type property, which returns type_. Example: an enum int of 3 costs 2 bytes, an
    /// icon "ab" costs 1 tag + 1 length + 2 = 4, and a present negative flag adds 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeStringSize(2, icon_);
      size += pb::CodedOutputStream.ComputeStringSize(4, description_);
      if (hasNegative) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, negative_);
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Type, icon and description must match, with strings compared by text. The presence flags
    /// must match, and the bool values are compared only when this instance has the flag set.
    /// </summary>
    public override bool Equals(object obj) {
      BonusEffectDescription other = obj as BonusEffectDescription;
      if (other == null) return false;
      if (this.type_ != other.type_) {
        return false;
      }
      
      if (this.icon_ != other.icon_) {
        return false;
      }
      
      if (this.description_ != other.description_) {
        return false;
      }
      
      if (this.hasNegative != other.hasNegative || (hasNegative && !this.negative_.Equals(other.negative_))) {
        return false;
      }
      
      return true;
    }
    
    /// <summary>
    /// The negative field is printed with HasNegative as its presence argument, while the other
    /// fields pass true.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, this.type_, writer);
      PrintField("icon", true, this.icon_, writer);
      PrintField("description", true, this.description_, writer);
      PrintField("negative", HasNegative, this.negative_, writer);
    }
  }
}
