/*
 * Holds a read-only happiness settings message with two int bounds and three lists of
 * sub-messages. It is built either from supplied values or by parsing protobuf-lite wire data. The
 * parsing constructor fills the readonly fields tag by tag, then replaces any list that never
 * appeared with a shared empty collection. WriteTo and CalcSerializedSize walk the same field
 * numbers 1 to 5 that the parser accepts, in the same order, and Equals compares the lists element
 * by element.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Happiness : pb::GeneratedMessageLite<Happiness> {
    /// <summary>
    /// Shared default: min 0 and max 100, with null lists passed so that all three lists become the
    /// cached empty collections.
    /// </summary>
    private static readonly Happiness defaultInstance = new Happiness(0, 100, null, null, null);
    private readonly int minHappinessValue_;
    /// <summary>
    /// The initializer runs before any constructor body, so the parsing constructor keeps 100 when
    /// field 4 is absent, and the parameterless constructor keeps it as well.
    /// </summary>
    private readonly int maxHappinessValue_ = 100;
    private Happiness() {
      // Points each list at the shared cached empty collection, so the Count checks in the
      // NullOrEmpty properties have a list to read.
      scaleGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessScaleGrade>();
      settingsByThroneLevel_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessByThroneLevel>();
      effectDescriptions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BonusEffectDescription>();
    }

    public Happiness(int _minHappinessValue, int _maxHappinessValue, scg::IList<global::Sh.Settings.HappinessScaleGrade> _scaleGrades, scg::IList<global::Sh.Settings.HappinessByThroneLevel> _settingsByThroneLevel, scg::IList<global::Sh.Settings.BonusEffectDescription> _effectDescriptions) {
      // A null argument becomes the shared empty collection; otherwise the caller's list is
      // wrapped rather than copied, so later changes to that list show through this message.
      scaleGrades_ = _scaleGrades == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessScaleGrade>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessScaleGrade>(_scaleGrades);
      settingsByThroneLevel_ = _settingsByThroneLevel == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessByThroneLevel>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessByThroneLevel>(_settingsByThroneLevel);
      minHappinessValue_ = _minHappinessValue;
      maxHappinessValue_ = _maxHappinessValue;
      effectDescriptions_ = _effectDescriptions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BonusEffectDescription>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BonusEffectDescription>(_effectDescriptions);
    }

    /// <summary>
    /// Reads tags until the input runs out or an end-group tag closes this message. A tag is the
    /// field number shifted left three bits plus the wire type, so 10, 18 and 42 are fields 1, 2
    /// and 5 as length-delimited messages, and 24 and 32 are fields 3 and 4 as varints.
    /// </summary>
    public Happiness(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0: {
		// Tag 0 can never appear on the wire, so parsing stops with an exception.
		throw pb::InvalidProtocolBufferException.InvalidTag();
		}
        default: {
          // An end-group tag ends this message when it was nested as a group.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
		input.CheckLastTagZero();
		return;
		}
          // Unrecognised fields go to the base class rather than being rejected, so data carrying
          // extra fields still parses.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 10: {
          // ReadMessageArray parses each element against the default instance; this assignment
          // replaces whatever an earlier occurrence of field 1 stored.
          scaleGrades_ = input.ReadMessageArray(tag, global::Sh.Settings.HappinessScaleGrade.DefaultInstance, extensionRegistry);
          break;
        }
        case 18: {
          settingsByThroneLevel_ = input.ReadMessageArray(tag, global::Sh.Settings.HappinessByThroneLevel.DefaultInstance, extensionRegistry);
          break;
        }
        case 24: {
          input.ReadInt32(out minHappinessValue_);
          break;
        }
        case 32: {
          input.ReadInt32(out maxHappinessValue_);
          break;
        }
        case 42: {
          effectDescriptions_ = input.ReadMessageArray(tag, global::Sh.Settings.BonusEffectDescription.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }
      // Lists whose field never appeared are still null here and get the shared empty collection,
      // so the list properties return a collection.
      if (scaleGrades_ == null) {
      scaleGrades_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessScaleGrade>();
      }
      if (settingsByThroneLevel_ == null) {
      settingsByThroneLevel_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.HappinessByThroneLevel>();
      }
      if (effectDescriptions_ == null) {
      effectDescriptions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BonusEffectDescription>();
      }
      input.CheckLastTagZero();
    }

    static Happiness() {
      // Only reads the descriptor field, which makes that class's static initializer run before
      // this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Happiness.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Happiness(input, extensionRegistry);
    }

    public static Happiness DefaultInstance {
      get { return defaultInstance; }
    }

    public override Happiness DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool ScaleGradesNullOrEmpty {
      // Tests only Count, relying on the constructors having replaced null lists with empty ones.
      get { return scaleGrades_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessScaleGrade> scaleGrades_;
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessScaleGrade> ScaleGradesList {
      get { return scaleGrades_; }
    }

    public bool SettingsByThroneLevelNullOrEmpty {
      get { return settingsByThroneLevel_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessByThroneLevel> settingsByThroneLevel_;
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.HappinessByThroneLevel> SettingsByThroneLevelList {
      get { return settingsByThroneLevel_; }
    }

    public int MinHappinessValue {
      get { return minHappinessValue_; }
    }

    public int MaxHappinessValue {
      get { return maxHappinessValue_; }
    }

    public bool EffectDescriptionsNullOrEmpty {
      get { return effectDescriptions_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BonusEffectDescription> effectDescriptions_;
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.BonusEffectDescription> EffectDescriptionsList {
      get { return effectDescriptions_; }
    }
    
    /// <summary>
    /// Writes fields in number order 1 to 5 and leaves out empty lists. Both int fields are written
    /// even when they are zero, which matches how CalcSerializedSize counts them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (scaleGrades_ != null && scaleGrades_.Count > 0) {
        output.WriteMessageArray(1, scaleGrades_);
      }
      if (settingsByThroneLevel_ != null && settingsByThroneLevel_.Count > 0) {
        output.WriteMessageArray(2, settingsByThroneLevel_);
      }
      output.WriteInt32(3, MinHappinessValue);
      output.WriteInt32(4, MaxHappinessValue);
      if (effectDescriptions_ != null && effectDescriptions_.Count > 0) {
        output.WriteMessageArray(5, effectDescriptions_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the tagged size of every element in each list plus the two ints, recomputed on every
    /// call. For example, MinHappinessValue 0 costs 2 bytes (one tag byte and one varint byte), and
    /// MaxHappinessValue 100 also costs 2, since 100 is below 128 and fits in one varint byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (scaleGrades_ != null) {
        foreach (global::Sh.Settings.HappinessScaleGrade element in scaleGrades_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (settingsByThroneLevel_ != null) {
        foreach (global::Sh.Settings.HappinessByThroneLevel element in settingsByThroneLevel_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, MinHappinessValue);
      size += pb::CodedOutputStream.ComputeInt32Size(4, MaxHappinessValue);
      if (effectDescriptions_ != null) {
        foreach (global::Sh.Settings.BonusEffectDescription element in effectDescriptions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Lists that are the same instance, such as the cached empty collection, skip the element
    /// loop. Otherwise the lengths must match and the elements are compared in order with their own
    /// Equals.
    /// </summary>
    public override bool Equals(object obj) {
      Happiness other = obj as Happiness;
      if (other == null) return false;
      if (scaleGrades_ != other.scaleGrades_) {
        if (scaleGrades_.Count != other.scaleGrades_.Count) { return false; }
        for (int ix = 0; ix < scaleGrades_.Count; ix++) {
          if (!scaleGrades_[ix].Equals(other.scaleGrades_[ix])) return false;
        }
      }
      if (settingsByThroneLevel_ != other.settingsByThroneLevel_) {
        if (settingsByThroneLevel_.Count != other.settingsByThroneLevel_.Count) { return false; }
        for (int ix = 0; ix < settingsByThroneLevel_.Count; ix++) {
          if (!settingsByThroneLevel_[ix].Equals(other.settingsByThroneLevel_[ix])) return false;
        }
      }
      if (MinHappinessValue != other.MinHappinessValue) return false;
      if (MaxHappinessValue != other.MaxHappinessValue) return false;
      if (effectDescriptions_ != other.effectDescriptions_) {
        if (effectDescriptions_.Count != other.effectDescriptions_.Count) { return false; }
        for (int ix = 0; ix < effectDescriptions_.Count; ix++) {
          if (!effectDescriptions_[ix].Equals(other.effectDescriptions_[ix])) return false;
        }
      }
      return true;
    }
    
    /// <summary>
    /// Prints the fields in wire order under their field names.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("scaleGrades", scaleGrades_, writer);
      PrintField("settingsByThroneLevel", settingsByThroneLevel_, writer);
      PrintField("minHappinessValue", true, minHappinessValue_, writer);
      PrintField("maxHappinessValue", true, maxHappinessValue_, writer);
      PrintField("effectDescriptions", effectDescriptions_, writer);
    }
  }
  
}
