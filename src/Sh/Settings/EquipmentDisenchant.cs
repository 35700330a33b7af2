// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// The craft pieces that disenchanting equipment of one rarity gives.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EquipmentDisenchant : pb::GeneratedMessageLite<EquipmentDisenchant> {
    /// <summary>
    /// Pairs a rarity with the list of piece packs that disenchanting it yields; the pair is
    /// immutable once built and converts to and from the protocol-buffers wire format. Both
    /// constructors leave pieces_ as a non-null read-only collection, using the shared cached empty
    /// one when nothing is supplied. PiecesList, PiecesCount and the write and size code can
    /// therefore use it without null checks. WriteTo and SerializedSize walk the same fields in
    /// field-number order and must change together.
    /// </summary>
    private static readonly EquipmentDisenchant defaultInstance = new EquipmentDisenchant(default(global::Sh.Settings.Rarity), null);

    private readonly global::Sh.Settings.Rarity rarity_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.PiecePack> pieces_;

    private EquipmentDisenchant() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public EquipmentDisenchant(global::Sh.Settings.Rarity _rarity, scg::IList<global::Sh.Settings.PiecePack> _pieces = null) {
      rarity_ = _rarity;
      // ReadOnlyCollection wraps the caller's list rather than copying it, so later edits the
      // caller makes to that list show through PiecesList.
      pieces_ = _pieces == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PiecePack>() : new sco::ReadOnlyCollection<global::Sh.Settings.PiecePack>(_pieces);
    }

    public EquipmentDisenchant(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadEnum(ref rarity_);
            break;
          }
          // Tag 18 is field 2 with the length-delimited wire type (2 << 3 | 2). The tag is passed
          // on, and the returned collection replaces pieces_ wholesale.
          case 18: {
            pieces_ = input.ReadMessageArray<global::Sh.Settings.PiecePack>(tag, global::Sh.Settings.PiecePack.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Without field 2 in the input, pieces_ is still null here, and swapping in the shared empty
      // collection keeps the non-null rule.
      if (pieces_ == null) {
        pieces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PiecePack>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new EquipmentDisenchant(input, extensionRegistry);
    }

    public static EquipmentDisenchant DefaultInstance {
      get { return defaultInstance; }
    }

    public override EquipmentDisenchant DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int RarityFieldNumber = 1;
    public global::Sh.Settings.Rarity Rarity {
      get { return rarity_; }
    }

    public const int PiecesFieldNumber = 2;
    public sco::ReadOnlyCollection<global::Sh.Settings.PiecePack> PiecesList {
      get { return pieces_; }
    }
    public int PiecesCount {
      get { return pieces_.Count; }
    }
    /// <summary>
    /// Only Count is tested, which works because pieces_ is never null after construction.
    /// </summary>
    public bool PiecesNullOrEmpty {
      get { return pieces_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      output.WriteEnum(1, (int) rarity_, rarity_);
      // An empty list writes nothing, so a message with no pieces reads back through the null
      // fallback in the parser as an empty list.
      if (pieces_.Count > 0) {
        output.WriteMessageArray(2, pieces_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) rarity_);
        // Each element costs its tag byte, a varint length and its own body. An empty list adds 0,
        // matching WriteTo skipping it.
        foreach (global::Sh.Settings.PiecePack element in pieces_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      EquipmentDisenchant other = obj as EquipmentDisenchant;
      if (other == null) return false;
      if (!object.Equals(rarity_, other.rarity_)) return false;
      // Lists compare by length, then element by element in order, so the same packs in a
      // different order make the messages unequal.
      if (pieces_.Count != other.pieces_.Count) return false;
      for (int i = 0; i < pieces_.Count; i++) {
        if (!object.Equals(pieces_[i], other.pieces_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("rarity", true, rarity_, writer);
      PrintField("pieces", pieces_, writer);
    }
  }
}
