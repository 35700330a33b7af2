/*
 * Describes map generation for one zone. A CoopMapGeneration holds a zone id, a list of
 * PointTypeToCount limits and a list of CoopPointSlot entries, and each slot lists
 * WeightedCoopContentPoint candidates. Parsing runs from the outside in: each message's stream
 * constructor hands every embedded list to ReadMessageArray with the element type's
 * DefaultInstance, and WriteMessageArray writes them back the same way. The static holder of the
 * same name in Sh.Settings.Proto exposes a null Descriptor, which the static constructor of each
 * message here reads. All fields are readonly, so instances are fixed once built.
 */
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CoopMapGeneration {
    #region Extension registration
    /// <summary>
    /// Has no body, so a registry passed in is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Always null. The message static constructors read it, which makes the runtime initialize
    /// this class first.
    /// </summary>
    internal static readonly object Descriptor = null;
    #endregion
  }
}
namespace Sh.Settings {
  #region Messages
  /// <summary>
  /// Shares its simple name with the static holder above. The static constructor below uses the
  /// fully qualified Sh.Settings.Proto name to reach the holder rather than this class.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopMapGeneration : pb::GeneratedMessageLite<CoopMapGeneration> {
    private static readonly CoopMapGeneration defaultInstance = new CoopMapGeneration();
    private readonly int coopZoneId_;

    /// <summary>
    /// Starts as the cached empty collection, so a stream without field 2 leaves a non-null list.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.PointTypeToCount> typesCountLimits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PointTypeToCount>();

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.CoopPointSlot> slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopPointSlot>();
    private CoopMapGeneration() { }
    
    /// <summary>
    /// Null lists become the cached empty collections. Non-null ones are wrapped by
    /// ReadOnlyCollection rather than copied, so the caller's later edits to them remain visible.
    /// </summary>
    public CoopMapGeneration(int _coopZoneId, scg::IList<global::Sh.Settings.PointTypeToCount> _typesCountLimits, scg::IList<global::Sh.Settings.CoopPointSlot> _slots) {
      coopZoneId_ = _coopZoneId;
      typesCountLimits_ = null == _typesCountLimits ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PointTypeToCount>() : new sco::ReadOnlyCollection<global::Sh.Settings.PointTypeToCount>(_typesCountLimits);
      slots_ = null == _slots ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopPointSlot>() : new sco::ReadOnlyCollection<global::Sh.Settings.CoopPointSlot>(_slots);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint, while 18 (2×8+2) and 26 (3×8+2) are fields 2 and 3 as
    /// length-delimited messages. Tag 0 throws, and unlisted tags go to ParseUnknownField unless
    /// they end a group.
    /// </summary>
    public CoopMapGeneration(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) { switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) { input.CheckLastTagZero(); return; }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: { input.ReadInt32(out coopZoneId_); break; }
          case 18: {
            typesCountLimits_ = input.ReadMessageArray(tag, global::Sh.Settings.PointTypeToCount.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            slots_ = input.ReadMessageArray(tag, global::Sh.Settings.CoopPointSlot.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Restores the empty collection if ReadMessageArray produced null, since
      // TypesCountLimitsNullOrEmpty and SlotsNullOrEmpty read Count directly.
      if (typesCountLimits_ == null) {
        typesCountLimits_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PointTypeToCount>();
      }
      if (slots_ == null) {
        slots_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopPointSlot>();
      }
      input.CheckLastTagZero();
    }
    
    static CoopMapGeneration() {
      // Reads the holder's Descriptor so that class's static initialization has run before this
      // message type is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopMapGeneration.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopMapGeneration(input, extensionRegistry);
    }
    public static CoopMapGeneration DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopMapGeneration DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int CoopZoneId {
      get { return coopZoneId_; }
    }
    
    /// <summary>
    /// True only for a count of zero; the field is not tested for null here.
    /// </summary>
    public bool TypesCountLimitsNullOrEmpty {
      get { return typesCountLimits_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.PointTypeToCount> TypesCountLimitsList {
      get { return typesCountLimits_; }
    }
    
    public bool SlotsNullOrEmpty {
      get { return slots_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CoopPointSlot> SlotsList {
      get { return slots_; }
    }
    
    /// <summary>
    /// The zone id is written even when 0, and each list only when it has items. So the default
    /// instance writes 2 bytes: tag 8 and value 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, coopZoneId_);
      if (typesCountLimits_ != null && typesCountLimits_.Count > 0) {
        output.WriteMessageArray(2, typesCountLimits_);
      }
      if (slots_ != null && slots_.Count > 0) {
        output.WriteMessageArray(3, slots_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each element costs a tag byte, a length varint and its body. With zone 12 and two limits
    /// whose bodies are 4 bytes each, the total is 2 + (1+1+4) × 2 = 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, coopZoneId_);
      if (typesCountLimits_ != null) {
        foreach (global::Sh.Settings.PointTypeToCount element in typesCountLimits_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (slots_ != null) {
        foreach (global::Sh.Settings.CoopPointSlot element in slots_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CoopMapGeneration other = obj as CoopMapGeneration;
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (coopZoneId_ != other.coopZoneId_) return false;
      // Lists that are the same object skip the loop. Otherwise the sizes must match and items are
      // compared pairwise by position, so order matters.
      if (!object.ReferenceEquals(typesCountLimits_, other.typesCountLimits_)) {
        if (typesCountLimits_.Count != other.typesCountLimits_.Count) return false;
        for (int ix=0; ix < typesCountLimits_.Count; ix++) {
          if (!typesCountLimits_[ix].Equals(other.typesCountLimits_[ix])) return false;
        }
      }
      if (!object.ReferenceEquals(slots_, other.slots_)) {
        if (slots_.Count != other.slots_.Count) return false;
        for (int ix=0; ix < slots_.Count; ix++) {
          if (!slots_[ix].Equals(other.slots_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("coopZoneId", true, coopZoneId_, writer);
      PrintField("typesCountLimits", typesCountLimits_, writer);
      PrintField("slots", slots_, writer);
    }
  }
  
  /// <summary>
  /// Pairs a CoopPointType with a count; CoopMapGeneration keeps a list of these as its field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PointTypeToCount : pb::GeneratedMessageLite<PointTypeToCount> {
    private static readonly PointTypeToCount defaultInstance = new PointTypeToCount();
    private readonly int count_;

    /// <summary>
    /// Set to COOP_BATTLE so the default instance and a stream without field 1 both report that
    /// type.
    /// </summary>
    private readonly global::Sh.Settings.CoopPointType type_ = global::Sh.Settings.CoopPointType.COOP_BATTLE;
    private PointTypeToCount() { }
    
    /// <summary>
    /// Takes type before count to follow field numbers 1 and 2, not the order in which the fields
    /// are declared.
    /// </summary>
    public PointTypeToCount(global::Sh.Settings.CoopPointType _type, int _count) {
      type_ = _type;
      count_ = _count;
    }

    public PointTypeToCount(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) { switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) { input.CheckLastTagZero(); return; }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            // Tag 8 is field 1, decoded as an enum varint into type_.
            input.ReadEnum(ref type_);
            break;
          }
          case 16: { input.ReadInt32(out count_); break; }
        }
      }

      input.CheckLastTagZero();
    }
    
    static PointTypeToCount() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopMapGeneration.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PointTypeToCount(input, extensionRegistry);
    }
    public static PointTypeToCount DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PointTypeToCount DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.CoopPointType Type {
      get { return type_; }
    }
    
    public int Count {
      get { return count_; }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Receives both the numeric value, which protobuf encodes as a varint, and the enum value
      // itself.
      output.WriteEnum(1, (int) type_, type_);
      output.WriteInt32(2, count_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      // Type returns type_, so the size matches what WriteTo encodes; a count of 1 adds 2 bytes.
      size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      PointTypeToCount other = obj as PointTypeToCount;
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Enum values are compared directly, with no conversion to their numbers.
      if (type_!= other.type_) return false;
      if (count_!= other.count_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("type", true, type_, writer);
      PrintField("count", true, count_, writer);
    }
  }
  
  /// <summary>
  /// One map point id with its weighted content candidates. CoopMapGeneration holds these as field
  /// 3, and each slot carries its candidates as its own field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CoopPointSlot : pb::GeneratedMessageLite<CoopPointSlot> {
    private static readonly CoopPointSlot defaultInstance = new CoopPointSlot();
    private readonly int pointId_;

    private readonly sco::ReadOnlyCollection<global::Sh.Settings.WeightedCoopContentPoint> contentPoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedCoopContentPoint>();
    private CoopPointSlot() { }
    
    /// <summary>
    /// Same null handling as the other list constructors: null gives the cached empty collection,
    /// and otherwise the list is wrapped without copying.
    /// </summary>
    public CoopPointSlot(int _pointId, scg::IList<global::Sh.Settings.WeightedCoopContentPoint> _contentPoints) {
      pointId_ = _pointId;
      contentPoints_ = null == _contentPoints ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedCoopContentPoint>() : new sco::ReadOnlyCollection<global::Sh.Settings.WeightedCoopContentPoint>(_contentPoints);
    }

    public CoopPointSlot(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) { switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) { input.CheckLastTagZero(); return; }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: { input.ReadInt32(out pointId_); break; }
          // Tag 18 here is this message's field 2, the candidate list, because tag numbers are
          // local to each message type.
          case 18: {
            contentPoints_ = input.ReadMessageArray(tag, global::Sh.Settings.WeightedCoopContentPoint.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Puts the empty collection back if ReadMessageArray returned null, which keeps
      // ContentPointsNullOrEmpty from reading Count on null.
      if (contentPoints_ == null) {
        contentPoints_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeightedCoopContentPoint>();
      }
      input.CheckLastTagZero();
    }
    
    static CoopPointSlot() {
      object.ReferenceEquals(global::Sh.Settings.Proto.CoopMapGeneration.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new CoopPointSlot(input, extensionRegistry);
    }
    public static CoopPointSlot DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CoopPointSlot DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int PointId {
      get { return pointId_; }
    }
    
    public bool ContentPointsNullOrEmpty {
      get { return contentPoints_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.WeightedCoopContentPoint> ContentPointsList {
      get { return contentPoints_; }
    }
    
    /// <summary>
    /// The point id is always written, so a slot with no candidates writes only that id.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, pointId_);
      if (contentPoints_ != null && contentPoints_.Count > 0) {
        output.WriteMessageArray(2, contentPoints_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Point id 7 costs 2 bytes. Each candidate adds a tag byte, a length byte for bodies under 128
    /// bytes, and its body, so two 3-byte candidates bring the total to 2 + 5 × 2 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, pointId_);
      if (contentPoints_ != null) {
        foreach (global::Sh.Settings.WeightedCoopContentPoint element in contentPoints_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      CoopPointSlot other = obj as CoopPointSlot;
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (pointId_!= other.pointId_) return false;
      // Unless both lists are the same object, they are equal only with the same count and
      // pairwise-equal items in the same order.
      if (!object.ReferenceEquals(contentPoints_, other.contentPoints_)) {
        if (contentPoints_.Count != other.contentPoints_.Count) return false;
        for (int ix=0; ix < contentPoints_.Count; ix++) {
          if (!contentPoints_[ix].Equals(other.contentPoints_[ix])) return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pointId", true, pointId_, writer);
      PrintField("contentPoints", contentPoints_, writer);
    }
  }
  
  #endregion
  
}
