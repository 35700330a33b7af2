// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// A unit kind that the server generates units from: potential range, stat intervals, sex weights and default item groups.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class GeneratedUnit : pb::GeneratedMessageLite<GeneratedUnit> {
    /// <summary>
    /// Describes generated unit kinds as immutable protocol-buffers messages. GeneratedUnit holds
    /// an id, an optional IntRange potential and three repeated lists: stat intervals, sex weights
    /// and item groups. Each DefaultItemGroup holds a list of RestrictedItem entries.
    /// GeneratedUnit's parser reads field 5 through ReadMessageArray with
    /// DefaultItemGroup.DefaultInstance, whose Create runs DefaultItemGroup's own stream
    /// constructor, so the groups are parsed nested inside the unit. Every list is non-null after
    /// either constructor, and WriteTo and SerializedSize must walk the same fields in the same
    /// order.
    /// </summary>
    private static readonly GeneratedUnit defaultInstance = new GeneratedUnit(0, null, null, null, null);

    private readonly int id_;
    private readonly global::Sh.Settings.IntRange potential_;
    /// <summary>
    /// Stat intervals keep wire order; this class neither sorts nor deduplicates them.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.StatInterval> stats_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.SexWeight> sexWeights_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.DefaultItemGroup> defaultItemGroups_;

    private GeneratedUnit() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public GeneratedUnit(int _id, global::Sh.Settings.IntRange _potential = null, scg::IList<global::Sh.Settings.StatInterval> _stats = null, scg::IList<global::Sh.Settings.SexWeight> _sexWeights = null, scg::IList<global::Sh.Settings.DefaultItemGroup> _defaultItemGroups = null) {
      id_ = _id;
      // The potential is kept as given, including null, and WriteTo then leaves out field 2.
      potential_ = _potential;
      // Each supplied list is wrapped rather than copied, so the caller's later edits show through
      // the matching List property.
      stats_ = _stats == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatInterval>() : new sco::ReadOnlyCollection<global::Sh.Settings.StatInterval>(_stats);
      sexWeights_ = _sexWeights == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SexWeight>() : new sco::ReadOnlyCollection<global::Sh.Settings.SexWeight>(_sexWeights);
      defaultItemGroups_ = _defaultItemGroups == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefaultItemGroup>() : new sco::ReadOnlyCollection<global::Sh.Settings.DefaultItemGroup>(_defaultItemGroups);
    }

    /// <summary>
    /// Tags are (field &lt;&lt; 3) | wire type: 8 is field 1 as a varint, and 18, 26, 34 and 42 are
    /// fields 2 to 5 length-delimited. Any other tag goes to ParseUnknownField, including a known
    /// field number sent with another wire type.
    /// </summary>
    public GeneratedUnit(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out id_);
            break;
          }
          case 18: {
            // A second tag 18 replaces the earlier potential rather than combining with it.
            potential_ = input.ReadMessage<global::Sh.Settings.IntRange>(global::Sh.Settings.IntRange.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            // Each time this case runs, its result replaces stats_, so the list holds whatever the
            // last call returned.
            stats_ = input.ReadMessageArray<global::Sh.Settings.StatInterval>(tag, global::Sh.Settings.StatInterval.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            sexWeights_ = input.ReadMessageArray<global::Sh.Settings.SexWeight>(tag, global::Sh.Settings.SexWeight.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            defaultItemGroups_ = input.ReadMessageArray<global::Sh.Settings.DefaultItemGroup>(tag, global::Sh.Settings.DefaultItemGroup.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // Lists whose tag never appeared are still null here. These three checks give each one the
      // shared empty collection, so the Count properties and loops never meet null.
      if (stats_ == null) {
        stats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.StatInterval>();
      }
      if (sexWeights_ == null) {
        sexWeights_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SexWeight>();
      }
      if (defaultItemGroups_ == null) {
        defaultItemGroups_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DefaultItemGroup>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GeneratedUnit(input, extensionRegistry);
    }

    public static GeneratedUnit DefaultInstance {
      get { return defaultInstance; }
    }

    public override GeneratedUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int IdFieldNumber = 1;
    public int Id {
      get { return id_; }
    }

    public const int PotentialFieldNumber = 2;
    public global::Sh.Settings.IntRange Potential {
      get { return potential_; }
    }

    public const int StatsFieldNumber = 3;
    public sco::ReadOnlyCollection<global::Sh.Settings.StatInterval> StatsList {
      get { return stats_; }
    }
    public int StatsCount {
      get { return stats_.Count; }
    }
    /// <summary>
    /// This is true exactly when Count is 0; despite the name, the list itself is never null.
    /// </summary>
    public bool StatsNullOrEmpty {
      get { return stats_.Count == 0; }
    }

    public const int SexWeightsFieldNumber = 4;
    public sco::ReadOnlyCollection<global::Sh.Settings.SexWeight> SexWeightsList {
      get { return sexWeights_; }
    }
    public int SexWeightsCount {
      get { return sexWeights_.Count; }
    }
    public bool SexWeightsNullOrEmpty {
      get { return sexWeights_.Count == 0; }
    }

    public const int DefaultItemGroupsFieldNumber = 5;
    public sco::ReadOnlyCollection<global::Sh.Settings.DefaultItemGroup> DefaultItemGroupsList {
      get { return defaultItemGroups_; }
    }
    public int DefaultItemGroupsCount {
      get { return defaultItemGroups_.Count; }
    }
    public bool DefaultItemGroupsNullOrEmpty {
      get { return defaultItemGroups_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fields go out in ascending number order, the same order as the parser's cases and
      // SerializedSize.
      output.WriteInt32(1, id_);
      if (potential_ != null) {
        output.WriteMessage(2, potential_);
      }
      // An empty list writes nothing and reads back as empty through the parser's null fallback,
      // so after a round trip an empty list and a never-set one look the same.
      if (stats_.Count > 0) {
        output.WriteMessageArray(3, stats_);
      }
      if (sexWeights_.Count > 0) {
        output.WriteMessageArray(4, sexWeights_);
      }
      if (defaultItemGroups_.Count > 0) {
        output.WriteMessageArray(5, defaultItemGroups_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // For example, id 5, no lists and a potential with a 4-byte body sum to 2 (tag plus varint
        // 5) + 1 + 1 + 4 (tag, length, body) = 8 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
        size += pb::CodedOutputStream.ComputeMessageSize(2, potential_);
        foreach (global::Sh.Settings.StatInterval element in stats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
        foreach (global::Sh.Settings.SexWeight element in sexWeights_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
        foreach (global::Sh.Settings.DefaultItemGroup element in defaultItemGroups_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      GeneratedUnit other = obj as GeneratedUnit;
      if (other == null) return false;
      if (!object.Equals(id_, other.id_)) return false;
      if (!object.Equals(potential_, other.potential_)) return false;
      // Each list compares by length first, then pairwise in order, so the same stats in another
      // order make two units unequal; the first difference ends the check.
      if (stats_.Count != other.stats_.Count) return false;
      for (int i = 0; i < stats_.Count; i++) {
        if (!object.Equals(stats_[i], other.stats_[i])) return false;
      }
      if (sexWeights_.Count != other.sexWeights_.Count) return false;
      for (int i = 0; i < sexWeights_.Count; i++) {
        if (!object.Equals(sexWeights_[i], other.sexWeights_[i])) return false;
      }
      if (defaultItemGroups_.Count != other.defaultItemGroups_.Count) return false;
      for (int i = 0; i < defaultItemGroups_.Count; i++) {
        if (!object.Equals(defaultItemGroups_[i], other.defaultItemGroups_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("potential", true, potential_, writer);
      PrintField("stats", stats_, writer);
      PrintField("sexWeights", sexWeights_, writer);
      PrintField("defaultItemGroups", defaultItemGroups_, writer);
    }
  }

  /// <summary>
  /// A group of items of which a generated unit gets one at random.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DefaultItemGroup : pb::GeneratedMessageLite<DefaultItemGroup> {
    /// <summary>
    /// An empty group, which is passed to ReadMessageArray when a GeneratedUnit parses field 5.
    /// </summary>
    private static readonly DefaultItemGroup defaultInstance = new DefaultItemGroup(null);

    /// <summary>
    /// Items keep wire order; nothing in this class picks among them.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.RestrictedItem> items_;

    private DefaultItemGroup() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public DefaultItemGroup(scg::IList<global::Sh.Settings.RestrictedItem> _items = null) {
      items_ = _items == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RestrictedItem>() : new sco::ReadOnlyCollection<global::Sh.Settings.RestrictedItem>(_items);
    }

    /// <summary>
    /// Only tag 10 (field 1, length-delimited) is read into a field. Anything else goes to
    /// ParseUnknownField, and an end-group tag returns early after CheckLastTagZero.
    /// </summary>
    public DefaultItemGroup(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 10: {
            items_ = input.ReadMessageArray<global::Sh.Settings.RestrictedItem>(tag, global::Sh.Settings.RestrictedItem.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      // items_ is null only when tag 10 never appeared, and the shared empty collection takes its
      // place.
      if (items_ == null) {
        items_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RestrictedItem>();
      }
      input.CheckLastTagZero();
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new DefaultItemGroup(input, extensionRegistry);
    }

    public static DefaultItemGroup DefaultInstance {
      get { return defaultInstance; }
    }

    public override DefaultItemGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int ItemsFieldNumber = 1;
    public sco::ReadOnlyCollection<global::Sh.Settings.RestrictedItem> ItemsList {
      get { return items_; }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    public bool ItemsNullOrEmpty {
      get { return items_.Count == 0; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // A group with no items writes zero bytes of its own. Nested in a GeneratedUnit it still
      // costs 2 bytes there: the field-5 tag and a zero length.
      if (items_.Count > 0) {
        output.WriteMessageArray(1, items_);
      }
    }

    public override int SerializedSize {
      get {
        int size = 0;
        // Each item adds its tag, a varint length and its body; zero items give 0, matching
        // WriteTo.
        foreach (global::Sh.Settings.RestrictedItem element in items_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        return size;
      }
    }

    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      DefaultItemGroup other = obj as DefaultItemGroup;
      if (other == null) return false;
      // Items compare in order through their own Equals, so two empty groups are equal.
      if (items_.Count != other.items_.Count) return false;
      for (int i = 0; i < items_.Count; i++) {
        if (!object.Equals(items_[i], other.items_[i])) return false;
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("items", items_, writer);
    }
  }
}
