/*
 * Represents an immutable protocol buffer message with a chat type, a list of rarities and a
 * cooldown, built either from values or by parsing a coded stream. The parsing constructor fills
 * the readonly fields tag by tag and puts a shared empty collection in place of absent rarities.
 * WriteTo and SerializedSize emit and measure fields 1 to 3 in order, while Equals compares field
 * by field and PrintTo renders the three named fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SharingItemsInfoToChat : pb::GeneratedMessageLite<SharingItemsInfoToChat> {
    private SharingItemsInfoToChat() { rarities_ = pb::ReadOnlyCollectionsCache.Get<Rarity>(); }
    
    /// <summary>
    /// The default has the GLOBAL chat type and zero cooldown, and because null is passed it gets
    /// the shared empty rarities collection.
    /// </summary>
    private static readonly SharingItemsInfoToChat defaultInstance = new SharingItemsInfoToChat(global::Sh.ServerInteraction.ChatType.GLOBAL, 0, null);

    static SharingItemsInfoToChat() {
      // Reads a static field of GlobalSettings so that its static initialization has run before
      // this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
    }

    public SharingItemsInfoToChat(global::Sh.ServerInteraction.ChatType _chatType, int _cooldown,
                             scg::IList<Sh.Settings.Rarity> _rarities)
    {
      chatType_ = _chatType;
      // A null list becomes the shared empty collection; otherwise the caller's list is wrapped,
      // not copied, so later changes to it show through.
      rarities_ = _rarities == null ? pb::ReadOnlyCollectionsCache.Get<Rarity>() : new sco::ReadOnlyCollection<Rarity>(_rarities);
      cooldown_ = _cooldown;
    }

    public SharingItemsInfoToChat(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // A tag is the field number shifted left three bits plus the wire type: 8 is field 1 varint,
      // 16 and 18 are field 2 as a single varint or a length-delimited packed run, and 24 is field
      // 3 varint.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag ends this message when it is nested as a group; other unrecognised
            // tags are skipped through ParseUnknownField.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadEnum(ref chatType_);
            break;
          }
          case 16:
          case 18: {
            rarities_ = input.ReadEnumArray<Rarity>(tag);
            break;
          }
          case 24: {
            input.ReadInt32(out cooldown_);
            break;
          }
        }
      }

      // Fields missing from the stream keep their defaults: GLOBAL and zero come from the field
      // initializers, and rarities gets the shared empty collection here.
      if (rarities_ == null) {
        rarities_ = pb::ReadOnlyCollectionsCache.Get<Rarity>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new SharingItemsInfoToChat(input, extensionRegistry);
    }

    public static SharingItemsInfoToChat DefaultInstance { get { return defaultInstance; } }

    public override SharingItemsInfoToChat DefaultInstanceForType { get { return DefaultInstance; } }

    private readonly sco::ReadOnlyCollection<Sh.Settings.Rarity> rarities_;
    private readonly int cooldown_;
    private readonly global::Sh.ServerInteraction.ChatType chatType_ = global::Sh.ServerInteraction.ChatType.GLOBAL;

    public global::Sh.ServerInteraction.ChatType ChatType {
      get { return chatType_; }
    }

    public bool RaritiesNullOrEmpty {
      get { return rarities_.Count == 0; }
    }

    public sco::ReadOnlyCollection<Sh.Settings.Rarity> RaritiesList {
      get { return rarities_; }
    }
    public int Cooldown {
      get { return cooldown_; }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteEnum(1, (int) chatType_, chatType_);
      // Field 2 is left out entirely when there are no rarities, matching the size calculation.
      if (rarities_.Count > 0) {
        output.WriteEnumArray(2, rarities_);
      }
      output.WriteInt32(3, cooldown_);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int serialized = 0;
      // The chat type and cooldown are counted even at default values, since WriteTo always writes
      // them.
      serialized += pb::CodedOutputStream.ComputeEnumSize(1, (int) ChatType);
      int raritiesSerializedSize = 0;
      if (rarities_.Count > 0) {
        foreach (Rarity element in rarities_) {
          raritiesSerializedSize += pb::CodedOutputStream
            .ComputeEnumSizeNoTag((int) element);
        }
        serialized += raritiesSerializedSize;
        // Adds one tag byte per element, because tag 16 fits in one varint byte; two rarities with
        // values under 128 give 1 + 1 + 2 = 4 bytes.
        serialized += rarities_.Count;
      }
      serialized += pb::CodedOutputStream.ComputeInt32Size(3, cooldown_);
      return serialized;
    }

    public override int GetHashCode() {
      // Every instance hashes to 0, so equal instances always share a hash, and so do unequal
      // ones.
      return 0;
    }
    
    public override bool Equals(object obj) {
      SharingItemsInfoToChat other = obj as SharingItemsInfoToChat;
      if (other == null) {
        return false;
      }
      if (chatType_ != other.chatType_) return false;
      // The same collection reference skips the loop; otherwise both lists must match in length
      // and then element by element in order.
      if (rarities_ != other.rarities_) {
        if (rarities_.Count != other.rarities_.Count) {
          return false;
        }
        for (int ix = 0; ix < rarities_.Count; ix++) {
          if (rarities_[ix] != other.rarities_[ix]) {
            return false;
          }
        }
      }

      if (cooldown_ != other.cooldown_) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("chatType", true, chatType_, writer);
      PrintField("rarities", rarities_, writer);
      PrintField("cooldown", true, cooldown_, writer);
    }
  }
}
#endregion Designer generated code
