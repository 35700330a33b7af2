// Generated-style message written from its callers: the field numbers are this project's own.
using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  /// <summary>
  /// How an offer window is laid out: texts and reward cells on a grid, texts and icons (also by restrictions), old price and auto-show rule.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class OfferWindowScheme : pb::GeneratedMessageLite<OfferWindowScheme> {
    /// <summary>
    /// Shared default built with every list empty, AUTO_SHOW_NEVER (value 0), null strings, no
    /// old-price purchase, multiplier 0 and the tooltip flag absent.
    /// </summary>
    private static readonly OfferWindowScheme defaultInstance = new OfferWindowScheme(null, null, default(global::Sh.Settings.OfferWindowScheme.Types.AutoShowType), null, null, null, 0F, null, null, null, null, null, null);

    /// <summary>
    /// Texts of the window in wire order. The list is never null once either constructor finishes.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.TextScheme> description_;
    /// <summary>
    /// Reward cells in wire order. Each carries its own size, grid position and random-reward mark.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.Cell> rewardCells_;
    private readonly global::Sh.Settings.OfferWindowScheme.Types.AutoShowType autoShowType_;
    private readonly string buyText_;
    private readonly string oldPriceDescriptionLid_;
    /// <summary>
    /// True exactly when oldPriceSkusInfo_ is held. The constructor sets it from a non-null
    /// argument, and the parser sets it on reading tag 50.
    /// </summary>
    private readonly bool hasOldPriceSkusInfo;
    private readonly global::Sh.Settings.RealPurchase oldPriceSkusInfo_;
    /// <summary>
    /// Has no presence flag, so a missing value and an explicit 0 read the same.
    /// </summary>
    private readonly float oldPriceMultiplier_;
    private readonly string mainScreenIcon_;
    private readonly string background_;
    private readonly string smallIcon_;
    private readonly string title_;
    /// <summary>
    /// Per-restriction entries with their own title and icons, kept in wire order.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions> displayByRestrictions_;
    /// <summary>
    /// Tells an absent tooltip setting from one set to false. infoTooltip_ alone is false in both
    /// cases.
    /// </summary>
    private readonly bool hasInfoTooltip;
    private readonly bool infoTooltip_;

    private OfferWindowScheme() { }

    /// <summary>
    /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
    /// </summary>
    public OfferWindowScheme(scg::IList<global::Sh.Settings.OfferWindowScheme.Types.TextScheme> _description, scg::IList<global::Sh.Settings.OfferWindowScheme.Types.Cell> _rewardCells, global::Sh.Settings.OfferWindowScheme.Types.AutoShowType _autoShowType, string _buyText, string _oldPriceDescriptionLid, global::Sh.Settings.RealPurchase _oldPriceSkusInfo, float _oldPriceMultiplier, string _mainScreenIcon = null, string _background = null, string _smallIcon = null, string _title = null, scg::IList<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions> _displayByRestrictions = null, bool? _infoTooltip = null) {
      // Each list argument is wrapped, not copied, so later edits to the caller's list show
      // through the matching List property.
      description_ = _description == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferWindowScheme.Types.TextScheme>() : new sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.TextScheme>(_description);
      rewardCells_ = _rewardCells == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferWindowScheme.Types.Cell>() : new sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.Cell>(_rewardCells);
      autoShowType_ = _autoShowType;
      buyText_ = _buyText;
      oldPriceDescriptionLid_ = _oldPriceDescriptionLid;
      oldPriceSkusInfo_ = _oldPriceSkusInfo;
      // Derived from the same null test that WriteTo uses, so HasOldPriceSkusInfo and the written
      // output agree.
      hasOldPriceSkusInfo = _oldPriceSkusInfo != null;
      oldPriceMultiplier_ = _oldPriceMultiplier;
      mainScreenIcon_ = _mainScreenIcon;
      background_ = _background;
      smallIcon_ = _smallIcon;
      title_ = _title;
      displayByRestrictions_ = _displayByRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions>() : new sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions>(_displayByRestrictions);
      // Passing false still marks the setting present, so HasInfoTooltip is true and InfoTooltip
      // false. Passing null leaves both false.
      if (_infoTooltip != null) {
        infoTooltip_ = _infoTooltip.Value;
        hasInfoTooltip = true;
      }
    }

    /// <summary>
    /// Reads tags in any order until the stream ends. Readonly fields are filled through out and
    /// ref, which C# allows only inside a constructor, so the parse must stay here. A string or
    /// single message seen twice keeps the later value.
    /// </summary>
    public OfferWindowScheme(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 never names a field, so reading stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag closes this message when it sits inside a group. Other unmatched
            // tags go to ParseUnknownField and leave the known fields untouched.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          // Tag 10 is field 1 with wire type 2 (length-delimited): 1 << 3 | 2 = 10.
          case 10: {
            description_ = input.ReadMessageArray<global::Sh.Settings.OfferWindowScheme.Types.TextScheme>(tag, global::Sh.Settings.OfferWindowScheme.Types.TextScheme.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 18 is field 2, length-delimited: 2 << 3 | 2 = 18.
          case 18: {
            rewardCells_ = input.ReadMessageArray<global::Sh.Settings.OfferWindowScheme.Types.Cell>(tag, global::Sh.Settings.OfferWindowScheme.Types.Cell.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 24 is field 3 as a varint: 3 << 3 | 0 = 24. The enum is read through ref into the
          // field.
          case 24: {
            input.ReadEnum(ref autoShowType_);
            break;
          }
          // Tags 34 and 42 are fields 4 and 5, both length-delimited: 4 << 3 | 2 = 34 and 5 << 3 |
          // 2 = 42.
          case 34: {
            input.ReadString(out buyText_);
            break;
          }
          case 42: {
            input.ReadString(out oldPriceDescriptionLid_);
            break;
          }
          // Tag 50 is field 6, length-delimited: 6 << 3 | 2 = 50. Reading it sets the presence
          // flag directly to true.
          case 50: {
            oldPriceSkusInfo_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);
            hasOldPriceSkusInfo = true;
            break;
          }
          // Tag 61 is field 7 with wire type 5, the fixed 32-bit encoding a float uses: 7 << 3 | 5
          // = 61.
          case 61: {
            input.ReadFloat(out oldPriceMultiplier_);
            break;
          }
          // Tags 66, 74, 82 and 90 are the string fields 8 to 11, each length-delimited. For
          // example, 8 << 3 | 2 = 66 and 11 << 3 | 2 = 90.
          case 66: {
            input.ReadString(out mainScreenIcon_);
            break;
          }
          case 74: {
            input.ReadString(out background_);
            break;
          }
          case 82: {
            input.ReadString(out smallIcon_);
            break;
          }
          case 90: {
            input.ReadString(out title_);
            break;
          }
          // Tag 98 is field 12, length-delimited: 12 << 3 | 2 = 98.
          case 98: {
            displayByRestrictions_ = input.ReadMessageArray<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions>(tag, global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions.DefaultInstance, extensionRegistry);
            break;
          }
          // Tag 104 is field 13 as a varint: 13 << 3 | 0 = 104. Unlike field 6, the presence flag
          // takes the value ReadBool returns.
          case 104: {
            hasInfoTooltip = input.ReadBool(out infoTooltip_);
            break;
          }
        }
      }
      // Any list with no entry on the wire is still null here. Each gets the shared empty
      // collection so Count and the loops in WriteTo, SerializedSize and Equals never meet null.
      if (description_ == null) {
        description_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferWindowScheme.Types.TextScheme>();
      }
      if (rewardCells_ == null) {
        rewardCells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferWindowScheme.Types.Cell>();
      }
      if (displayByRestrictions_ == null) {
        displayByRestrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions>();
      }
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Lets code that holds only DefaultInstance parse a new scheme from a stream through the
    /// reading constructor.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferWindowScheme(input, extensionRegistry);
    }

    public static OfferWindowScheme DefaultInstance {
      get { return defaultInstance; }
    }

    public override OfferWindowScheme DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public const int DescriptionFieldNumber = 1;
    public sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.TextScheme> DescriptionList {
      get { return description_; }
    }
    public int DescriptionCount {
      get { return description_.Count; }
    }
    /// <summary>
    /// Both constructors leave the list non-null, so this is a plain emptiness test.
    /// </summary>
    public bool DescriptionNullOrEmpty {
      get { return description_.Count == 0; }
    }

    public const int RewardCellsFieldNumber = 2;
    public sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.Cell> RewardCellsList {
      get { return rewardCells_; }
    }
    public int RewardCellsCount {
      get { return rewardCells_.Count; }
    }
    public bool RewardCellsNullOrEmpty {
      get { return rewardCells_.Count == 0; }
    }

    public const int AutoShowTypeFieldNumber = 3;
    public global::Sh.Settings.OfferWindowScheme.Types.AutoShowType AutoShowType {
      // A message without field 3 reads as AUTO_SHOW_NEVER, the value 0.
      get { return autoShowType_; }
    }

    public const int BuyTextFieldNumber = 4;
    public string BuyText {
      get { return buyText_; }
    }

    public const int OldPriceDescriptionLidFieldNumber = 5;
    public string OldPriceDescriptionLid {
      get { return oldPriceDescriptionLid_; }
    }

    public const int OldPriceSkusInfoFieldNumber = 6;
    /// <summary>
    /// Check this before using OldPriceSkusInfo, which is null whenever this is false.
    /// </summary>
    public bool HasOldPriceSkusInfo {
      get { return hasOldPriceSkusInfo; }
    }
    public global::Sh.Settings.RealPurchase OldPriceSkusInfo {
      get { return oldPriceSkusInfo_; }
    }

    public const int OldPriceMultiplierFieldNumber = 7;
    /// <summary>
    /// Reads 0 when field 7 is absent, the same as an explicit 0.
    /// </summary>
    public float OldPriceMultiplier {
      get { return oldPriceMultiplier_; }
    }

    public const int MainScreenIconFieldNumber = 8;
    public string MainScreenIcon {
      get { return mainScreenIcon_; }
    }

    public const int BackgroundFieldNumber = 9;
    public string Background {
      get { return background_; }
    }

    public const int SmallIconFieldNumber = 10;
    public string SmallIcon {
      get { return smallIcon_; }
    }

    public const int TitleFieldNumber = 11;
    public string Title {
      get { return title_; }
    }

    public const int DisplayByRestrictionsFieldNumber = 12;
    public sco::ReadOnlyCollection<global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions> DisplayByRestrictionsList {
      get { return displayByRestrictions_; }
    }
    public int DisplayByRestrictionsCount {
      get { return displayByRestrictions_.Count; }
    }
    public bool DisplayByRestrictionsNullOrEmpty {
      get { return displayByRestrictions_.Count == 0; }
    }

    public const int InfoTooltipFieldNumber = 13;
    /// <summary>
    /// Separates a missing field 13 from one set to false. InfoTooltip is meaningful only when this
    /// is true.
    /// </summary>
    public bool HasInfoTooltip {
      get { return hasInfoTooltip; }
    }
    public bool InfoTooltip {
      get { return infoTooltip_; }
    }

    /// <summary>
    /// Plain fields are written even at their defaults; optional ones only when present; null
    /// strings and messages are absent.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fields go out in field-number order, 1 through 13, and empty lists are skipped.
      if (description_.Count > 0) {
        output.WriteMessageArray(1, description_);
      }
      if (rewardCells_.Count > 0) {
        output.WriteMessageArray(2, rewardCells_);
      }
      // The auto-show type is written even when it is AUTO_SHOW_NEVER, so field 3 always appears.
      output.WriteEnum(3, (int) autoShowType_, autoShowType_);
      if (buyText_ != null) {
        output.WriteString(4, buyText_);
      }
      if (oldPriceDescriptionLid_ != null) {
        output.WriteString(5, oldPriceDescriptionLid_);
      }
      // Presence is judged here by null rather than by hasOldPriceSkusInfo. After either
      // constructor the two agree.
      if (oldPriceSkusInfo_ != null) {
        output.WriteMessage(6, oldPriceSkusInfo_);
      }
      // The multiplier is written even at 0, since nothing records whether it was set.
      output.WriteFloat(7, oldPriceMultiplier_);
      if (mainScreenIcon_ != null) {
        output.WriteString(8, mainScreenIcon_);
      }
      if (background_ != null) {
        output.WriteString(9, background_);
      }
      if (smallIcon_ != null) {
        output.WriteString(10, smallIcon_);
      }
      if (title_ != null) {
        output.WriteString(11, title_);
      }
      if (displayByRestrictions_.Count > 0) {
        output.WriteMessageArray(12, displayByRestrictions_);
      }
      // The flag decides presence. A tooltip set to false is still written as field 13, while an
      // absent one writes nothing.
      if (hasInfoTooltip) {
        output.WriteBool(13, infoTooltip_);
      }
    }

    /// <summary>
    /// Sums the tagged size of each field, and each list element adds its own tagged entry, so an
    /// empty list adds 0. Any change to what WriteTo emits needs the matching change here.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = 0;
        foreach (global::Sh.Settings.OfferWindowScheme.Types.TextScheme element in description_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        foreach (global::Sh.Settings.OfferWindowScheme.Types.Cell element in rewardCells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) autoShowType_);
        size += pb::CodedOutputStream.ComputeStringSize(4, buyText_);
        size += pb::CodedOutputStream.ComputeStringSize(5, oldPriceDescriptionLid_);
        size += pb::CodedOutputStream.ComputeMessageSize(6, oldPriceSkusInfo_);
        size += pb::CodedOutputStream.ComputeFloatSize(7, oldPriceMultiplier_);
        size += pb::CodedOutputStream.ComputeStringSize(8, mainScreenIcon_);
        size += pb::CodedOutputStream.ComputeStringSize(9, background_);
        size += pb::CodedOutputStream.ComputeStringSize(10, smallIcon_);
        size += pb::CodedOutputStream.ComputeStringSize(11, title_);
        foreach (global::Sh.Settings.OfferWindowScheme.Types.DisplayByRestrictions element in displayByRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(12, element);
        }
        // Counted only under the flag, matching WriteTo's test for field 13.
        if (hasInfoTooltip) {
          size += pb::CodedOutputStream.ComputeBoolSize(13, infoTooltip_);
        }
        return size;
      }
    }

    /// <summary>
    /// Every instance hashes to 0, so hashed collections separate schemes by Equals alone.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      OfferWindowScheme other = obj as OfferWindowScheme;
      if (other == null) return false;
      // Lists compare element by element in order, so the same texts or cells in another order
      // make two schemes unequal.
      if (description_.Count != other.description_.Count) return false;
      for (int i = 0; i < description_.Count; i++) {
        if (!object.Equals(description_[i], other.description_[i])) return false;
      }
      if (rewardCells_.Count != other.rewardCells_.Count) return false;
      for (int i = 0; i < rewardCells_.Count; i++) {
        if (!object.Equals(rewardCells_[i], other.rewardCells_[i])) return false;
      }
      if (!object.Equals(autoShowType_, other.autoShowType_)) return false;
      if (!object.Equals(buyText_, other.buyText_)) return false;
      if (!object.Equals(oldPriceDescriptionLid_, other.oldPriceDescriptionLid_)) return false;
      if (!object.Equals(oldPriceSkusInfo_, other.oldPriceSkusInfo_)) return false;
      // The multiplier is boxed and compared with float equality, under which NaN equals NaN and 0
      // equals -0.
      if (!object.Equals(oldPriceMultiplier_, other.oldPriceMultiplier_)) return false;
      if (!object.Equals(mainScreenIcon_, other.mainScreenIcon_)) return false;
      if (!object.Equals(background_, other.background_)) return false;
      if (!object.Equals(smallIcon_, other.smallIcon_)) return false;
      if (!object.Equals(title_, other.title_)) return false;
      if (displayByRestrictions_.Count != other.displayByRestrictions_.Count) return false;
      for (int i = 0; i < displayByRestrictions_.Count; i++) {
        if (!object.Equals(displayByRestrictions_[i], other.displayByRestrictions_[i])) return false;
      }
      // Tooltip values matter only when both schemes have the flag. Differing flags make the
      // schemes unequal even though both values are false.
      if (hasInfoTooltip != other.hasInfoTooltip || (hasInfoTooltip && !infoTooltip_.Equals(other.infoTooltip_))) return false;
      return true;
    }

    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("description", description_, writer);
      PrintField("rewardCells", rewardCells_, writer);
      PrintField("autoShowType", true, autoShowType_, writer);
      PrintField("buyText", true, buyText_, writer);
      PrintField("oldPriceDescriptionLid", true, oldPriceDescriptionLid_, writer);
      PrintField("oldPriceSkusInfo", true, oldPriceSkusInfo_, writer);
      PrintField("oldPriceMultiplier", true, oldPriceMultiplier_, writer);
      PrintField("mainScreenIcon", true, mainScreenIcon_, writer);
      PrintField("background", true, background_, writer);
      PrintField("smallIcon", true, smallIcon_, writer);
      PrintField("title", true, title_, writer);
      PrintField("displayByRestrictions", displayByRestrictions_, writer);
      // Only infoTooltip passes its real presence flag. The other singular fields pass true
      // whatever they hold.
      PrintField("infoTooltip", hasInfoTooltip, infoTooltip_, writer);
    }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Types {
    /// <summary>
    /// CELL_SIZE_SMALL is 0, so a cell or text place with no size on the wire is small.
    /// </summary>
    public enum CellSize {
      CELL_SIZE_SMALL = 0,
      CELL_SIZE_BIG = 1,
    }

    /// <summary>
    /// In the order of the engine's text anchors, so a value casts to one.
    /// </summary>
    public enum TextAnchor {
      /// <summary>
      /// Values run row by row, three per row: value = row × 3 + column, counting from 0. So
      /// MIDDLE_RIGHT = 1 × 3 + 2 = 5.
      /// </summary>
      UPPER_LEFT = 0,
      UPPER_CENTER = 1,
      UPPER_RIGHT = 2,
      MIDDLE_LEFT = 3,
      MIDDLE_CENTER = 4,
      MIDDLE_RIGHT = 5,
      LOWER_LEFT = 6,
      LOWER_CENTER = 7,
      LOWER_RIGHT = 8,
    }

    public enum AutoShowType {
      /// <summary>
      /// 0 is what an absent field 3 reads as, so a scheme that omits it gets AUTO_SHOW_NEVER.
      /// </summary>
      AUTO_SHOW_NEVER = 0,
      AUTO_SHOW_ON_FIRST_ENTER = 1,
      AUTO_SHOW_ONCE_PER_DAY_AFTER_BATTLE = 2,
    }

    /// <summary>
    /// A grid cell, counted from 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CellPosition : pb::GeneratedMessageLite<CellPosition> {
      /// <summary>
      /// The default holds row 0 and column 0, a position that no cell counted from 1 uses.
      /// </summary>
      private static readonly CellPosition defaultInstance = new CellPosition(0, 0);

      private readonly int row_;
      private readonly int column_;

      private CellPosition() { }

      /// <summary>
      /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
      /// </summary>
      public CellPosition(int _row, int _column) {
        row_ = _row;
        column_ = _column;
      }

      /// <summary>
      /// Tags 8 and 16 are fields 1 and 2 as varints: 1 &lt;&lt; 3 | 0 = 8 and 2 &lt;&lt; 3 | 0 =
      /// 16. A missing one stays 0.
      /// </summary>
      public CellPosition(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadInt32(out row_);
              break;
            }
            case 16: {
              input.ReadInt32(out column_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new CellPosition(input, extensionRegistry);
      }

      public static CellPosition DefaultInstance {
        get { return defaultInstance; }
      }

      public override CellPosition DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public const int RowFieldNumber = 1;
      public int Row {
        get { return row_; }
      }

      public const int ColumnFieldNumber = 2;
      public int Column {
        get { return column_; }
      }

      /// <summary>
      /// Plain fields are written even at their defaults; optional ones only when present; null
      /// strings and messages are absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Row and column are written even when 0, so both fields always appear.
        output.WriteInt32(1, row_);
        output.WriteInt32(2, column_);
      }

      public override int SerializedSize {
        get {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, row_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, column_);
          return size;
        }
      }

      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        CellPosition other = obj as CellPosition;
        if (other == null) return false;
        // Two positions are equal only when row and column both match, even if they are separate
        // instances.
        if (!object.Equals(row_, other.row_)) return false;
        if (!object.Equals(column_, other.column_)) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("row", true, row_, writer);
        PrintField("column", true, column_, writer);
      }
    }

    /// <summary>
    /// A cell of the small or the big grid; it may show a random reward.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Cell : pb::GeneratedMessageLite<Cell> {
      /// <summary>
      /// Default: CELL_SIZE_SMALL, no position, and not shown as a random reward.
      /// </summary>
      private static readonly Cell defaultInstance = new Cell(default(global::Sh.Settings.OfferWindowScheme.Types.CellSize), null, false);

      private readonly global::Sh.Settings.OfferWindowScheme.Types.CellSize size_;
      private readonly global::Sh.Settings.OfferWindowScheme.Types.CellPosition position_;
      private readonly bool showAsRandomReward_;

      private Cell() { }

      /// <summary>
      /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
      /// </summary>
      public Cell(global::Sh.Settings.OfferWindowScheme.Types.CellSize _size, global::Sh.Settings.OfferWindowScheme.Types.CellPosition _position, bool _showAsRandomReward) {
        size_ = _size;
        position_ = _position;
        showAsRandomReward_ = _showAsRandomReward;
      }

      /// <summary>
      /// Tag 8 is the size enum (1 &lt;&lt; 3 | 0), 18 the embedded position (2 &lt;&lt; 3 | 2),
      /// and 24 the random-reward bool (3 &lt;&lt; 3 | 0). A repeated position replaces the earlier
      /// one.
      /// </summary>
      public Cell(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              input.ReadEnum(ref size_);
              break;
            }
            case 18: {
              position_ = input.ReadMessage<global::Sh.Settings.OfferWindowScheme.Types.CellPosition>(global::Sh.Settings.OfferWindowScheme.Types.CellPosition.DefaultInstance, extensionRegistry);
              break;
            }
            case 24: {
              input.ReadBool(out showAsRandomReward_);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new Cell(input, extensionRegistry);
      }

      public static Cell DefaultInstance {
        get { return defaultInstance; }
      }

      public override Cell DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public const int SizeFieldNumber = 1;
      public global::Sh.Settings.OfferWindowScheme.Types.CellSize Size {
        get { return size_; }
      }

      public const int PositionFieldNumber = 2;
      public global::Sh.Settings.OfferWindowScheme.Types.CellPosition Position {
        get { return position_; }
      }

      public const int ShowAsRandomRewardFieldNumber = 3;
      public bool ShowAsRandomReward {
        get { return showAsRandomReward_; }
      }

      /// <summary>
      /// Plain fields are written even at their defaults; optional ones only when present; null
      /// strings and messages are absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Size and the random-reward flag are written even at their defaults. A null position is
        // left out.
        output.WriteEnum(1, (int) size_, size_);
        if (position_ != null) {
          output.WriteMessage(2, position_);
        }
        output.WriteBool(3, showAsRandomReward_);
      }

      public override int SerializedSize {
        get {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) size_);
          size += pb::CodedOutputStream.ComputeMessageSize(2, position_);
          size += pb::CodedOutputStream.ComputeBoolSize(3, showAsRandomReward_);
          return size;
        }
      }

      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        Cell other = obj as Cell;
        if (other == null) return false;
        if (!object.Equals(size_, other.size_)) return false;
        // Positions compare through CellPosition.Equals, so separate instances with the same row
        // and column match, and two null positions are equal.
        if (!object.Equals(position_, other.position_)) return false;
        if (!object.Equals(showAsRandomReward_, other.showAsRandomReward_)) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("size", true, size_, writer);
        PrintField("position", true, position_, writer);
        PrintField("showAsRandomReward", true, showAsRandomReward_, writer);
      }
    }

    /// <summary>
    /// The cells a text spans.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TextPlace : pb::GeneratedMessageLite<TextPlace> {
      /// <summary>
      /// Default: CELL_SIZE_SMALL and neither corner set.
      /// </summary>
      private static readonly TextPlace defaultInstance = new TextPlace(default(global::Sh.Settings.OfferWindowScheme.Types.CellSize), null, null);

      private readonly global::Sh.Settings.OfferWindowScheme.Types.CellSize size_;
      /// <summary>
      /// Either corner may be null. WriteTo then omits it, and the parser leaves it null when its
      /// tag is missing.
      /// </summary>
      private readonly global::Sh.Settings.OfferWindowScheme.Types.CellPosition upperLeftPosition_;
      private readonly global::Sh.Settings.OfferWindowScheme.Types.CellPosition lowerRightPosition_;

      private TextPlace() { }

      /// <summary>
      /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
      /// </summary>
      public TextPlace(global::Sh.Settings.OfferWindowScheme.Types.CellSize _size, global::Sh.Settings.OfferWindowScheme.Types.CellPosition _upperLeftPosition = null, global::Sh.Settings.OfferWindowScheme.Types.CellPosition _lowerRightPosition = null) {
        size_ = _size;
        upperLeftPosition_ = _upperLeftPosition;
        lowerRightPosition_ = _lowerRightPosition;
      }

      public TextPlace(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 8 is the size (1 << 3 | 0). Tags 18 and 26 are the upper-left and lower-right
            // corners (2 << 3 | 2 and 3 << 3 | 2).
            case 8: {
              input.ReadEnum(ref size_);
              break;
            }
            case 18: {
              upperLeftPosition_ = input.ReadMessage<global::Sh.Settings.OfferWindowScheme.Types.CellPosition>(global::Sh.Settings.OfferWindowScheme.Types.CellPosition.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              lowerRightPosition_ = input.ReadMessage<global::Sh.Settings.OfferWindowScheme.Types.CellPosition>(global::Sh.Settings.OfferWindowScheme.Types.CellPosition.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new TextPlace(input, extensionRegistry);
      }

      public static TextPlace DefaultInstance {
        get { return defaultInstance; }
      }

      public override TextPlace DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public const int SizeFieldNumber = 1;
      public global::Sh.Settings.OfferWindowScheme.Types.CellSize Size {
        get { return size_; }
      }

      public const int UpperLeftPositionFieldNumber = 2;
      public global::Sh.Settings.OfferWindowScheme.Types.CellPosition UpperLeftPosition {
        get { return upperLeftPosition_; }
      }

      public const int LowerRightPositionFieldNumber = 3;
      public global::Sh.Settings.OfferWindowScheme.Types.CellPosition LowerRightPosition {
        get { return lowerRightPosition_; }
      }

      /// <summary>
      /// Plain fields are written even at their defaults; optional ones only when present; null
      /// strings and messages are absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        output.WriteEnum(1, (int) size_, size_);
        if (upperLeftPosition_ != null) {
          output.WriteMessage(2, upperLeftPosition_);
        }
        if (lowerRightPosition_ != null) {
          output.WriteMessage(3, lowerRightPosition_);
        }
      }

      public override int SerializedSize {
        get {
          int size = 0;
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) size_);
          size += pb::CodedOutputStream.ComputeMessageSize(2, upperLeftPosition_);
          size += pb::CodedOutputStream.ComputeMessageSize(3, lowerRightPosition_);
          return size;
        }
      }

      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        TextPlace other = obj as TextPlace;
        if (other == null) return false;
        if (!object.Equals(size_, other.size_)) return false;
        // Corners compare by CellPosition.Equals, so an equal row and column are enough.
        if (!object.Equals(upperLeftPosition_, other.upperLeftPosition_)) return false;
        if (!object.Equals(lowerRightPosition_, other.lowerRightPosition_)) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("size", true, size_, writer);
        PrintField("upperLeftPosition", true, upperLeftPosition_, writer);
        PrintField("lowerRightPosition", true, lowerRightPosition_, writer);
      }
    }

    /// <summary>
    /// A text, its alignment and its place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TextScheme : pb::GeneratedMessageLite<TextScheme> {
      /// <summary>
      /// Default: no text, UPPER_LEFT (value 0) and no place.
      /// </summary>
      private static readonly TextScheme defaultInstance = new TextScheme(null, default(global::Sh.Settings.OfferWindowScheme.Types.TextAnchor), null);

      private readonly string text_;
      private readonly global::Sh.Settings.OfferWindowScheme.Types.TextAnchor textAnchor_;
      private readonly global::Sh.Settings.OfferWindowScheme.Types.TextPlace place_;

      private TextScheme() { }

      /// <summary>
      /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
      /// </summary>
      public TextScheme(string _text, global::Sh.Settings.OfferWindowScheme.Types.TextAnchor _textAnchor, global::Sh.Settings.OfferWindowScheme.Types.TextPlace _place = null) {
        text_ = _text;
        textAnchor_ = _textAnchor;
        place_ = _place;
      }

      public TextScheme(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is the text (1 << 3 | 2), 16 the anchor enum (2 << 3 | 0), and 26 the
            // embedded place (3 << 3 | 2).
            case 10: {
              input.ReadString(out text_);
              break;
            }
            case 16: {
              input.ReadEnum(ref textAnchor_);
              break;
            }
            case 26: {
              place_ = input.ReadMessage<global::Sh.Settings.OfferWindowScheme.Types.TextPlace>(global::Sh.Settings.OfferWindowScheme.Types.TextPlace.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        input.CheckLastTagZero();
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new TextScheme(input, extensionRegistry);
      }

      public static TextScheme DefaultInstance {
        get { return defaultInstance; }
      }

      public override TextScheme DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public const int TextFieldNumber = 1;
      public string Text {
        get { return text_; }
      }

      public const int TextAnchorFieldNumber = 2;
      public global::Sh.Settings.OfferWindowScheme.Types.TextAnchor TextAnchor {
        get { return textAnchor_; }
      }
      /// <summary>
      /// The alignment as the engine's text anchor.
      /// </summary>
      public global::UnityEngine.TextAnchor Anchor {
        // The cast keeps the number, so MIDDLE_RIGHT (5) becomes the engine's MiddleRight, which
        // is also 5. This holds only while both enums list the nine anchors in the same order.
        get { return (global::UnityEngine.TextAnchor) (int) textAnchor_; }
      }

      public const int PlaceFieldNumber = 3;
      public global::Sh.Settings.OfferWindowScheme.Types.TextPlace Place {
        get { return place_; }
      }

      /// <summary>
      /// Plain fields are written even at their defaults; optional ones only when present; null
      /// strings and messages are absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // A null text is left out, but an empty string is still written.
        if (text_ != null) {
          output.WriteString(1, text_);
        }
        // The anchor is written even at UPPER_LEFT, so field 2 always appears.
        output.WriteEnum(2, (int) textAnchor_, textAnchor_);
        if (place_ != null) {
          output.WriteMessage(3, place_);
        }
      }

      public override int SerializedSize {
        get {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, text_);
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) textAnchor_);
          size += pb::CodedOutputStream.ComputeMessageSize(3, place_);
          return size;
        }
      }

      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        TextScheme other = obj as TextScheme;
        if (other == null) return false;
        if (!object.Equals(text_, other.text_)) return false;
        // Place compares through TextPlace.Equals, which in turn compares size and both corners by
        // value.
        if (!object.Equals(textAnchor_, other.textAnchor_)) return false;
        if (!object.Equals(place_, other.place_)) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        PrintField("text", true, text_, writer);
        PrintField("textAnchor", true, textAnchor_, writer);
        PrintField("place", true, place_, writer);
      }
    }

    /// <summary>
    /// Title and icons shown while the restrictions pass.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DisplayByRestrictions : pb::GeneratedMessageLite<DisplayByRestrictions> {
      /// <summary>
      /// Default: no restrictions, with the title and all three icons null.
      /// </summary>
      private static readonly DisplayByRestrictions defaultInstance = new DisplayByRestrictions(null, null, null, null, null);

      private readonly sco::ReadOnlyCollection<global::Sh.Settings.Restriction> restrictions_;
      private readonly string title_;
      private readonly string mainScreenIcon_;
      private readonly string background_;
      private readonly string smallIcon_;

      private DisplayByRestrictions() { }

      /// <summary>
      /// A null list becomes the shared empty collection; a null optional value leaves its Has flag false.
      /// </summary>
      public DisplayByRestrictions(scg::IList<global::Sh.Settings.Restriction> _restrictions = null, string _title = null, string _mainScreenIcon = null, string _background = null, string _smallIcon = null) {
        // The restrictions list is wrapped, not copied, so later edits by the caller show through
        // RestrictionsList.
        restrictions_ = _restrictions == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>() : new sco::ReadOnlyCollection<global::Sh.Settings.Restriction>(_restrictions);
        title_ = _title;
        mainScreenIcon_ = _mainScreenIcon;
        background_ = _background;
        smallIcon_ = _smallIcon;
      }

      public DisplayByRestrictions(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            // Tag 10 is the restriction list (1 << 3 | 2). Tags 18, 26, 34 and 42 are the four
            // strings, fields 2 to 5, each length-delimited.
            case 10: {
              restrictions_ = input.ReadMessageArray<global::Sh.Settings.Restriction>(tag, global::Sh.Settings.Restriction.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadString(out title_);
              break;
            }
            case 26: {
              input.ReadString(out mainScreenIcon_);
              break;
            }
            case 34: {
              input.ReadString(out background_);
              break;
            }
            case 42: {
              input.ReadString(out smallIcon_);
              break;
            }
          }
        }
        // With no restriction on the wire the field is still null. The shared empty collection
        // replaces it so RestrictionsCount and the loops below work.
        if (restrictions_ == null) {
          restrictions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Restriction>();
        }
        input.CheckLastTagZero();
      }

      public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return new DisplayByRestrictions(input, extensionRegistry);
      }

      public static DisplayByRestrictions DefaultInstance {
        get { return defaultInstance; }
      }

      public override DisplayByRestrictions DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public const int RestrictionsFieldNumber = 1;
      public sco::ReadOnlyCollection<global::Sh.Settings.Restriction> RestrictionsList {
        get { return restrictions_; }
      }
      public int RestrictionsCount {
        get { return restrictions_.Count; }
      }
      public bool RestrictionsNullOrEmpty {
        get { return restrictions_.Count == 0; }
      }

      public const int TitleFieldNumber = 2;
      public string Title {
        get { return title_; }
      }

      public const int MainScreenIconFieldNumber = 3;
      public string MainScreenIcon {
        get { return mainScreenIcon_; }
      }

      public const int BackgroundFieldNumber = 4;
      public string Background {
        get { return background_; }
      }

      public const int SmallIconFieldNumber = 5;
      public string SmallIcon {
        get { return smallIcon_; }
      }

      /// <summary>
      /// Plain fields are written even at their defaults; optional ones only when present; null
      /// strings and messages are absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Only a non-empty list and non-null strings are written. An entry with no restrictions
        // and no strings writes nothing at all.
        if (restrictions_.Count > 0) {
          output.WriteMessageArray(1, restrictions_);
        }
        if (title_ != null) {
          output.WriteString(2, title_);
        }
        if (mainScreenIcon_ != null) {
          output.WriteString(3, mainScreenIcon_);
        }
        if (background_ != null) {
          output.WriteString(4, background_);
        }
        if (smallIcon_ != null) {
          output.WriteString(5, smallIcon_);
        }
      }

      public override int SerializedSize {
        get {
          int size = 0;
          // Each restriction adds its own tagged size, and an empty list adds nothing, in step
          // with WriteTo.
          foreach (global::Sh.Settings.Restriction element in restrictions_) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          size += pb::CodedOutputStream.ComputeStringSize(2, title_);
          size += pb::CodedOutputStream.ComputeStringSize(3, mainScreenIcon_);
          size += pb::CodedOutputStream.ComputeStringSize(4, background_);
          size += pb::CodedOutputStream.ComputeStringSize(5, smallIcon_);
          return size;
        }
      }

      public override int GetHashCode() {
        return 0;
      }

      public override bool Equals(object obj) {
        DisplayByRestrictions other = obj as DisplayByRestrictions;
        if (other == null) return false;
        // Restrictions compare in order, so the same restrictions listed differently make two
        // entries unequal.
        if (restrictions_.Count != other.restrictions_.Count) return false;
        for (int i = 0; i < restrictions_.Count; i++) {
          if (!object.Equals(restrictions_[i], other.restrictions_[i])) return false;
        }
        if (!object.Equals(title_, other.title_)) return false;
        if (!object.Equals(mainScreenIcon_, other.mainScreenIcon_)) return false;
        if (!object.Equals(background_, other.background_)) return false;
        if (!object.Equals(smallIcon_, other.smallIcon_)) return false;
        return true;
      }

      public override void PrintTo(global::System.Text.StringBuilder writer) {
        // Restrictions print as a list, and the four strings pass true as their presence argument.
        PrintField("restrictions", restrictions_, writer);
        PrintField("title", true, title_, writer);
        PrintField("mainScreenIcon", true, mainScreenIcon_, writer);
        PrintField("background", true, background_, writer);
        PrintField("smallIcon", true, smallIcon_, writer);
      }
    }
  }
  }
}
