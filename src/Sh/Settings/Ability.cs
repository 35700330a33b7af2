/*
 * Defines two immutable protocol buffer lite messages. The first describes when an ability stops:
 * a stop type, an optional count and a list of tags. The second holds an included and an excluded
 * tag list. Each message is built either from explicit values or by parsing a coded input stream
 * tag by tag, and its readonly fields never change after construction. Serialization skips empty
 * lists and an absent count, and the size calculation follows the same rules; equality compares
 * field by field, while every instance reports the same hash code.
 */
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbilityStopTrigger : Google.ProtocolBuffers.GeneratedMessageLite<AbilityStopTrigger> {
    /// <summary>
    /// Leaves type_ at its zero value and hasCount false, and sets an empty tag list so tags_ is
    /// not null.
    /// </summary>
    private AbilityStopTrigger() { tags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>(); }
    /// <summary>
    /// A null _count leaves HasCount false, and any non-null value, including 0, sets it, so
    /// presence is tracked apart from the number. A null _tags becomes the cached empty collection;
    /// otherwise the caller's list is wrapped in a ReadOnlyCollection, which is a read-only view
    /// over that list rather than a copy.
    /// </summary>
    public AbilityStopTrigger(global::Sh.Settings.AbilityStopType _type, int? _count, global::System.Collections.Generic.IList<global::Sh.Settings.Ability.Types.Tag> _tags) {
      type_ = _type;
      if (_count != null) {
        count_ = _count.Value;
        hasCount = true;
      }
      tags_ = _tags == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>()  : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_tags);
    }
    /// <summary>
    /// The default instance passes a count of 0 rather than null, so its HasCount is true and
    /// WriteTo emits field 2 with the value 0.
    /// </summary>
    private static readonly AbilityStopTrigger defaultInstance = new AbilityStopTrigger(global::Sh.Settings.AbilityStopType.APPLY_DEFAULT_ATTACK, 0, null);
    /// <summary>
    /// Reading Abilities.Descriptor makes that class's static initialization run; the comparison
    /// result itself is discarded.
    /// </summary>
    static AbilityStopTrigger() { object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null); }

    /// <summary>
    /// Reads tags until the stream reports none left. Each tag is the field number shifted left
    /// three bits plus the wire type: 8 is field 1 as a varint, 16 is field 2 as a varint, and 24
    /// and 26 are field 3 as a single varint or as a length-delimited packed block. Tag 0 throws,
    /// an end-group tag ends this message early, and any other tag goes to ParseUnknownField.
    /// </summary>
    public AbilityStopTrigger(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0: {
          throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 8: {
          input.ReadEnum(ref type_);
          break;
        }
        case 16: {
          // hasCount takes the return value of ReadInt32, so it records whether a value was
          // actually read.
          hasCount = input.ReadInt32(out count_);
          break;
        }
        case 24:
        case 26: {
          // The tag is passed on so that ReadEnumArray can tell the single-value form from the
          // packed form.
          tags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
          break;
        }
      }
      }

      // When field 3 is absent from the input, tags_ is still null at this point. The fallback
      // restores the non-null rule that TagsNullOrEmpty, WriteTo and Equals rely on when they read
      // tags_.Count.
      if ((object)tags_ == null) {
        tags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }

      input.CheckLastTagZero();
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new AbilityStopTrigger(input, extensionRegistry); }
    public static AbilityStopTrigger DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AbilityStopTrigger DefaultInstanceForType {
      get { return global::Sh.Settings.AbilityStopTrigger.DefaultInstance; }
    }
    
    private readonly global::Sh.Settings.AbilityStopType type_;
    public global::Sh.Settings.AbilityStopType Type {
      get { return type_; }
    }
    
    private readonly bool hasCount;
    private readonly int count_;
    public bool HasCount {
      get { return hasCount; }
    }
    public int Count {
      get { return count_; }
    }
    
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> tags_;
    public bool TagsNullOrEmpty {
      get { return tags_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> TagsList {
      get { return tags_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 1 has no presence flag and is written on every call, so even the zero enum value
      // appears in the output.
      output.WriteEnum(1, (int) type_, type_);
      if (hasCount) {
        output.WriteInt32(2, count_);
      }
      // An empty list writes nothing for field 3, so an empty list and an absent list serialize
      // the same way.
      if (tags_.Count > 0) {
        output.WriteEnumArray(3, tags_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Counts field 1 always and field 2 only when hasCount is set. For tags it adds each value's
    /// varint size plus one tag byte per element. For example, tags with values 3 and 200 take 1 +
    /// 2 data bytes plus 2 tag bytes, which is 5 bytes for field 3.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized = 0;
      serialized += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSize(1, (int) Type);
      if (hasCount) {
        serialized += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, count_);
      }
      {
        int dataSize = 0;
        if (tags_.Count > 0) {
          foreach (global::Sh.Settings.Ability.Types.Tag element in tags_) {
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          serialized += dataSize;
          serialized += 1 * tags_.Count;
        }
      }
      return serialized;
    }
    
    /// <summary>
    /// Every instance returns 0, so equal instances always share a hash code, and hash-based
    /// collections fall back to Equals for each comparison.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      global::Sh.Settings.AbilityStopTrigger other = obj as global::Sh.Settings.AbilityStopTrigger;
      if (other == null) return false;
      if (type_ != other.type_) {
        return false;
      }
      // count_ is compared only when both sides have a count, so two instances without one match
      // whatever their stored count_ holds.
      if (hasCount != other.hasCount || (hasCount && !count_.Equals(other.count_))) {
        return false;
      }
      // When both fields hold the same reference, the element loop is skipped; otherwise the lists
      // must match in length and in order.
      if (tags_ != other.tags_) {
        if (tags_.Count != other.tags_.Count) {
          return false;
        }
        for (int ix=0; ix < tags_.Count; ix++) {
          if (tags_[ix] != other.tags_[ix]) return false;
        }
      }
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      // type is always printed, while count passes hasCount as its presence flag.
      PrintField("type", true, type_, writer);
      PrintField("count", hasCount, count_, writer);
      PrintField("tags", tags_, writer);
    }
  }

  /// <summary>
  /// Holds an included and an excluded tag list as read-only collections that are non-null after
  /// the value constructor or a parse that reaches the end of input. The default instance has both
  /// lists empty, so it writes zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class AbililtyFilters : Google.ProtocolBuffers.GeneratedMessageLite<AbililtyFilters> {
    /// <summary>
    /// A null argument becomes the cached empty collection, and a non-null list is wrapped rather
    /// than copied.
    /// </summary>
    public AbililtyFilters(global::System.Collections.Generic.IList<global::Sh.Settings.Ability.Types.Tag> _includedTags, global::System.Collections.Generic.IList<global::Sh.Settings.Ability.Types.Tag> _excludedTags) {
      includedTags_ = _includedTags == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>()  : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_includedTags);
      excludedTags_ = _excludedTags == null ? Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>()  : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag>(_excludedTags);
    }
    private static readonly AbililtyFilters defaultInstance = new AbililtyFilters(null, null);
    static AbililtyFilters() { object.ReferenceEquals(global::Sh.Settings.Abilities.Descriptor, null); }

    /// <summary>
    /// Tags 8 and 10 are field 1 in its single-value and packed forms, and tags 16 and 18 are field
    /// 2 in the same two forms. Tag 0, end-group tags and unknown fields are handled as in
    /// AbilityStopTrigger.
    /// </summary>
    public AbililtyFilters(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      switch (tag) {
        case 0: {
          throw Google.ProtocolBuffers.InvalidProtocolBufferException.InvalidTag();
        }
        default: {
          if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        case 8:
        case 10: {
          includedTags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
          break;
        }
        case 16:
        case 18: {
          excludedTags_ = input.ReadEnumArray<global::Sh.Settings.Ability.Types.Tag>(tag);
          break;
        }
      }
      }

      // A list that is missing from the input falls back to the empty collection, so the later
      // Count checks never see null.
      if ((object)includedTags_ == null) {
        includedTags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }
      if ((object)excludedTags_ == null) {
        excludedTags_ = Google.ProtocolBuffers.ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability.Types.Tag>();
      }
      input.CheckLastTagZero();
    }

    public override Google.ProtocolBuffers.IMessageLite Create(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return new AbililtyFilters(input, extensionRegistry); }
    public static AbililtyFilters DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AbililtyFilters DefaultInstanceForType {
      get { return global::Sh.Settings.AbililtyFilters.DefaultInstance; }
    }
    
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> includedTags_;
    public bool IncludedTagsNullOrEmpty {
      get { return includedTags_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> IncludedTagsList {
      get { return includedTags_; }
    }
    
    private readonly System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> excludedTags_;
    public bool ExcludedTagsNullOrEmpty {
      get { return excludedTags_.Count == 0; }
    }
    public System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Ability.Types.Tag> ExcludedTagsList {
      get { return excludedTags_; }
    }
    
    public override void WriteTo(Google.ProtocolBuffers.ICodedOutputStream output) {
      CalcSerializedSize();
      // Each list is written only when it is non-empty, and field 1 comes before field 2.
      if (includedTags_.Count > 0) {
        output.WriteEnumArray(1, includedTags_);
      }
      if (excludedTags_.Count > 0) {
        output.WriteEnumArray(2, excludedTags_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each non-empty list costs its values' varint sizes plus one tag byte per element. For
    /// example, included [1, 2] with an empty excluded list gives 2 data bytes plus 2 tag bytes,
    /// which is 4 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int serialized = 0;
      {
        int dataSize = 0;
        if (includedTags_.Count > 0) {
          foreach (global::Sh.Settings.Ability.Types.Tag element in includedTags_) {
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          serialized += dataSize;
          serialized += 1 * includedTags_.Count;
        }
      }
      {
        int dataSize = 0;
        if (excludedTags_.Count > 0) {
          foreach (global::Sh.Settings.Ability.Types.Tag element in excludedTags_) {
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          serialized += dataSize;
          serialized += 1 * excludedTags_.Count;
        }
      }
      return serialized;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Checks the included list and then the excluded list, element by element in order. A shared
    /// reference skips that list's loop, as in AbilityStopTrigger.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.Settings.AbililtyFilters other = obj as global::Sh.Settings.AbililtyFilters;
      if (other == null) return false;
      if (includedTags_ != other.includedTags_) {
        if (includedTags_.Count != other.includedTags_.Count) {
          return false;
        }
        for (int ix=0; ix < includedTags_.Count; ix++) {
          if (includedTags_[ix] != other.includedTags_[ix]) return false;
        }
      }
      if (excludedTags_ != other.excludedTags_) {
        if (excludedTags_.Count != other.excludedTags_.Count) {
          return false;
        }
        for (int ix=0; ix < excludedTags_.Count; ix++) {
          if (excludedTags_[ix] != other.excludedTags_[ix]) return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Both lists are printed under their field names, with includedTags first.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("includedTags", includedTags_, writer);
      PrintField("excludedTags", excludedTags_, writer);
    }
  }
}
