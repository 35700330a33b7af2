// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.ServerInteraction {
  /// <summary>
  /// One side of a battle: the player, the clan and the waves.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class OpponentInfo : pb::GeneratedMessageLite<OpponentInfo> {
    /// <summary>
    /// The default instance has id and level 0, a null name and clan, and the shared empty wave
    /// collection, because its list argument is null.
    /// </summary>
    private static readonly OpponentInfo defaultInstance = new OpponentInfo(0, null, 0, null, null);

    private readonly int id_;
    private readonly string name_;
    private readonly int level_;
    private readonly global::Sh.ServerInteraction.ClanInfo clan_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.WaveInfo> waveInfos_;

    private OpponentInfo() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public OpponentInfo(int _id, string _name, int _level, global::Sh.ServerInteraction.ClanInfo _clan = null, scg::IList<global::Sh.ServerInteraction.WaveInfo> _waveInfos = null) {
      id_ = _id;
      name_ = _name;
      level_ = _level;
      clan_ = _clan;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later changes to
      // that list show through WaveInfosList.
      waveInfos_ = _waveInfos == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.WaveInfo>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.WaveInfo>(_waveInfos);
    }

    /// <summary>
    /// Reads tags until the input ends or an end-group tag arrives. A tag is the field number times
    /// 8 plus the wire type, so 8 and 24 are fields 1 and 3 as varints, and 18, 34 and 42 are
    /// fields 2, 4 and 5 as length-delimited data. Fields may come in any order, and a field seen
    /// twice keeps its last value.
    /// </summary>
    public OpponentInfo(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A tag of 0 is never valid on the wire, so parsing stops with an exception.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is read as a group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags not listed here go to ParseUnknownField instead of failing the parse.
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
          case 24: {
            input.ReadInt32(out level_);
            break;
          }
          case 34: {
            clan_ = input.ReadMessage<global::Sh.ServerInteraction.ClanInfo>(global::Sh.ServerInteraction.ClanInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            // Each tag-42 occurrence assigns waveInfos_ from ReadMessageArray's result.
            waveInfos_ = input.ReadMessageArray<global::Sh.ServerInteraction.WaveInfo>(tag, global::Sh.ServerInteraction.WaveInfo.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // If tag 42 never appeared, the list is still null here, and replacing it with the shared
      // empty collection lets WaveInfosCount, WriteTo and Equals use Count safely.
      if (waveInfos_ == null) {
        waveInfos_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.WaveInfo>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OpponentInfo(input, extensionRegistry);
    }

    public static OpponentInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override OpponentInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int NameFieldNumber = 2;
    public string Name {
      get { return name_; }
    }

    public const int LevelFieldNumber = 3;
    public int Level {
      get { return level_; }
    }

    public const int ClanFieldNumber = 4;
    public global::Sh.ServerInteraction.ClanInfo Clan {
      get { return clan_; }
    }

    public const int WaveInfosFieldNumber = 5;
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.WaveInfo> WaveInfosList {
      get { return waveInfos_; }
    }
    public int WaveInfosCount {
      get { return waveInfos_.Count; }
    }
    /// <summary>
    /// Only the count is checked, because both public constructors leave waveInfos_ non-null.
    /// </summary>
    public bool WaveInfosNullOrEmpty {
      get { return waveInfos_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The field numbers match the FieldNumber constants: id 1, name 2, level 3, clan 4,
      // waveInfos 5.
      output.WriteInt32(1, id_);
      if (name_ != null) {
        output.WriteString(2, name_);
      }
      output.WriteInt32(3, level_);
      if (clan_ != null) {
        output.WriteMessage(4, clan_);
      }
      // An empty list writes nothing, so on reading it becomes the shared empty collection again.
      if (waveInfos_.Count > 0) {
        output.WriteMessageArray(5, waveInfos_);
      }
    }

    /// <summary>
    /// Sums each field's encoded size with the same field numbers WriteTo uses, and counts each
    /// wave element separately with its own tag 5.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeStringSize(2, name_);
        size += pb::CodedOutputStream.ComputeInt32Size(3, level_);
        size += pb::CodedOutputStream.ComputeMessageSize(4, clan_);
        foreach (global::Sh.ServerInteraction.WaveInfo element in waveInfos_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
        return size;
      }
    }

    /// <summary>
    /// Every instance hashes to 0. This still agrees with Equals, since equal messages always get
    /// equal hashes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares all five fields. The clan is compared through ClanInfo's Equals, and the waves
    /// element by element in order, so the same waves in a different order are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      OpponentInfo other = obj as OpponentInfo;
      if (other == null) return false;
      if (!object.Equals(id_, other.id_)) return false;
      if (!object.Equals(name_, other.name_)) return false;
      if (!object.Equals(level_, other.level_)) return false;
      if (!object.Equals(clan_, other.clan_)) return false;
      if (waveInfos_.Count != other.waveInfos_.Count) return false;
      for (int i = 0; i < waveInfos_.Count; i++) {
        if (!object.Equals(waveInfos_[i], other.waveInfos_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("name", true, name_, writer);
      PrintField("level", true, level_, writer);
      PrintField("clan", true, clan_, writer);
      // The list uses the overload that takes no presence flag, unlike the scalar fields above.
      PrintField("waveInfos", waveInfos_, writer);
    }
  }
}
