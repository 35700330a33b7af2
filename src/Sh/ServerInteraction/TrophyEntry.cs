/*
 * Defines two protocol buffer messages for trophy records and one extension message attached to
 * them. TrophyEntry holds an always-written id and grade, plus an optional receive time, progress,
 * claimed flag and trophy type, and it can carry extensions. The extension registered in Trophy is
 * TourneySeasonTrophyEntry, a list of integer seasons at field 100. PedestalEntry pairs a pedestal
 * id with an optional trophy id. Each message is immutable, is parsed from a coded input stream
 * tag by tag, and is written by WriteTo in the same field order that CalcSerializedSize counts.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {

  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrophyEntry : pb::ExtendableMessageLite<TrophyEntry> {
    private TrophyEntry() {}

    /// <summary>
    /// ReceiveTime must be passed, possibly as null, while progress, claimed and type default to
    /// absent. Each non-null argument sets its presence flag, so an explicit 0 or false still
    /// counts as present.
    /// </summary>
    public TrophyEntry(int _id, int _grade, int? _receiveTime, int? _progress = null, bool? _claimed = null, global::Sh.Settings.Trophy.Types.TrophyType? _type = null) {
      id_ = _id;
      grade_ = _grade;
      if (_receiveTime != null) { receiveTime_ = _receiveTime.Value; hasReceiveTime = true; }
      if (_progress != null) { progress_ = _progress.Value; hasProgress = true; }
      if (_claimed != null) { claimed_ = _claimed.Value; hasClaimed = true; }
      if (_type != null) { type_ = _type.Value; hasType = true; }
    }

    /// <summary>
    /// Tags decode as field number times 8 plus wire type: 8, 16, 24, 32, 40 and 48 are fields 1 to
    /// 6, all read as varints.
    /// </summary>
    public TrophyEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Unknown tags go to ParseUnknownField along with the extension registry the caller
            // supplied.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out grade_);
            break;
          }
          case 24: {
            // Each optional scalar takes its presence flag from the read call's return value.
            hasReceiveTime = input.ReadInt32(out receiveTime_);
            break;
          }
          case 32: {
            hasProgress = input.ReadInt32(out progress_);
            break;
          }
          case 40: {
            hasClaimed = input.ReadBool(out claimed_);
            break;
          }
          case 48: {
            // hasType is set only when ReadEnum returns true; otherwise the field stays absent.
            if (input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
        }
      }

      // Confirms that the last tag read was 0, meaning the stream ended at a message boundary.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Every optional argument is non-null here, so the default instance reports all four optional
    /// fields present, with 0, 0, false and DEFAULT_TROPHY.
    /// </summary>
    private static readonly TrophyEntry defaultInstance = new TrophyEntry(0, 0, 0, 0, false, global::Sh.Settings.Trophy.Types.TrophyType.DEFAULT_TROPHY);
    /// <summary>
    /// Touching Trophy.Descriptor runs Trophy's static constructor, which assigns
    /// TourneySeasonTrophyEntry.Ext.
    /// </summary>
    static TrophyEntry() { object.ReferenceEquals(global::Sh.ServerInteraction.Trophy.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrophyEntry(input, extensionRegistry);
    }

    public static TrophyEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override TrophyEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private int id_;
    public int Id {
      get { return id_; }
    }

    private int grade_;
    public int Grade {
      get { return grade_; }
    }

    private bool hasReceiveTime;
    private int receiveTime_;
    public bool HasReceiveTime {
      get { return hasReceiveTime; }
    }
    public int ReceiveTime {
      get { return receiveTime_; }
    }

    private bool hasProgress;
    private int progress_;
    public bool HasProgress {
      get { return hasProgress; }
    }
    public int Progress {
      get { return progress_; }
    }

    private bool hasClaimed;
    private bool claimed_;
    public bool HasClaimed {
      get { return hasClaimed; }
    }
    public bool Claimed {
      get { return claimed_; }
    }

    private bool hasType;
    private global::Sh.Settings.Trophy.Types.TrophyType type_;
    public bool HasType {
      get { return hasType; }
    }
    public global::Sh.Settings.Trophy.Types.TrophyType Type {
      get { return type_; }
    }

    /// <summary>
    /// The extension writer is created first, and WriteUntil runs after fields 1 to 6. The bound
    /// 536870912 is 2^29, one past the largest legal field number, so all extensions are written
    /// after the regular fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      // Id and Grade are written on every call, even when 0.
      output.WriteInt32(1, Id);
      output.WriteInt32(2, Grade);
      if (hasReceiveTime) {
        output.WriteInt32(3, ReceiveTime);
      }
      if (hasProgress) {
        output.WriteInt32(4, Progress);
      }
      if (hasClaimed) {
        output.WriteBool(5, Claimed);
      }
      if (hasType) {
        output.WriteEnum(6, (int) Type, Type);
      }
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }


    private int CalcSerializedSize() {
      int size = 0;
      // Id and Grade are always counted. An Id of 0 costs 2 bytes (a tag plus a one-byte varint),
      // while a negative value costs 11 bytes, because a negative int32 is sign-extended to a
      // 10-byte varint.
      size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
      size += pb::CodedOutputStream.ComputeInt32Size(2, Grade);
      if (hasReceiveTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ReceiveTime);
      }
      if (hasProgress) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Progress);
      }
      if (hasClaimed) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, Claimed);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) Type);
      }
      // Adds the extension bytes so that the total covers what WriteTo's extension writer emits.
      size += ExtensionsSerializedSize;
      return size;
    }
    /// <summary>
    /// A constant hash, which stays consistent with Equals for any two equal entries.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// An optional field matches only when its presence matches on both sides and, if it is
    /// present, its value matches too. After the own fields, base.Equals has the final say.
    /// </summary>
    public override bool Equals(object obj) {
      TrophyEntry other = obj as TrophyEntry;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (grade_ != other.grade_) return false;
      if (hasReceiveTime != other.hasReceiveTime ||
          (hasReceiveTime && !receiveTime_.Equals(other.receiveTime_))) return false;
      if (hasProgress != other.hasProgress ||
          (hasProgress && !progress_.Equals(other.progress_))) return false;
      if (hasClaimed != other.hasClaimed ||
          (hasClaimed && !claimed_.Equals(other.claimed_))) return false;
      if (hasType != other.hasType ||
          (hasType && !type_.Equals(other.type_))) return false;
      if (!base.Equals(other)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// The base class prints its part after the own fields.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("grade", true, grade_, writer);
      PrintField("receiveTime", hasReceiveTime, receiveTime_, writer);
      PrintField("progress", hasProgress, progress_, writer);
      PrintField("claimed", hasClaimed, claimed_, writer);
      PrintField("type", hasType, type_, writer);
      base.PrintTo(writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TourneySeasonTrophyEntry : pb::GeneratedMessageLite<TourneySeasonTrophyEntry> {
    /// <summary>
    /// Must equal the 100 passed when Ext is built in Trophy's static constructor.
    /// </summary>
    public const int ExtFieldNumber = 100;
    /// <summary>
    /// Ext stays null until Trophy's static constructor has run.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.TrophyEntry, global::Sh.ServerInteraction.TourneySeasonTrophyEntry> Ext;

    /// <summary>
    /// Wraps the caller's list without copying it; a null list becomes the cached empty collection.
    /// </summary>
    public TourneySeasonTrophyEntry(scg::IList<int> _tourneySeasons) {
      tourneySeasons_ = _tourneySeasons == null ? pb::ReadOnlyCollectionsCache.Get<int>()
          : new sco::ReadOnlyCollection<int>(_tourneySeasons);
    }

    public TourneySeasonTrophyEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Field 1 is accepted unpacked (8, varint) or packed (10, length-delimited).
          case 8:
          case 10: {
            tourneySeasons_ = input.ReadInt32Array(tag);
            break;
          }
        }
      }

      // When field 1 never appeared the list is still null, so the empty collection stands in for
      // the Count-based members.
      if (tourneySeasons_ == null) {
        tourneySeasons_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      input.CheckLastTagZero();
    }

    private static readonly TourneySeasonTrophyEntry defaultInstance = new TourneySeasonTrophyEntry((scg::IList<int>) null);
    static TourneySeasonTrophyEntry() { object.ReferenceEquals(global::Sh.ServerInteraction.Trophy.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TourneySeasonTrophyEntry(input, extensionRegistry);
    }

    public static TourneySeasonTrophyEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override TourneySeasonTrophyEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private sco::ReadOnlyCollection<int> tourneySeasons_;
    public bool TourneySeasonsNullOrEmpty {
      get { return tourneySeasons_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> TourneySeasonsList {
      get { return tourneySeasons_; }
    }

    /// <summary>
    /// Nothing is written for an empty list, so the default instance serialises to zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (tourneySeasons_ != null && tourneySeasons_.Count > 0) {
        output.WriteInt32Array(1, tourneySeasons_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }


    /// <summary>
    /// Seasons are counted as unpacked varints with one tag byte each. For [1, 2, 200] that is 1 +
    /// 1 + 2 data bytes plus 3 tag bytes, 7 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      {
        int dataSize = 0;
        foreach (int element in TourneySeasonsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * tourneySeasons_.Count;
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Seasons must match in count and in order; there are no other fields to compare.
    /// </summary>
    public override bool Equals(object obj) {
      TourneySeasonTrophyEntry other = obj as TourneySeasonTrophyEntry;
      if (other == null) return false;
      if(tourneySeasons_.Count != other.tourneySeasons_.Count) { return false; }
      for (int ix=0; ix < tourneySeasons_.Count; ix++) {
        if (!tourneySeasons_[ix].Equals(other.tourneySeasons_[ix])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("tourneySeasons", tourneySeasons_, writer);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PedestalEntry : pb::GeneratedMessageLite<PedestalEntry> {
    private PedestalEntry() {}

    /// <summary>
    /// A non-null _trophyId marks the field present, including a value of 0.
    /// </summary>
    public PedestalEntry(int _pedestalId, int? _trophyId) {
      pedestalId_ = _pedestalId;
      if (_trophyId != null) { trophyId_ = _trophyId.Value; hasTrophyId = true; }
    }

    public PedestalEntry(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out pedestalId_);
            break;
          }
          case 16: {
            // HasTrophyId comes from the read call's result.
            hasTrophyId = input.ReadInt32(out trophyId_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    /// <summary>
    /// Passing 0 rather than null makes the default instance report HasTrophyId as true with
    /// TrophyId 0.
    /// </summary>
    private static readonly PedestalEntry defaultInstance = new PedestalEntry(0, 0);
    static PedestalEntry() { object.ReferenceEquals(global::Sh.ServerInteraction.Trophy.Descriptor, null); }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new PedestalEntry(input, extensionRegistry);
    }

    public static PedestalEntry DefaultInstance {
      get { return defaultInstance; }
    }

    public override PedestalEntry DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private int pedestalId_;
    public int PedestalId {
      get { return pedestalId_; }
    }

    private bool hasTrophyId;
    private int trophyId_;
    public bool HasTrophyId {
      get { return hasTrophyId; }
    }
    public int TrophyId {
      get { return trophyId_; }
    }

    /// <summary>
    /// PedestalId is always written, TrophyId only when present, so an absent trophy id and a
    /// trophy id of 0 produce different bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, PedestalId);
      if (hasTrophyId) {
        output.WriteInt32(2, TrophyId);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }


    /// <summary>
    /// PedestalEntry(7, 3) sizes to 4 bytes: two one-byte tags and two one-byte varints.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, PedestalId);
      if (hasTrophyId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, TrophyId);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Trophy id presence must match on both sides before the values are compared.
    /// </summary>
    public override bool Equals(object obj) {
      PedestalEntry other = obj as PedestalEntry;
      if (other == null) return false;
      if (pedestalId_ != other.pedestalId_) return false;
      if (hasTrophyId != other.hasTrophyId ||
          (hasTrophyId && !trophyId_.Equals(other.trophyId_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("pedestalId", true, pedestalId_, writer);
      PrintField("trophyId", hasTrophyId, trophyId_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
