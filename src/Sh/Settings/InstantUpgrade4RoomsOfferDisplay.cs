/*
 * Immutable protocol-buffer lite message for an offer display that declares extension number 101
 * on OfferDisplay. It holds four optional nested ViewDescription messages (fields 1 to 4), three
 * strings (fields 5 to 7) and an optional bool (field 9). Each ViewDescription wraps one int32
 * (field 1). Presence is tracked in two ways: a null reference means a nested slot is absent, and
 * the separate hasSmall flag records whether the bool was set. Parsing, WriteTo,
 * CalcSerializedSize, Equals and PrintTo all apply the same presence rules, so an absent field is
 * neither written, counted, compared nor printed. Instances come from the value constructor or
 * from the stream constructor, which the library reaches through Create.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class InstantUpgrade4RoomsOfferDisplay : pb::GeneratedMessageLite<InstantUpgrade4RoomsOfferDisplay> {
    /// <summary>
    /// All four slots are null, all strings are null and the bool is passed as false, not null, so
    /// the default instance reports HasSmall as true with Small false.
    /// </summary>
    private static readonly InstantUpgrade4RoomsOfferDisplay defaultInstance = new InstantUpgrade4RoomsOfferDisplay(null, null, null, null, null, null, null, false);
    public const int ExtFieldNumber = 101;
    public static pb::GeneratedExtensionLite<global::Sh.Settings.OfferDisplay, global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay> Ext;

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class ViewDescription : pb::GeneratedMessageLite<ViewDescription> {
        /// <summary>
        /// The default holds room article id 0, and the library uses this instance as the prototype
        /// when it reads nested slots.
        /// </summary>
        private static readonly ViewDescription defaultInstance = new ViewDescription(0);
        #region Constructors
        private ViewDescription() {
        }

        public ViewDescription(
            int _roomArticleId) {
          roomArticleId_ = _roomArticleId;
        }
        /// <summary>
        /// Tag 8 is field 1 with varint wire type (1*8+0). Any other non-zero tag is either an
        /// end-group marker or an unknown field.
        /// </summary>
        public ViewDescription(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // A repeated field 1 replaces the earlier value.
              case 8: {
                input.ReadInt32(out roomArticleId_);
                break;
              }
            }
          }

          input.CheckLastTagZero();
        }

        /// <summary>
        /// Reading Offer.Descriptor runs that class's static initialization first, and the result
        /// is discarded.
        /// </summary>
        static ViewDescription() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
        }
        #endregion

        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new ViewDescription(input, extensionRegistry);
        }

        public static ViewDescription DefaultInstance {
          get { return defaultInstance; }
        }

        public override ViewDescription DefaultInstanceForType {
          [global::System.Diagnostics.DebuggerStepThroughAttribute()]
          get { return DefaultInstance; }
        }

        #region Fields
        private readonly int roomArticleId_;
        public int RoomArticleId {
          [global::System.Diagnostics.DebuggerStepThroughAttribute()]
          get { return roomArticleId_; }
        }
        #endregion

        #region WireFormat
        /// <summary>
        /// The int32 is written unconditionally, so a value of 0 is still emitted as field 1.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteInt32(1, roomArticleId_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }

        private int CalcSerializedSize() {
          int size = 0;
          // The size is the tag size plus the varint length of the value, so it grows for large or
          // negative ids.
          size += pb::CodedOutputStream.ComputeInt32Size(1, roomArticleId_);
          return size;
        }
        #endregion

        public override int GetHashCode() {
          return 0;
        }
        public override bool Equals(object obj) {
          ViewDescription other = obj as ViewDescription;
          if (other == null) {
            return false;
          }
          // Only the article id takes part in equality.
          if (roomArticleId_ != other.roomArticleId_) return false;
          return true;
        }

        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("roomArticleId", true, roomArticleId_, writer);
        }
      }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// The slots and strings are stored as given, and null marks them absent. The bool? lets
    /// callers leave the bool unset: null keeps hasSmall false, while true or false sets it.
    /// </summary>
    public InstantUpgrade4RoomsOfferDisplay(
        global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription _bigSlotView,
        global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription _firstSmallSlotView,
        global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription _secondSmallSlotView,
        global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription _thirdSmallSlotView,
        string _description,
        string _bottomCenterDescription,
        string _upperLeftDescription,
        bool? _small) {
      bigSlotView_ = _bigSlotView;
      firstSmallSlotView_ = _firstSmallSlotView;
      secondSmallSlotView_ = _secondSmallSlotView;
      thirdSmallSlotView_ = _thirdSmallSlotView;
      description_ = _description;
      bottomCenterDescription_ = _bottomCenterDescription;
      upperLeftDescription_ = _upperLeftDescription;
      if (_small != null) {
        small_ = _small.Value;
        hasSmall = true;
      }
    }
    /// <summary>
    /// Tag values are field number times 8 plus wire type: 10, 18, 26 and 34 are fields 1 to 4 as
    /// length-delimited messages, 42, 50 and 58 are fields 5 to 7 as strings, and 72 is field 9 as
    /// a varint (9*8+0). Field 8 has no case, so its tag goes to ParseUnknownField.
    /// </summary>
    public InstantUpgrade4RoomsOfferDisplay(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          // The nested ViewDescription is built from the stream with DefaultInstance as its
          // prototype. A second occurrence replaces the first slot rather than merging with it.
          case 10: {
            bigSlotView_ = input.ReadMessage<global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription>(global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            firstSmallSlotView_ = input.ReadMessage<global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription>(global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription.DefaultInstance, extensionRegistry);
            break;
          }
          case 26: {
            secondSmallSlotView_ = input.ReadMessage<global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription>(global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            thirdSmallSlotView_ = input.ReadMessage<global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription>(global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            input.ReadString(out description_);
            break;
          }
          case 50: {
            input.ReadString(out bottomCenterDescription_);
            break;
          }
          case 58: {
            input.ReadString(out upperLeftDescription_);
            break;
          }
          // ReadBool's return value becomes the presence flag, so a bool read from the stream sets
          // HasSmall.
          case 72: {
            hasSmall = input.ReadBool(out small_);
            break;
          }
        }
      }

      input.CheckLastTagZero();
    }

    static InstantUpgrade4RoomsOfferDisplay() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    #endregion

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new InstantUpgrade4RoomsOfferDisplay(input, extensionRegistry);
    }

    public static InstantUpgrade4RoomsOfferDisplay DefaultInstance {
      get { return defaultInstance; }
    }

    public override InstantUpgrade4RoomsOfferDisplay DefaultInstanceForType {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return DefaultInstance; }
    }

    #region Fields
    /// <summary>
    /// A null reference is the only presence marker for this slot, and HasBigSlotView tests exactly
    /// that.
    /// </summary>
    private readonly global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription bigSlotView_;
    public bool HasBigSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return bigSlotView_ != null; }
    }
    public global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription BigSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return bigSlotView_; }
    }

    private readonly global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription firstSmallSlotView_;
    public bool HasFirstSmallSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return firstSmallSlotView_ != null; }
    }
    public global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription FirstSmallSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return firstSmallSlotView_; }
    }

    private readonly global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription secondSmallSlotView_;
    public bool HasSecondSmallSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return secondSmallSlotView_ != null; }
    }
    public global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription SecondSmallSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return secondSmallSlotView_; }
    }

    private readonly global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription thirdSmallSlotView_;
    public bool HasThirdSmallSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return thirdSmallSlotView_ != null; }
    }
    public global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Types.ViewDescription ThirdSmallSlotView {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return thirdSmallSlotView_; }
    }

    private readonly string description_;
    public string Description {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return description_; }
    }

    private readonly string bottomCenterDescription_;
    public string BottomCenterDescription {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return bottomCenterDescription_; }
    }

    private readonly string upperLeftDescription_;
    public string UpperLeftDescription {
      [global::System.Diagnostics.DebuggerStepThroughAttribute()]
      get { return upperLeftDescription_; }
    }

    /// <summary>
    /// Small has no null state of its own, so this flag separates an unset value from an explicit
    /// false.
    /// </summary>
    private readonly bool hasSmall;
    private readonly bool small_;
    public bool HasSmall {
      get { return hasSmall; }
    }
    public bool Small {
      get { return small_; }
    }
    #endregion

    #region WireFormat
    /// <summary>
    /// The nested slots and the bool are written only when present, while the three strings are
    /// written unconditionally. The order and field numbers match CalcSerializedSize, so the two
    /// stay in step.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (bigSlotView_ != null) {
        output.WriteMessage(1, bigSlotView_);
      }
      if (firstSmallSlotView_ != null) {
        output.WriteMessage(2, firstSmallSlotView_);
      }
      if (secondSmallSlotView_ != null) {
        output.WriteMessage(3, secondSmallSlotView_);
      }
      if (thirdSmallSlotView_ != null) {
        output.WriteMessage(4, thirdSmallSlotView_);
      }
      // The strings go out as fields 5 to 7 without a presence check, unlike the slots above.
      output.WriteString(5, description_);
      output.WriteString(6, bottomCenterDescription_);
      output.WriteString(7, upperLeftDescription_);
      // The bool is written only when hasSmall is true, so an unset value is left out of the
      // output.
      if (hasSmall) {
        output.WriteBool(9, small_);
      }
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Each branch mirrors a write in WriteTo. For example, with only bigSlotView set and every
    /// string empty, the result is the size of message field 1 plus three empty-string fields and
    /// nothing for field 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (bigSlotView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, bigSlotView_);
      }
      if (firstSmallSlotView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, firstSmallSlotView_);
      }
      if (secondSmallSlotView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, secondSmallSlotView_);
      }
      if (thirdSmallSlotView_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, thirdSmallSlotView_);
      }
      size += pb::CodedOutputStream.ComputeStringSize(5, description_);
      size += pb::CodedOutputStream.ComputeStringSize(6, bottomCenterDescription_);
      size += pb::CodedOutputStream.ComputeStringSize(7, upperLeftDescription_);
      if (hasSmall) {
        size += pb::CodedOutputStream.ComputeBoolSize(9, small_);
      }
      return size;
    }
    #endregion

    public override int GetHashCode() {
      return 0;
    }
    /// <summary>
    /// Instances are equal when they have the same presence for every optional part and equal
    /// values where both are present.
    /// </summary>
    public override bool Equals(object obj) {
      InstantUpgrade4RoomsOfferDisplay other = obj as InstantUpgrade4RoomsOfferDisplay;
      if (other == null) {
        return false;
      }
      // The two instances differ when exactly one slot is null, or when the slot is present and
      // the nested Equals fails; two nulls count as equal.
      if ((bigSlotView_ == null && other.bigSlotView_ != null) || (bigSlotView_ != null && !bigSlotView_.Equals(other.bigSlotView_))) return false;
      if ((firstSmallSlotView_ == null && other.firstSmallSlotView_ != null) || (firstSmallSlotView_ != null && !firstSmallSlotView_.Equals(other.firstSmallSlotView_))) return false;
      if ((secondSmallSlotView_ == null && other.secondSmallSlotView_ != null) || (secondSmallSlotView_ != null && !secondSmallSlotView_.Equals(other.secondSmallSlotView_))) return false;
      if ((thirdSmallSlotView_ == null && other.thirdSmallSlotView_ != null) || (thirdSmallSlotView_ != null && !thirdSmallSlotView_.Equals(other.thirdSmallSlotView_))) return false;
      // The strings are compared by value, and two nulls count as equal.
      if (description_ != other.description_) return false;
      if (bottomCenterDescription_ != other.bottomCenterDescription_) return false;
      if (upperLeftDescription_ != other.upperLeftDescription_) return false;
      // The presence flags must match, and the values are compared only when both are set, so two
      // unset bools are equal even if small_ differs.
      if (hasSmall != other.hasSmall || (hasSmall && !small_.Equals(other.small_))) return false;
      return true;
    }

    /// <summary>
    /// Each nested slot is printed only when it is non-null, while the strings are always printed.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("bigSlotView", bigSlotView_ != null, bigSlotView_, writer);
      PrintField("firstSmallSlotView", firstSmallSlotView_ != null, firstSmallSlotView_, writer);
      PrintField("secondSmallSlotView", secondSmallSlotView_ != null, secondSmallSlotView_, writer);
      PrintField("thirdSmallSlotView", thirdSmallSlotView_ != null, thirdSmallSlotView_, writer);
      PrintField("description", true, description_, writer);
      PrintField("bottomCenterDescription", true, bottomCenterDescription_, writer);
      PrintField("upperLeftDescription", true, upperLeftDescription_, writer);
      // The bool is printed only when hasSmall is true.
      PrintField("small", hasSmall, small_, writer);
    }
  }

  #endregion

}

#endregion Designer generated code
