/*
 * Defines two immutable protocol buffer lite messages for settings. ThroneRoomRestriction holds a
 * level, an optional TimeInterval for healing and a list of RoomLimits, and each RoomLimits holds
 * an article id, a count and a maximum grade. Values come either from the public constructors or
 * from the stream constructors, which read tagged fields until the input ends.
 * ThroneRoomRestriction parses each nested entry through RoomLimits.Create on its default
 * instance. WriteTo encodes the fields in field-number order, and SerializedSize uses the same
 * per-field rules. Both static constructors touch ThroneRoom.Descriptor so that type is
 * initialized before either message is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ThroneRoomRestriction : pb::GeneratedMessageLite<ThroneRoomRestriction> {
    /// <summary>
    /// Shared empty message: level 0, no heal settings, and an empty limits list from the null
    /// branch of the public constructor.
    /// </summary>
    private static readonly ThroneRoomRestriction defaultInstance = new ThroneRoomRestriction(0, null, null);

    private readonly int level_;
    private readonly sco::ReadOnlyCollection<RoomLimits> limits_;
    private readonly TimeInterval healSettings_;

    private ThroneRoomRestriction() { limits_ = pb::ReadOnlyCollectionsCache.Get<RoomLimits>(); }

    /// <summary>
    /// ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
    /// _limits show through this message.
    /// </summary>
    public ThroneRoomRestriction(int _level, TimeInterval _healSettings, scg::IList<RoomLimits> _limits) {
      level_ = _level;
      limits_ = _limits == null ? pb::ReadOnlyCollectionsCache.Get<RoomLimits>() : new sco::ReadOnlyCollection<RoomLimits>(_limits);
      healSettings_ = _healSettings;
    }

    public ThroneRoomRestriction(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    uint tag;
                // A tag is field number times 8 plus wire type: 8 is field 1 as a varint, 18 is
                // field 2 length-delimited (2*8+2), and 26 is field 3 length-delimited (3*8+2).
                while (input.ReadTag(out tag)) {
          switch(tag) {
            // Tag 0 is never valid in protobuf, so it raises an error instead of being skipped.
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            default: {
              // An end-group tag ends this message when it is embedded as a group, keeping the
              // fields read so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              // Unrecognized tags are handed to ParseUnknownField, and when it consumes them
              // reading goes on with the next tag.
              if (ParseUnknownField(input, extensionRegistry, tag)) {
                continue;
              }
              
              break;
            }
            case 8: {
              input.ReadInt32(out level_);
              break;
            }
            case 18: {
              // Reads the run of field-2 entries, each built through RoomLimits.Create, and
              // replaces limits_ with the result.
              limits_ = input.ReadMessageArray(tag, Sh.Settings.RoomLimits.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              healSettings_ = input.ReadMessage(TimeInterval.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // When field 2 never appeared, the list falls back to the shared empty collection so Count
        // can be read.
        if (limits_ == null) {
          limits_ = pb::ReadOnlyCollectionsCache.Get<RoomLimits>();
        }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Reading ThroneRoom.Descriptor forces that type's static setup to run first; the comparison
    /// result is discarded.
    /// </summary>
    static ThroneRoomRestriction() {
      object.ReferenceEquals(global::Sh.Settings.ThroneRoom.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new ThroneRoomRestriction(input, extensionRegistry);
    }
    public static ThroneRoomRestriction DefaultInstance {
      get { return defaultInstance; }
    }

    public override ThroneRoomRestriction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int Level {
      get { return level_; }
    }
    
    /// <summary>
    /// True when the list has no entries; it reads Count directly.
    /// </summary>
    public bool LimitsNullOrEmpty {
      get { return limits_.Count == 0; }
    }
    
    public sco::ReadOnlyCollection<RoomLimits> LimitsList {
      get { return limits_; }
    }
    
    public TimeInterval HealSettings {
      get { return healSettings_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Level is written even when 0, while limits are written only when non-empty and heal
      // settings only when present.
      output.WriteInt32(1, level_);
      if (limits_ != null && limits_.Count > 0) {
        output.WriteMessageArray(2, limits_);
      }
      if (healSettings_ != null) {
        output.WriteMessage(3, healSettings_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Sums tag bytes plus payload bytes for each field. For level 5, field 1 costs one tag byte
    /// and one varint byte, 2 in all; a negative level costs 11, since a negative int32 is
    /// sign-extended to a ten-byte varint. Each limits entry adds its own tag, length prefix and
    /// body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, level_);
      if (limits_ != null) {
        foreach(RoomLimits element in limits_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      if (healSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, healSettings_);
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, which stays consistent with Equals because equal messages get
    /// the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    public override bool Equals(object obj) {
      ThroneRoomRestriction other_ = obj as ThroneRoomRestriction;
      if (other_ == null) return false;
      if (level_ != other_.level_) return false;
      // Lists that are the same object count as equal without a scan; otherwise they must match in
      // length and, position by position, in each entry's Equals.
      if (limits_ != other_.limits_) {
        if (limits_.Count != other_.limits_.Count) return false;
        for (int ix=0; ix < limits_.Count; ix++) {
          if (!limits_[ix].Equals(other_.limits_[ix])) return false;
        }
      }
      // Heal settings match when both are null or when this side's Equals accepts the other's
      // value.
      if ((healSettings_ == null && other_.healSettings_ != null) || (healSettings_ != null && !healSettings_.Equals(other_.healSettings_))) return false;
      return true;
    }

    /// <summary>
    /// Writes each field by name into writer, in field-number order.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("level", true, level_, writer);
      PrintField("limits", limits_, writer);
      PrintField("healSettings", true, healSettings_, writer);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoomLimits : pb::GeneratedMessageLite<RoomLimits> {
    private static readonly RoomLimits defaultInstance = new RoomLimits(0, 0, 0);

    private readonly int articleId_;
    private readonly int count_;
    private readonly int maxGrade_;

    private RoomLimits() {}

    public RoomLimits(int _articleId, int _count, int _maxGrade) {
      articleId_ = _articleId;
      count_ = _count;
      maxGrade_ = _maxGrade;
    }

    /// <summary>
    /// All three fields are varints: tags 8, 16 and 24 are fields 1, 2 and 3 (field*8+0).
    /// </summary>
    public RoomLimits(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    uint tag;
                while (input.ReadTag(out tag)) {
          switch(tag) {
            case 0:
              throw pb::InvalidProtocolBufferException.InvalidTag();
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                input.CheckLastTagZero();
                return;
              }
              if (ParseUnknownField(input, extensionRegistry, tag)) {
                continue;
              }
              
              break;
            }
            case 8: {
              input.ReadInt32(out articleId_);
              break;
            }
            case 16: {
              input.ReadInt32(out count_);
              break;
            }
            case 24: {
              input.ReadInt32(out maxGrade_);
              break;
            }
          }
        }
        
      input.CheckLastTagZero();
    }

    static RoomLimits() {
      object.ReferenceEquals(global::Sh.Settings.ThroneRoom.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new RoomLimits(input, extensionRegistry);
    }
    public static RoomLimits DefaultInstance {
      get { return defaultInstance; }
    }

    public override RoomLimits DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    
    public int ArticleId {
      get { return articleId_; }
    }
    
    public int Count {
      get { return count_; }
    }
    
    public int MaxGrade {
      get { return maxGrade_; }
    }
    /// <summary>
    /// All three fields are written every time, zeros included, so a default RoomLimits still
    /// encodes to 6 bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, articleId_);
      output.WriteInt32(2, count_);
      output.WriteInt32(3, maxGrade_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, articleId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, count_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, maxGrade_);
      return size;
    }
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }

    /// <summary>
    /// Compares the three ints in turn, and any difference returns false.
    /// </summary>
    public override bool Equals(object obj) {
      RoomLimits other_ = obj as RoomLimits;
      if (other_ == null) return false;
      if (articleId_ != other_.articleId_) return false;
      if (count_ != other_.count_) return false;
      if (maxGrade_ != other_.maxGrade_) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("articleId", true, articleId_, writer);
      PrintField("count", true, count_, writer);
      PrintField("maxGrade", true, maxGrade_, writer);
    }
  }
  #endregion
  
}

#endregion Designer generated code
