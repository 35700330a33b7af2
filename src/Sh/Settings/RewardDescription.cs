/*
 * Defines three immutable protocol buffer messages that describe how a reward is shown.
 * VisualReward wraps a Reward with two lists of Restriction entries and optional unique and chance
 * values, and the two view messages carry media and text keys as strings. Each message can be
 * built from values or parsed from a coded input stream, where a loop reads tags until the input
 * ends and stores each known field. WriteTo emits fields in number order, and CalcSerializedSize
 * counts the same fields under the same conditions, so the two must change together. Shared
 * default instances stand for empty messages.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class VisualReward : pb::GeneratedMessageLite<VisualReward> {
    /// <summary>
    /// Sets both restriction lists to the shared empty collection, so their Count reads 0 rather
    /// than failing on null.
    /// </summary>
    private VisualReward() {
      visibilityRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      markRestriction_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
    }

    /// <summary>
    /// Shared empty message returned by DefaultInstance and DefaultInstanceForType.
    /// </summary>
    private static readonly VisualReward defaultInstance;

    static VisualReward() {
      // With all five arguments null, the message has no reward, both lists are empty, and unique
      // and chance are unset.
      defaultInstance = new VisualReward(null, null, null, null, null);
      // Reads the descriptor holder's static field only so that its type is initialized before
      // this type is used; the comparison result is dropped.
      object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null);
    }

    /// <summary>
    /// Null when no reward was given or parsed; WriteTo and CalcSerializedSize then skip field 1.
    /// </summary>
    private readonly global::Sh.Settings.Reward reward_;
    /// <summary>
    /// True when the stored collection has no entries; it reads Count on the field directly.
    /// </summary>
    public bool VisibilityRestrictionsNullOrEmpty {
      get { return visibilityRestrictions_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> visibilityRestrictions_;
    public bool MarkRestrictionNullOrEmpty {
      get { return markRestriction_.Count == 0; }
    }
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> markRestriction_;
    /// <summary>
    /// The has-flags record whether a value was given. While a flag is false, unique_ stays false
    /// and chance_ stays 0, so check HasUnique and HasChance before relying on Unique and Chance.
    /// </summary>
    private readonly bool hasUnique;
    private readonly bool unique_;
    private readonly bool hasChance;
    private readonly float chance_;
    /// <summary>
    /// A null argument means absent. A non-null list is wrapped in a ReadOnlyCollection, which
    /// views the caller's list rather than copying it, so later changes to that list show through
    /// this message. Example: (r, null, list, true, null) gives HasUnique true with Unique true,
    /// HasChance false with Chance 0, and an empty visibility list.
    /// </summary>
    public VisualReward(global::Sh.Settings.Reward _reward, scg::IList<global::Sh.Settings.Restriction> _visibilityRestrictions, scg::IList<global::Sh.Settings.Restriction> _markRestriction, bool? _unique, float? _chance) {
      reward_ = _reward;
      visibilityRestrictions_ = _visibilityRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_visibilityRestrictions);
      markRestriction_ = _markRestriction == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction>(_markRestriction);
      if (_unique != null) {
        unique_ = (bool) _unique;
        hasUnique = true;
      }
      if (_chance != null) {
        chance_ = (float) _chance;
        hasChance = true;
      }
    }
    /// <summary>
    /// Lets an existing instance act as a factory: it parses a fresh VisualReward from the stream
    /// with the given registry.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new VisualReward(input, extensionRegistry); }
    /// <summary>
    /// Fills the fields straight from the stream without chaining to the parameterless constructor,
    /// so the list fields start null until their field is read. Each tag is the field number
    /// shifted left three bits, joined with the wire type in the low three bits.
    /// </summary>
    public VisualReward(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) 
           {
      uint tag;
      // ReadTag returns false once the input is used up, which ends the loop normally.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          case 0: {
            // Tag 0 carries field number 0, which the wire format does not allow.
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it was read as a group, so parsing stops
            // here.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag, such as a field number this message does not declare, goes to
            // ParseUnknownField along with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // 10 = (1 << 3) | 2, a length-delimited value: the nested Reward message.
          case 10: {
            reward_ = input.ReadMessage<global::Sh.Settings.Reward>(global::Sh.Settings.Reward.DefaultInstance, extensionRegistry);
            break;
          }
          // 18 = (2 << 3) | 2: a visibility Restriction entry, read through ReadMessageArray with
          // this tag.
          case 18: {
            visibilityRestrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          // 26 = (3 << 3) | 2: a mark Restriction entry.
          case 26: {
            markRestriction_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
            break;
          }
          // 32 = (4 << 3) | 0, a varint; ReadBool's return value becomes the has-flag.
          case 32: {
            hasUnique = input.ReadBool(out unique_);
            break;
          }
          // 45 = (5 << 3) | 5, a fixed 32-bit value, which is how a float is encoded.
          case 45: {
            hasChance = input.ReadFloat(out chance_);
            break;
          }
        }
      }
      // A list whose field never appeared is still null at this point; swapping in the cached
      // empty collection keeps Count and Equals working.
      if (visibilityRestrictions_ == null) {
        visibilityRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      if (markRestriction_ == null) {
        markRestriction_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
      }
      input.CheckLastTagZero();
    }

    public static VisualReward DefaultInstance {
      get { return defaultInstance; }
    }

    public override VisualReward DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Properties
    public global::Sh.Settings.Reward Reward {
      get { return reward_; }
    }

    /// <summary>
    /// Returns the stored read-only collection itself, which may be a view over a list passed to
    /// the constructor.
    /// </summary>
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> VisibilityRestrictionsList {
      get { return visibilityRestrictions_; }
    }

    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.Restriction> MarkRestrictionList {
      get { return markRestriction_; }
    }

    /// <summary>
    /// False when the field was absent; Unique then reads false.
    /// </summary>
    public bool HasUnique {
      get { return hasUnique; }
    }
    public bool Unique {
      get { return unique_; }
    }

    /// <summary>
    /// False when the field was absent; Chance then reads 0.
    /// </summary>
    public bool HasChance {
      get { return hasChance; }
    }
    public float Chance {
      get { return chance_; }
    }

    #endregion
    /// <summary>
    /// Fields go out in number order, 1 to 5. A null reward, an empty list or an unset flag writes
    /// nothing, so parsing the output leaves those fields absent again.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      if (reward_ != null) {
        output.WriteMessage(1, reward_);
      }
      if (visibilityRestrictions_ != null && visibilityRestrictions_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Restriction>(2, visibilityRestrictions_);
      }
      if (markRestriction_ != null && markRestriction_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Restriction>(3, markRestriction_);
      }
      if (hasUnique) {
        output.WriteBool(4, Unique);
      }
      if (hasChance) {
        output.WriteFloat(5, Chance);
      }
    }

    /// <summary>
    /// Recomputed on every read; nothing is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must test the same conditions as WriteTo. Each list element adds its own tag, length prefix
    /// and body, and an empty list adds nothing. Example: unique set alone costs 1 tag byte plus 1
    /// value byte, which is 2; chance set alone costs 1 tag byte plus 4, which is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (reward_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Reward);
      }
        if (visibilityRestrictions_ != null) {
          foreach (global::Sh.Settings.Restriction element in VisibilityRestrictionsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
        }
        if (markRestriction_ != null) {
          foreach (global::Sh.Settings.Restriction element in MarkRestrictionList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
        }
      if (hasUnique) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, Unique);
      }
      if (hasChance) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, Chance);
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, which holds for any two messages Equals calls equal; hashed
    /// collections then rely on Equals for each comparison.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares field by field. Reward uses its own Equals, the lists compare by count and then
    /// element by element in order, and unique and chance compare their flags first, with values
    /// compared only when set.
    /// </summary>
    public override bool Equals(object obj) {
      VisualReward other = obj as VisualReward;
      if (other == null) return false;
      if (!(Reward == null ? other.Reward == null : Reward.Equals(other.Reward))) return false;
      // Identical references, such as two lists that both hold the cached empty collection, skip
      // the element loop.
      if (visibilityRestrictions_ != other.visibilityRestrictions_) {
        if (visibilityRestrictions_.Count != other.visibilityRestrictions_.Count)
          return false;
        for (int ix = 0; ix < visibilityRestrictions_.Count; ix++)
          if (!visibilityRestrictions_[ix].Equals(other.visibilityRestrictions_[ix])) return false;
      }
      if (markRestriction_ != other.markRestriction_) {
        if (markRestriction_.Count != other.markRestriction_.Count)
          return false;
        for (int ix = 0; ix < markRestriction_.Count; ix++)
          if (!markRestriction_[ix].Equals(other.markRestriction_[ix])) return false;
      }
      if (hasUnique != other.hasUnique || (hasUnique && !Unique.Equals(other.Unique))) return false;
      // float.Equals treats NaN as equal to NaN, unlike the == operator.
      if (hasChance != other.hasChance || (hasChance && !Chance.Equals(other.Chance))) return false;
      return true;
    }

    /// <summary>
    /// Unique and chance pass their has-flags to PrintField, while reward passes a constant true;
    /// the lists use the list overload.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("reward", true, reward_, writer);
      PrintField("visibilityRestrictions", visibilityRestrictions_, writer);
      PrintField("markRestriction", markRestriction_, writer);
      PrintField("unique", hasUnique, unique_, writer);
      PrintField("chance", hasChance, chance_, writer);
    }
  }

  #endregion

  #region Messages

  /// <summary>
  /// Display data for a unique item: four strings and one optional bool. The strings carry no
  /// has-flag, and null stands for absent.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UniqueItemView : pb::GeneratedMessageLite<UniqueItemView> {
    private static readonly UniqueItemView defaultInstance;

    static UniqueItemView() {
      // With all arguments null, every string is null and the title-button flag is unset.
      defaultInstance = new UniqueItemView(null, null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null);
    }

    private readonly string image_;
    private readonly string video_;
    private readonly string titleFormat_;
    private readonly string tooltipLid_;
    private readonly bool hasTooltipButtonInTitle;
    private readonly bool tooltipButtonInTitle_;
    /// <summary>
    /// Only the bool is nullable; a null leaves hasTooltipButtonInTitle false and the value false.
    /// </summary>
    public UniqueItemView(string _image, string _video, string _titleFormat, string _tooltipLid, bool? _tooltipButtonInTitle) {
      image_ = _image;
      video_ = _video;
      titleFormat_ = _titleFormat;
      tooltipLid_ = _tooltipLid;
      if (_tooltipButtonInTitle != null) {
        tooltipButtonInTitle_ = (bool) _tooltipButtonInTitle;
        hasTooltipButtonInTitle = true;
      }
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new UniqueItemView(input, extensionRegistry); }
    /// <summary>
    /// Uses the same tag loop as VisualReward's parser. Tags 10, 18, 26 and 34 are fields 1 to 4,
    /// each (n &lt;&lt; 3) | 2, a length-delimited string, and 40 = (5 &lt;&lt; 3) | 0 is the
    /// varint bool.
    /// </summary>
    public UniqueItemView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) 
           {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadString(out image_);
            break;
          }
          case 18: {
            input.ReadString(out video_);
            break;
          }
          case 26: {
            input.ReadString(out titleFormat_);
            break;
          }
          case 34: {
            input.ReadString(out tooltipLid_);
            break;
          }
          case 40: {
            // ReadBool's result sets the has-flag, so a false that was present is told apart from
            // an absent value.
            hasTooltipButtonInTitle = input.ReadBool(out tooltipButtonInTitle_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static UniqueItemView DefaultInstance {
      get { return defaultInstance; }
    }

    public override UniqueItemView DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Properties
    public string Image {
      get { return image_; }
    }

    public string Video {
      get { return video_; }
    }

    public string TitleFormat {
      get { return titleFormat_; }
    }

    public string TooltipLid {
      get { return tooltipLid_; }
    }

    public bool HasTooltipButtonInTitle {
      get { return hasTooltipButtonInTitle; }
    }
    public bool TooltipButtonInTitle {
      get { return tooltipButtonInTitle_; }
    }

    #endregion
    /// <summary>
    /// The four strings are passed to the stream in every case; the bool is written only when its
    /// flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, Image);
      output.WriteString(2, Video);
      output.WriteString(3, TitleFormat);
      output.WriteString(4, TooltipLid);
      if (hasTooltipButtonInTitle) {
        output.WriteBool(5, TooltipButtonInTitle);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Mirrors WriteTo. ComputeStringSize counts the tag, the length prefix and the UTF-8 bytes, so
    /// "abc" in field 1 costs 1 + 1 + 3 = 5; the bool adds 2 when set.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Image);
      size += pb::CodedOutputStream.ComputeStringSize(2, Video);
      size += pb::CodedOutputStream.ComputeStringSize(3, TitleFormat);
      size += pb::CodedOutputStream.ComputeStringSize(4, TooltipLid);
      if (hasTooltipButtonInTitle) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, TooltipButtonInTitle);
      }
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Strings compare with the != operator, which checks contents ordinally and treats two nulls
    /// as equal. The bool counts only when its flag is set on both sides.
    /// </summary>
    public override bool Equals(object obj) {
      UniqueItemView other = obj as UniqueItemView;
      if (other == null) return false;
      if (Image != other.Image) return false;
      if (Video != other.Video) return false;
      if (TitleFormat != other.TitleFormat) return false;
      if (TooltipLid != other.TooltipLid) return false;
      if (hasTooltipButtonInTitle != other.hasTooltipButtonInTitle || (hasTooltipButtonInTitle && !TooltipButtonInTitle.Equals(other.TooltipButtonInTitle))) return false;
      return true;
    }

    /// <summary>
    /// Strings pass true as their presence argument; the bool passes its has-flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("image", true, image_, writer);
      PrintField("video", true, video_, writer);
      PrintField("titleFormat", true, titleFormat_, writer);
      PrintField("tooltipLid", true, tooltipLid_, writer);
      PrintField("tooltipButtonInTitle", hasTooltipButtonInTitle, tooltipButtonInTitle_, writer);
    }
  }

  #endregion

  #region Messages

  /// <summary>
  /// A video reference and three text keys for a customize view: four plain strings with no
  /// has-flags.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UniqueCustomizeView : pb::GeneratedMessageLite<UniqueCustomizeView> {
    private UniqueCustomizeView() {
    }

    private static readonly UniqueCustomizeView defaultInstance;

    static UniqueCustomizeView() {
      // All four strings are null.
      defaultInstance = new UniqueCustomizeView(null, null, null, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Reward.Descriptor, null);
    }

    private readonly string video_;
    private readonly string nameLid_;
    private readonly string hintLid_;
    private readonly string tooltipLid_;
    public UniqueCustomizeView(string _video, string _nameLid, string _hintLid, string _tooltipLid) {
      video_ = _video;
      nameLid_ = _nameLid;
      hintLid_ = _hintLid;
      tooltipLid_ = _tooltipLid;
    }
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new UniqueCustomizeView(input, extensionRegistry); }
    /// <summary>
    /// Tags 10, 18, 26 and 34 are fields 1 to 4, each (n &lt;&lt; 3) | 2, a length-delimited
    /// string. Tag 0 throws, an end-group tag stops parsing, and other tags go to
    /// ParseUnknownField.
    /// </summary>
    public UniqueCustomizeView(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) 
           {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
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
            input.ReadString(out video_);
            break;
          }
          case 18: {
            input.ReadString(out nameLid_);
            break;
          }
          case 26: {
            input.ReadString(out hintLid_);
            break;
          }
          case 34: {
            input.ReadString(out tooltipLid_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }

    public static UniqueCustomizeView DefaultInstance {
      get { return defaultInstance; }
    }

    public override UniqueCustomizeView DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    #region Properties
    public string Video {
      get { return video_; }
    }

    public string NameLid {
      get { return nameLid_; }
    }

    public string HintLid {
      get { return hintLid_; }
    }

    public string TooltipLid {
      get { return tooltipLid_; }
    }

    #endregion
    /// <summary>
    /// Writes fields 1 to 4 in order on every call; CalcSerializedSize below must count the same
    /// four.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = CalcSerializedSize();
      output.WriteString(1, Video);
      output.WriteString(2, NameLid);
      output.WriteString(3, HintLid);
      output.WriteString(4, TooltipLid);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, Video);
      size += pb::CodedOutputStream.ComputeStringSize(2, NameLid);
      size += pb::CodedOutputStream.ComputeStringSize(3, HintLid);
      size += pb::CodedOutputStream.ComputeStringSize(4, TooltipLid);
      return size;
    }
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Equal when all four strings match by content; null matches only null.
    /// </summary>
    public override bool Equals(object obj) {
      UniqueCustomizeView other = obj as UniqueCustomizeView;
      if (other == null) return false;
      if (Video != other.Video) return false;
      if (NameLid != other.NameLid) return false;
      if (HintLid != other.HintLid) return false;
      if (TooltipLid != other.TooltipLid) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("video", true, video_, writer);
      PrintField("nameLid", true, nameLid_, writer);
      PrintField("hintLid", true, hintLid_, writer);
      PrintField("tooltipLid", true, tooltipLid_, writer);
    }
  }

  #endregion

  #region Descriptor
  /// <summary>
  /// RewardVisualizer's static constructor reads this class's Descriptor field, which makes this
  /// class initialize first; the field itself stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RewardDescription {
    #region Extensions
    internal static readonly object Descriptor;
    static RewardDescription() {
      Descriptor = null;
    }
    /// <summary>
    /// Declares no extensions, so the registry is left as it was.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
