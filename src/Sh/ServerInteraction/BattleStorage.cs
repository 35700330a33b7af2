/*
 * Holds two read-only lists of BattleEntry messages, attacks as field 1 and defends as field 2,
 * and converts them to and from the protocol buffer wire format. After either constructor, neither
 * list is null: missing input becomes the shared empty collection from ReadOnlyCollectionsCache.
 * The Count-based properties and Equals depend on this. WriteTo and CalcSerializedSize walk the
 * same lists with the same field numbers, so an empty list adds no bytes to either.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using scom = global::System.Collections.ObjectModel;

namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BattleStorage : pb::GeneratedMessageLite<BattleStorage> {
    private static readonly BattleStorage defaultInstance;
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleEntry> attacks_;
    private readonly scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleEntry> defends_;

    /// <summary>
    /// A null list becomes the cached empty collection. A non-null list is wrapped rather than
    /// copied, because ReadOnlyCollection is a view, so later changes to the caller's list show
    /// through this message.
    /// </summary>
    public BattleStorage(scg::IList<global::Sh.ServerInteraction.BattleEntry> _attacks, scg::IList<global::Sh.ServerInteraction.BattleEntry> _defends) {
      attacks_ = _attacks == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleEntry>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleEntry>(_attacks);
      defends_ = _defends == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleEntry>() : new scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleEntry>(_defends);
    }

    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with the length-delimited wire type. ReadMessageArray
    /// receives the tag and builds BattleEntry elements from its default instance.
    /// </summary>
    public BattleStorage(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          case 10:
            attacks_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleEntry>(tag, global::Sh.ServerInteraction.BattleEntry.DefaultInstance, extensionRegistry);
            break;
          case 18:
            defends_ = input.ReadMessageArray<global::Sh.ServerInteraction.BattleEntry>(tag, global::Sh.ServerInteraction.BattleEntry.DefaultInstance, extensionRegistry);
            break;
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
        }
      }
      // A list that was absent from the input is still null at this point. Replacing it with the
      // cached empty collection keeps both lists non-null, so the properties can read Count
      // without a null check.
      if (attacks_ == null) {
        attacks_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleEntry>();
      }
      if (defends_ == null) {
        defends_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.BattleEntry>();
      }
      input.CheckLastTagZero();
    }

    static BattleStorage() {
      // Passing null for both lists gives the default instance two cached empty collections.
      defaultInstance = new BattleStorage(null, null);
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new BattleStorage(input, extensionRegistry);
    }

    public static BattleStorage DefaultInstance {
      get { return defaultInstance; }
    }

    public override BattleStorage DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// True when the list has zero entries; the list itself is never null here.
    /// </summary>
    public bool AttacksNullOrEmpty {
      get { return attacks_.Count == 0; }
    }

    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleEntry> AttacksList {
      get { return attacks_; }
    }

    public bool DefendsNullOrEmpty {
      get { return defends_.Count == 0; }
    }

    public scom::ReadOnlyCollection<global::Sh.ServerInteraction.BattleEntry> DefendsList {
      get { return defends_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Empty lists write nothing, so a message with no entries serializes to zero bytes, which
      // matches CalcSerializedSize.
      if (attacks_ != null && attacks_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.BattleEntry>(1, attacks_);
      }
      if (defends_ != null && defends_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.BattleEntry>(2, defends_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    private int CalcSerializedSize() {
      int size = 0;
      // Each element adds its tag, its length prefix and its own encoded size. For example, two
      // attack entries and one defend entry give three ComputeMessageSize terms.
      if (attacks_ != null) {
        foreach (global::Sh.ServerInteraction.BattleEntry element in attacks_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (defends_ != null) {
        foreach (global::Sh.ServerInteraction.BattleEntry element in defends_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      BattleStorage other = obj as BattleStorage;
      if (other == null) return false;
      // If both collections are the same reference, such as the cached empty list, the element
      // loop is skipped. Otherwise the counts must match and entries are compared pairwise in
      // order, so the same entries in a different order are unequal.
      if (attacks_ != other.attacks_) {
        if (attacks_.Count != other.attacks_.Count) return false;
        for (int i = 0; i < attacks_.Count; i++) {
          if (!attacks_[i].Equals(other.attacks_[i])) return false;
        }
      }
      if (defends_ != other.defends_) {
        if (defends_.Count != other.defends_.Count) return false;
        for (int i = 0; i < defends_.Count; i++) {
          if (!defends_[i].Equals(other.defends_[i])) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Prints attacks first and then defends, using the base PrintField overload for lists.
      PrintField<global::Sh.ServerInteraction.BattleEntry>("attacks", attacks_, writer);
      PrintField<global::Sh.ServerInteraction.BattleEntry>("defends", defends_, writer);
    }
  }
}
