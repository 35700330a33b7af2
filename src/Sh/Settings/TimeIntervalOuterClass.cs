/*
 * Defines immutable settings messages that each parse themselves from a protocol buffer stream,
 * write themselves back, compare by field values and print their fields. Each parsing constructor
 * loops over wire tags and switches on the combined field-number-and-wire-type value. Tags it does
 * not recognise go to ParseUnknownField, and the loop stops at the end of the stream or at an
 * end-group tag. Serialized size is recomputed from the current fields on every SerializedSize
 * read, and WriteTo emits the fields in field-number order. VariableDamage also offers a Builder
 * that copies an instance so its range can be swapped.
 */
#pragma warning disable 1591, 0612, 3021
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
   #region Messages
  /// <summary>
  /// Holds two int32 fields, interval as field 1 and value as field 2, with no presence flag for
  /// either, so both are written even when zero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TimeInterval : pb::GeneratedMessageLite<TimeInterval> {
    /// <summary>
    /// Shared instance with both fields zero; DefaultInstance and DefaultInstanceForType both
    /// return this one object.
    /// </summary>
    private static readonly TimeInterval defaultInstance = new TimeInterval(0, 0);
    private readonly int interval_;
    private readonly int value_;
    private TimeInterval() { }

    public TimeInterval(int _interval, int _value) {
      this.interval_ = _interval;
      this.value_ = _value;
    }

    /// <summary>
    /// Each case assigns rather than merges, so when a field occurs more than once the later
    /// occurrence overwrites the earlier one.
    /// </summary>
    public TimeInterval(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint readTag;
      while (input.ReadTag(out readTag)) {
        // A tag is the field number shifted left three bits, OR'd with the wire type, so 8 is
        // field 1 as a varint and 16 is field 2 as a varint.
        switch (readTag) {
          // Tag 0 is never valid in the protobuf wire format, so parsing aborts with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message early, which lets the same constructor read a
            // body nested as a group.
            if (pb::WireFormat.IsEndGroupTag(readTag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag is passed to ParseUnknownField together with the extension registry,
            // instead of failing the parse.
            ParseUnknownField(input, extensionRegistry, readTag);
            break;
          }
          case 8: {
            input.ReadInt32(out interval_);
            break;
          }
          case 16: {
            input.ReadInt32(out value_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading Common.Descriptor forces that type's static initialisation before this message is
    /// first used; the comparison result is discarded.
    /// </summary>
    static TimeInterval() { object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new TimeInterval(input, extensionRegistry); }
    public static TimeInterval DefaultInstance {
      get { return defaultInstance; }
    }

    public override TimeInterval DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int Interval {
      get { return interval_; }
    }

    public int Value {
      get { return value_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, interval_);
      output.WriteInt32(2, value_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // ComputeInt32Size counts a one-byte tag plus the varint, and negative ints are
      // sign-extended to ten varint bytes, so an interval of -1 costs 11 bytes while 5 costs 2.
      size += pb::CodedOutputStream.ComputeInt32Size(1, interval_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, value_);
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which stays consistent with Equals because equal instances
    /// always share that hash.
    /// </summary>
    public override int GetHashCode() {
      int _hash = 0;
      return _hash;
    }

    /// <summary>
    /// Equality is by field value, not by reference; null or an object of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      TimeInterval other = obj as TimeInterval;
      if (other == null) return false;
      if (interval_ != other.interval_) return false;
      if (value_ != other.value_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("interval", true, interval_, writer);
      PrintField("value", true, value_, writer);
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Holds repeated string tags (field 2), an int32 limit (field 3) and a string description (field
  /// 4); field 1 is neither read nor written here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CounterInfo : pb::GeneratedMessageLite<CounterInfo> {
    /// <summary>
    /// The default instance has limit 0 and a null description, and because null tags map to the
    /// shared empty collection, it has zero tags.
    /// </summary>
    private static readonly CounterInfo defaultInstance = new CounterInfo(0, null, null);
    private readonly sco::ReadOnlyCollection<string> tags_;
    private readonly int limit_;
    private readonly string description_;
    private CounterInfo() { tags_ = pb::ReadOnlyCollectionsCache.Get<string>(); }

    public CounterInfo(int _limit, string _description, scg::IList<string> _tags) {
      // ReadOnlyCollection wraps the caller's list without copying it, so later changes to that
      // list show through this message; null becomes the cached empty collection.
      this.tags_ = _tags == null ? pb::ReadOnlyCollectionsCache.Get<string>() : new sco::ReadOnlyCollection<string>(_tags);
      this.limit_ = _limit;
      this.description_ = _description;
    }

    public CounterInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint readTag;
      while (input.ReadTag(out readTag)) {
        switch (readTag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(readTag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, readTag);
            break;
          }
          // Tag 18 is field 2, length-delimited; ReadStringArray receives the tag, and its result
          // replaces tags_ outright.
          case 18: {
            tags_ = input.ReadStringArray(readTag);
            break;
          }
          // Tag 24 is field 3 as a varint, and tag 34 below is field 4, length-delimited.
          case 24: {
            input.ReadInt32(out limit_);
            break;
          }
          case 34: {
            input.ReadString(out description_);
            break;
          }
        }
      }
      
      // After the loop, a tags field that never appeared is replaced by the shared empty
      // collection so the getters, Equals and size code can read Count.
      if (tags_ == null) {
      tags_ = pb::ReadOnlyCollectionsCache.Get<string>();
      }
      input.CheckLastTagZero();
    }

    static CounterInfo() { object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new CounterInfo(input, extensionRegistry); }
    public static CounterInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override CounterInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// True only for an empty list; Count is read directly because the constructors map null to the
    /// empty collection.
    /// </summary>
    public bool TagsNullOrEmpty {
      get { return tags_.Count == 0; }
    }
    public sco::ReadOnlyCollection<string> TagsList {
      get { return tags_; }
    }

    public int Limit {
      get { return limit_; }
    }

    public string Description {
      get { return description_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Tags are omitted entirely when empty, whereas limit and description are written
      // unconditionally.
      if (tags_ != null && tags_.Count > 0) {
        output.WriteStringArray(2, tags_);
      }
      output.WriteInt32(3, limit_);
      output.WriteString(4, description_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        // Example: tags "ab" and "c" give sizes 3 (a length byte plus two) and 2, so dataSize is
        // 5, and adding one tag byte per element brings the field to 7.
        foreach (string element in TagsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // One byte per element stands for the field-2 tag, which fits in a single byte because 18
        // is below 128.
        size += tags_.Count;
      }
      size += pb::CodedOutputStream.ComputeInt32Size(3, limit_);
      size += pb::CodedOutputStream.ComputeStringSize(4, description_);
      return size;
    }
    public override int GetHashCode() {
      int _hash = 0;
      return _hash;
    }

    public override bool Equals(object obj) {
      CounterInfo other = obj as CounterInfo;
      if (other == null) return false;
      // Identical list references skip the loop; otherwise lengths and then each string are
      // compared in order, so the same tags in another order are unequal.
      if (tags_ != other.tags_) {
        if (tags_.Count != other.tags_.Count) return false;
        for (int ix = 0; ix < tags_.Count; ix++) {
            if (tags_[ix] != other.tags_[ix]) return false;
        }
      }
      if (limit_ != other.limit_) return false;
      // String != compares contents, and two null descriptions count as equal.
      if (description_ != other.description_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("tags", tags_, writer);
      PrintField("limit", true, limit_, writer);
      PrintField("description", true, description_, writer);
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Holds a float USD price (field 1) and three store SKU strings for Android, iOS and Steam
  /// (fields 2 to 4), all written every time.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RealPurchase : pb::GeneratedMessageLite<RealPurchase> {
    private static readonly RealPurchase defaultInstance = new RealPurchase(0F, null, null, null);
    private readonly float priceUSD_;
    private readonly string androidSku_;
    private readonly string iosSku_;
    private readonly string steamSku_;
    private RealPurchase() { }

    public RealPurchase(float _priceUSD, string _androidSku, string _iosSku, string _steamSku) {
      this.priceUSD_ = _priceUSD;
      this.androidSku_ = _androidSku;
      this.iosSku_ = _iosSku;
      this.steamSku_ = _steamSku;
    }

    public RealPurchase(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint readTag;
      while (input.ReadTag(out readTag)) {
        switch (readTag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(readTag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, readTag);
            break;
          }
          // Tag 13 is field 1 with wire type 5, a fixed 32-bit value matching ReadFloat; tags 18,
          // 26 and 34 are the length-delimited fields 2, 3 and 4.
          case 13: {
            input.ReadFloat(out priceUSD_);
            break;
          }
          case 18: {
            input.ReadString(out androidSku_);
            break;
          }
          case 26: {
            input.ReadString(out iosSku_);
            break;
          }
          case 34: {
            input.ReadString(out steamSku_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static RealPurchase() { object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new RealPurchase(input, extensionRegistry); }
    public static RealPurchase DefaultInstance {
      get { return defaultInstance; }
    }

    public override RealPurchase DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public float PriceUSD {
      get { return priceUSD_; }
    }

    public string AndroidSku {
      get { return androidSku_; }
    }

    public string IosSku {
      get { return iosSku_; }
    }

    public string SteamSku {
      get { return steamSku_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteFloat(1, priceUSD_);
      output.WriteString(2, androidSku_);
      output.WriteString(3, iosSku_);
      output.WriteString(4, steamSku_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      // A float field always costs its one-byte tag plus four fixed bytes, so the price adds 5
      // bytes whatever its value.
      size += pb::CodedOutputStream.ComputeFloatSize(1, priceUSD_);
      size += pb::CodedOutputStream.ComputeStringSize(2, androidSku_);
      size += pb::CodedOutputStream.ComputeStringSize(3, iosSku_);
      size += pb::CodedOutputStream.ComputeStringSize(4, steamSku_);
      return size;
    }
    public override int GetHashCode() {
      int _hash = 0;
      return _hash;
    }

    public override bool Equals(object obj) {
      RealPurchase other = obj as RealPurchase;
      if (other == null) return false;
      // Prices are compared with float !=, under which 0 and -0 are equal and NaN matches nothing,
      // not even NaN.
      if (priceUSD_ != other.priceUSD_) return false;
      if (androidSku_ != other.androidSku_) return false;
      if (iosSku_ != other.iosSku_) return false;
      if (steamSku_ != other.steamSku_) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("priceUSD", true, priceUSD_, writer);
      PrintField("androidSku", true, androidSku_, writer);
      PrintField("iosSku", true, iosSku_, writer);
      PrintField("steamSku", true, steamSku_, writer);
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Holds a skeleton string (field 1), repeated int32 equipment ids (field 2) and an optional
  /// float scale (field 3) whose presence is tracked apart from its value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MobSkeletonVisual : pb::GeneratedMessageLite<MobSkeletonVisual> {
    /// <summary>
    /// The default instance passes 0.6 explicitly, so unlike an instance parsed without field 3, it
    /// reports HasSkeletonScale as true.
    /// </summary>
    private static readonly MobSkeletonVisual defaultInstance = new MobSkeletonVisual(null, null, 0.6F);
    private readonly string skeleton_;
    private readonly sco::ReadOnlyCollection<int> equipmentIds_;
    private readonly bool hasSkeletonScale;
    /// <summary>
    /// Scale falls back to 0.6 when never set, and HasSkeletonScale stays false in that case.
    /// </summary>
    private readonly float skeletonScale_ = 0.6F;
    private MobSkeletonVisual() { equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>(); }

    public MobSkeletonVisual(string _skeleton, scg::IList<int> _equipmentIds, float? _skeletonScale) {
      this.skeleton_ = _skeleton;
      this.equipmentIds_ = _equipmentIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_equipmentIds);
      // Only a non-null scale marks the field present; null leaves the value at 0.6 and the flag
      // false.
      if (_skeletonScale != null) {
        this.skeletonScale_ = _skeletonScale.Value;
        this.hasSkeletonScale = true;
      }
    }

    public MobSkeletonVisual(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint readTag;
      while (input.ReadTag(out readTag)) {
        switch (readTag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(readTag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, readTag);
            break;
          }
          case 10: {
            input.ReadString(out skeleton_);
            break;
          }
          // Tag 16 is field 2 as a single varint, and tag 18 is field 2 length-delimited, the
          // packed form; both go to ReadInt32Array along with the tag that was seen.
          case 16:
          case 18: {
            equipmentIds_ = input.ReadInt32Array(readTag);
            break;
          }
          // Tag 29 is field 3 as fixed 32-bit; the presence flag takes ReadFloat's return value
          // rather than being set to true directly.
          case 29: {
            hasSkeletonScale = input.ReadFloat(out skeletonScale_);
            break;
          }
        }
      }
      
      if (equipmentIds_ == null) {
      equipmentIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    static MobSkeletonVisual() { object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new MobSkeletonVisual(input, extensionRegistry); }
    public static MobSkeletonVisual DefaultInstance {
      get { return defaultInstance; }
    }

    public override MobSkeletonVisual DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public string Skeleton {
      get { return skeleton_; }
    }

    public bool EquipmentIdsNullOrEmpty {
      get { return equipmentIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> EquipmentIdsList {
      get { return equipmentIds_; }
    }

    public bool HasSkeletonScale {
      get { return hasSkeletonScale; }
    }
    public float SkeletonScale {
      get { return skeletonScale_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, skeleton_);
      if (equipmentIds_ != null && equipmentIds_.Count > 0) {
        output.WriteInt32Array(2, equipmentIds_);
      }
      // Scale is written only when present, so a message parsed without field 3 does not gain one
      // when written again.
      if (this.hasSkeletonScale) {
        output.WriteFloat(3, skeletonScale_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, skeleton_);
      {
        int dataSize = 0;
        foreach (int element in EquipmentIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per id. Example: ids 1 and 300 encode as varints of 1 and 2 bytes, so
        // dataSize 3 plus 2 tag bytes gives 5.
        size += equipmentIds_.Count;
      }
      if (hasSkeletonScale) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, skeletonScale_);
      }
      return size;
    }
    public override int GetHashCode() {
      int _hash = 0;
      return _hash;
    }

    public override bool Equals(object obj) {
      MobSkeletonVisual other = obj as MobSkeletonVisual;
      if (other == null) return false;
      if (skeleton_ != other.skeleton_) return false;
      if (equipmentIds_ != other.equipmentIds_) {
        if (equipmentIds_.Count != other.equipmentIds_.Count) return false;
        for (int ix = 0; ix < equipmentIds_.Count; ix++) {
            if (!equipmentIds_[ix].Equals(other.equipmentIds_[ix])) return false;
        }
      }
      // Scales are compared only when both sides have one, so stored values are ignored when
      // neither does; float.Equals treats NaN as equal to NaN, unlike the != used for
      // RealPurchase's price.
      if (this.hasSkeletonScale != other.hasSkeletonScale || (this.hasSkeletonScale && !skeletonScale_.Equals(other.skeletonScale_))) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("skeleton", true, skeleton_, writer);
      PrintField("equipmentIds", equipmentIds_, writer);
      // The flag arguments make skeletonScale print only when present, while skeleton is always
      // printed.
      PrintField("skeletonScale", hasSkeletonScale, skeletonScale_, writer);
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Wraps a single repeated int32 field (field 1) as an ordered list that can hold duplicates.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IntSet : pb::GeneratedMessageLite<IntSet> {
    /// <summary>
    /// Built from null, so the default instance holds the shared empty collection.
    /// </summary>
    private static readonly IntSet defaultInstance = new IntSet(null);
    private readonly sco::ReadOnlyCollection<int> values_;
    public IntSet(scg::IList<int> _values) {
      this.values_ = _values == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_values);
    }

    public IntSet(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint readTag;
      while (input.ReadTag(out readTag)) {
        switch (readTag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(readTag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, readTag);
            break;
          }
          // Tag 8 is field 1 as a varint and tag 10 is field 1 length-delimited; either goes to
          // ReadInt32Array, whose result replaces any earlier list.
          case 8:
          case 10: {
            values_ = input.ReadInt32Array(readTag);
            break;
          }
        }
      }
      
      if (values_ == null) {
      values_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    static IntSet() { object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new IntSet(input, extensionRegistry); }
    public static IntSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override IntSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool ValuesNullOrEmpty {
      get { return values_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> ValuesList {
      get { return values_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, and CalcSerializedSize then returns 0, so the default
      // instance serializes to zero bytes.
      if (values_ != null && values_.Count > 0) {
        output.WriteInt32Array(1, values_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in ValuesList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += values_.Count;
      }
      return size;
    }
    public override int GetHashCode() {
      int _hash = 0;
      return _hash;
    }

    public override bool Equals(object obj) {
      IntSet other = obj as IntSet;
      if (other == null) return false;
      // Order and duplicates matter: [1,2] differs from [2,1], and [1,1] differs from [1].
      if (values_ != other.values_) {
        if (values_.Count != other.values_.Count) return false;
        for (int ix = 0; ix < values_.Count; ix++) {
            if (!values_[ix].Equals(other.values_[ix])) return false;
        }
      }

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("values", values_, writer);
    }
  }
  #endregion
  #region Messages
  /// <summary>
  /// Combines a damage type enum (field 1) with an IntRange (field 2) and an optional
  /// IntRangeRandom (field 3); a nested message that is absent stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VariableDamage : pb::GeneratedMessageLite<VariableDamage> {
    /// <summary>
    /// The default has type UNKNOWN_DAMAGE and no ranges at all.
    /// </summary>
    private static readonly VariableDamage defaultInstance = new VariableDamage(global::Sh.Settings.DamageType.UNKNOWN_DAMAGE, null, null);
    private readonly global::Sh.Settings.DamageType type_;
    private readonly global::Sh.Settings.IntRange valueRange_;
    private readonly global::Sh.Settings.IntRangeRandom valueRangeRandom_;
    private VariableDamage() { }

    /// <summary>
    /// The random range defaults to null, which HasValueRangeRandom reports as absent.
    /// </summary>
    public VariableDamage(global::Sh.Settings.DamageType _type, global::Sh.Settings.IntRange _valueRange, global::Sh.Settings.IntRangeRandom _valueRangeRandom = null) {
      this.type_ = _type;
      this.valueRange_ = _valueRange;
      this.valueRangeRandom_ = _valueRangeRandom;
    }

    public VariableDamage(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint readTag;
      while (input.ReadTag(out readTag)) {
        switch (readTag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(readTag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, readTag);
            break;
          }
          // Tag 8 is field 1 as a varint, read into type_ by reference through ReadEnum; tags 18
          // and 26 are the length-delimited nested messages.
          case 8: {
            input.ReadEnum(ref type_);
            break;
          }
          case 18: {
            // Each nested message is parsed from its type's DefaultInstance with the same
            // registry, and a repeated occurrence replaces the earlier one rather than merging
            // into it.
            valueRange_ = input.ReadMessage(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            valueRangeRandom_ = input.ReadMessage(global::Sh.Settings.IntRangeRandom.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }

    static VariableDamage() { object.ReferenceEquals(global::Sh.Settings.Common.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new VariableDamage(input, extensionRegistry); }
    public static VariableDamage DefaultInstance {
      get { return defaultInstance; }
    }

    public override VariableDamage DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public global::Sh.Settings.DamageType Type {
      get { return type_; }
    }

    public global::Sh.Settings.IntRange ValueRange {
      get { return valueRange_; }
    }

    public bool HasValueRangeRandom {
      get { return valueRangeRandom_ != null; }
    }
    public global::Sh.Settings.IntRangeRandom ValueRangeRandom {
      get { return valueRangeRandom_; }
    }

    /// <summary>
    /// Copies all three fields into a builder; this instance is unchanged because its fields are
    /// readonly.
    /// </summary>
    public Builder ToBuilder() {
      return new Builder(this);
    }

    /// <summary>
    /// Copies the fields of a damage so that its range can be replaced before building again.
    /// </summary>
    public new sealed class Builder {
      private global::Sh.Settings.DamageType type_;
      private global::Sh.Settings.IntRange valueRange_;
      private global::Sh.Settings.IntRangeRandom valueRangeRandom_;

      /// <summary>
      /// Takes the prototype's references as they are, so nested range messages are shared between
      /// the old instance and any built one.
      /// </summary>
      internal Builder(VariableDamage prototype) {
        type_ = prototype.type_;
        valueRange_ = prototype.valueRange_;
        valueRangeRandom_ = prototype.valueRangeRandom_;
      }

      /// <summary>
      /// The property and SetValueRange write the same field; SetValueRange returns the builder so
      /// calls can chain into Build.
      /// </summary>
      public global::Sh.Settings.IntRange ValueRange {
        get { return valueRange_; }
        set { valueRange_ = value; }
      }

      public Builder SetValueRange(global::Sh.Settings.IntRange value) {
        valueRange_ = value;
        return this;
      }

      /// <summary>
      /// Each call creates a new instance from the current builder fields, with type and random
      /// range always those of the prototype, since nothing here changes them.
      /// </summary>
      public VariableDamage Build() {
        return new VariableDamage(type_, valueRange_, valueRangeRandom_);
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The enum is always written, UNKNOWN_DAMAGE included, while each range is written only when
      // non-null.
      output.WriteEnum(1, (int)type_, type_);
      if (valueRange_ != null) {
        output.WriteMessage(2, valueRange_);
      }
      if (valueRangeRandom_ != null) {
        output.WriteMessage(3, valueRangeRandom_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int)Type);
      if (valueRange_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, valueRange_);
      }
      if (valueRangeRandom_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, valueRangeRandom_);
      }
      return size;
    }
    public override int GetHashCode() {
      int _hash = 0;
      return _hash;
    }

    public override bool Equals(object obj) {
      VariableDamage other = obj as VariableDamage;
      if (other == null) return false;
      if (type_ != other.type_) return false;
      // Comparison is null-aware: two nulls are equal, a single null is not, and otherwise the
      // nested message's own Equals decides.
      if (valueRange_ == null ? other.valueRange_ != null : !valueRange_.Equals(other.valueRange_)) return false;
      if (valueRangeRandom_ == null ? other.valueRangeRandom_ != null : !valueRangeRandom_.Equals(other.valueRangeRandom_)) return false;

      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("valueRange", true, valueRange_, writer);
      // valueRange is always passed as present, even when null, whereas valueRangeRandom is
      // printed only when set.
      PrintField("valueRangeRandom", valueRangeRandom_ != null, valueRangeRandom_, writer);
    }
  }
  #endregion
  
}
#pragma warning restore 1591, 0612, 3021
