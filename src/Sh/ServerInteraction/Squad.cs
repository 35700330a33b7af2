/*
 * Holds an immutable squad message made of a list of unit entries and an optional hero, in the
 * protocol buffer wire format. One constructor builds it from values and another parses it from a
 * coded input stream. The static default instance is built from a null list and a null hero. Field
 * 1 carries the units and field 2 the hero, both when parsing and in WriteTo, CalcSerializedSize
 * and PrintTo. Equals compares the units element by element and the heroes by value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;
namespace Sh.ServerInteraction {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Squad : pb::GeneratedMessageLite<Squad> {
    private static readonly Squad defaultInstance;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry> units_;
    private readonly global::Sh.ServerInteraction.HeroView hero_;

    public Squad(scg::IList<Sh.ServerInteraction.UnitEntry> _units, Sh.ServerInteraction.HeroView _hero) {
      // A null list becomes the cached empty collection. Any other list is wrapped in a read-only
      // view.
      units_ = _units == null ? pb::ReadOnlyCollectionsCache.Get<Sh.ServerInteraction.UnitEntry>() : new sco::ReadOnlyCollection<Sh.ServerInteraction.UnitEntry>(_units);
      hero_ = _hero;
    }

    public Squad(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of the input, which ends the loop.
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0: {
            // A tag of 0 is never a valid field key.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              // An end-group tag ends this message early. This return skips the empty-list
              // fallback below, so units_ stays null if no units were read before it.
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with the length-delimited wire type: (1 << 3) | 2.
          case 10: {
            sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry> more = input.ReadMessageArray<global::Sh.ServerInteraction.UnitEntry>(tag, global::Sh.ServerInteraction.UnitEntry.DefaultInstance, extensionRegistry);
            // Field 1 may appear several times, and each later batch is appended after the earlier
            // ones. For example, batches of 2 and then 3 entries give 5 entries in arrival order.
            if (units_ == null) {
              units_ = more;
            } else {
              scg::List<global::Sh.ServerInteraction.UnitEntry> all = new scg::List<global::Sh.ServerInteraction.UnitEntry>(units_);
              all.AddRange(more);
              units_ = new sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry>(all);
            }
            break;
          }
          // Tag 18 is (2 << 3) | 2. If the hero appears twice, the later one replaces the earlier
          // one.
          case 18: {
            hero_ = input.ReadMessage<global::Sh.ServerInteraction.HeroView>(global::Sh.ServerInteraction.HeroView.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }

      // Input without units still leaves a non-null, empty list.
      if (units_ == null) {
        units_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.UnitEntry>();
      }
      input.CheckLastTagZero();
    }

    static Squad() {
      defaultInstance = new Squad((scg::IList<global::Sh.ServerInteraction.UnitEntry>)null, null);
      // The comparison result is discarded, so this line matters only for the effect of reading
      // Battle.Descriptor.
      object.ReferenceEquals(global::Sh.ServerInteraction.Battle.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Squad(input, extensionRegistry);
    }

    public static Squad DefaultInstance {
      get { return defaultInstance; }
    }

    public override Squad DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public bool UnitsNullOrEmpty {
      get { return units_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.UnitEntry> UnitsList {
      get { return units_; }
    }

    public bool HasHero {
      get { return hero_ != null; }
    }
    public global::Sh.ServerInteraction.HeroView Hero {
      get { return hero_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size computed here is not used by this method.
      CalcSerializedSize();
      // An empty list writes nothing and parses back as the cached empty collection.
      if (units_ != null && units_.Count > 0) {
        output.WriteMessageArray<global::Sh.ServerInteraction.UnitEntry>(1, units_);
      }
      if (hero_ != null) {
        output.WriteMessage(2, hero_);
      }
    }

    public override int SerializedSize {
      get {
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = 0;
      if (units_ != null) {
        foreach (global::Sh.ServerInteraction.UnitEntry element in units_) {
          // Each entry adds its own key, length prefix and body size.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (hero_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, hero_);
      }
      return size;
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      Squad other = obj as Squad;
      if (other == null) return false;
      // When both sides share the same collection, the element loop is skipped. Otherwise the
      // counts must match and each pair must be equal in order.
      if (units_ != other.units_) {
        if (units_.Count != other.units_.Count) return false;
        for (int ix = 0; ix < units_.Count; ix++) {
          if (!units_[ix].Equals(other.units_[ix])) return false;
        }
      }
      // Two squads without a hero count as equal on this field.
      if (hero_ == null) {
        if (other.hero_ != null) return false;
      } else if (!hero_.Equals(other.hero_)) return false;
      return true;
    }
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.ServerInteraction.UnitEntry>("units", units_, writer);
      // The hero is printed only when it is present.
      PrintField("hero", hero_ != null, hero_, writer);
    }
  }
}

#endregion

#pragma warning restore 1591, 0612
