/*
 * Holds an offer-shop good and its list of timed bonus texts as immutable protocol-buffer
 * messages, built either from constructor values or by parsing a coded stream. Each parsing
 * constructor reads tagged fields in a loop straight into readonly fields. Optional floats keep a
 * separate presence flag, and their value falls back to 5 when unset. WriteTo emits fields in
 * field-number order, and CalcSerializedSize checks the same conditions, so the two must change
 * together. OfferShopGood parses its nested AdditionalBonusText entries through that type's
 * DefaultInstance, and each AdditionalBonusText can in turn hold an IntColor sub-message.
 */
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferShopGood : pb::GeneratedMessageLite<OfferShopGood> {
    /// <summary>
    /// Because 5F is passed as a non-null float?, the shared default instance reports
    /// HasTimeLeftBonusTextDuration as true and serializes field 5.
    /// </summary>
    private static readonly OfferShopGood defaultInstance = new OfferShopGood(null, CategoryType.ECONOMY_CATEGORY, null, null, 5F);
    private OfferShopGood() {
      // Only the bonus list is set here, to the cached empty collection, so BonusTextsNullOrEmpty
      // can read Count without a null check.
      bonusTexts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText>();
    }

    private readonly string nameLid_;
    private readonly CategoryType category_ = CategoryType.ECONOMY_CATEGORY;
    private readonly string icon_;
    private readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText> bonusTexts_;
    /// <summary>
    /// Presence flag for field 5; it is kept apart from the value because the value is never
    /// "missing" and reads as 5 when unset.
    /// </summary>
    private readonly bool hasTimeLeftBonusTextDuration;
    private readonly float timeLeftBonusTextDuration_ = 5F;
    /// <summary>
    /// A null list becomes the shared empty collection, and a null duration leaves the flag false
    /// and the value at its initializer of 5.
    /// </summary>
    public OfferShopGood(string _nameLid, CategoryType _category, string _icon, scg::IList<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText> _bonusTexts, float? _timeLeftBonusTextDuration) {
      nameLid_ = _nameLid;
      category_ = _category;
      icon_ = _icon;
      // ReadOnlyCollection wraps the caller's list as a view, so later changes to that list show
      // through this message.
      bonusTexts_ = _bonusTexts == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText>() : new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText>(_bonusTexts);
      if (_timeLeftBonusTextDuration != null) {
        timeLeftBonusTextDuration_ = _timeLeftBonusTextDuration.Value;
        hasTimeLeftBonusTextDuration = true;
      }
    }
    /// <summary>
    /// Reads tags until ReadTag reports the end of input. The readonly fields can be filled through
    /// out and ref because this is a constructor, and their initializers have already run.
    /// </summary>
    public OfferShopGood(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
      // A zero tag has no field number, so it is rejected as malformed.
      if (tag == 0) {
          throw pb::InvalidProtocolBufferException.InvalidTag();
      }
      // An end-group tag means this message was nested as a group, so parsing stops here and
      // control returns to the enclosing reader.
      if (pb::WireFormat.IsEndGroupTag(tag)) {
        input.CheckLastTagZero();
        return;
      }
      // Each tag is the field number times 8 plus the wire type. For example, 10 is field 1,
      // length-delimited (1*8+2); 16 is field 2 as a varint; and 45 is field 5 as a fixed 32-bit
      // value (5*8+5).
      switch (tag) {
      default:
        // Unrecognised tags are handed to ParseUnknownField so the loop can continue past fields
        // this type does not define.
        ParseUnknownField(input, extensionRegistry, tag);
        break;
        case 10: {
          input.ReadString(out nameLid_);
          break;
        }
        case 16: {
          input.ReadEnum(ref category_);
          break;
        }
        case 26: {
          input.ReadString(out icon_);
          break;
        }
        case 34: {
          bonusTexts_ = input.ReadMessageArray<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText>(tag, global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText.DefaultInstance, extensionRegistry);
          break;
        }
        case 45: {
          // The value ReadFloat returns becomes the presence flag, so the field is marked present
          // only when a value was read.
          hasTimeLeftBonusTextDuration = input.ReadFloat(out timeLeftBonusTextDuration_);
          break;
        }
      }
      }
      // When the stream ends without any field-4 entry, the list is replaced by the cached empty
      // collection so that Count-based members do not meet null.
      if (bonusTexts_  == null) {
        bonusTexts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText>();
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Reading Offer.Descriptor forces that type's static initialization before this type is used;
    /// the comparison result is discarded.
    /// </summary>
    static OfferShopGood() {
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferShopGood(input, extensionRegistry);
    }
    
    public static OfferShopGood DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferShopGood DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public string NameLid {
      get { return nameLid_; }
    }
    
    public CategoryType Category {
      get { return category_; }
    }
    
    public string Icon {
      get { return icon_; }
    }

    /// <summary>
    /// Count is read directly, so this requires bonusTexts_ to be non-null.
    /// </summary>
    public bool BonusTextsNullOrEmpty {
      get { return bonusTexts_.Count == 0; }
    }
    public global::System.Collections.ObjectModel.ReadOnlyCollection<global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText> BonusTextsList {
      get { return bonusTexts_; }
    }

    public bool HasTimeLeftBonusTextDuration {
      get { return hasTimeLeftBonusTextDuration; }
    }
    /// <summary>
    /// Returns 5 when field 5 was never set; check HasTimeLeftBonusTextDuration to tell a default
    /// from a sent value.
    /// </summary>
    public float TimeLeftBonusTextDuration {
      get { return timeLeftBonusTextDuration_; }
    }
    
    /// <summary>
    /// Fields 1–3 are written unconditionally. Fields 4 and 5 are written only when non-empty or
    /// flagged, which matches the conditions in CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteString(1, nameLid_);
      output.WriteEnum(2, (int) Category, Category);
      output.WriteString(3, icon_);
      // An empty list writes nothing, so it cannot be told apart from an absent one after a round
      // trip.
      if (bonusTexts_ != null && bonusTexts_.Count > 0) {
        output.WriteMessageArray(4, bonusTexts_);
      }
      if (hasTimeLeftBonusTextDuration) {
        output.WriteFloat(5, timeLeftBonusTextDuration_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Sums the encoded size of each field that WriteTo would emit. Each bonus text adds its own
    /// tag plus a length-prefixed message, so a list of three adds three ComputeMessageSize terms.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeStringSize(1, nameLid_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Category);
      size += pb::CodedOutputStream.ComputeStringSize(3, icon_);
      if (bonusTexts_ != null) {
        foreach (Sh.Settings.OfferShopGood.Types.AdditionalBonusText i in bonusTexts_) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, i);
        }
      }
      if (hasTimeLeftBonusTextDuration) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, timeLeftBonusTextDuration_);
      }
      return size;
    }
    /// <summary>
    /// Every instance hashes to 0, so equal messages always share a hash code, and hash-based
    /// collections fall back to Equals for every lookup.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public override bool Equals(object obj) {
      OfferShopGood other = obj as OfferShopGood;
      if (other == null) {
        return false;
      }
      // For strings, != compares values, so two separately read but identical names are equal.
      if (nameLid_ != other.nameLid_) return false;
      if (category_ != other.category_) return false;
      if (icon_ != other.icon_) return false;
      // The same collection instance, such as the shared empty one, skips the element walk.
      // Otherwise counts and then each element are compared in order.
      if(bonusTexts_ != other.bonusTexts_) {
        if(bonusTexts_.Count != other.bonusTexts_.Count) {
          return false;
        }
        for(int ix=0; ix < bonusTexts_.Count; ix++) {
          if(!bonusTexts_[ix].Equals(other.bonusTexts_[ix])) {
            return false;
          }
        }
      }
      // The durations are compared only when both are flagged. For example, an unset 5 and an
      // explicitly sent 5 are unequal, because the flags differ.
      if (hasTimeLeftBonusTextDuration != other.hasTimeLeftBonusTextDuration ||
          (hasTimeLeftBonusTextDuration && !timeLeftBonusTextDuration_.Equals(other.timeLeftBonusTextDuration_))) return false;
      return true;
    }

    /// <summary>
    /// Optional fields pass their presence flag so that PrintField can skip unset values. The list
    /// uses the overload without a flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("nameLid", true, nameLid_, writer);
      PrintField("category", true, category_, writer);
      PrintField("icon", true, icon_, writer);
      PrintField("bonusTexts", bonusTexts_, writer);
      PrintField("timeLeftBonusTextDuration", hasTimeLeftBonusTextDuration, timeLeftBonusTextDuration_, writer);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class AdditionalBonusText : pb::GeneratedMessageLite<AdditionalBonusText> {
        /// <summary>
        /// Passing 5F as a non-null delay makes the default instance report HasDelay as true.
        /// </summary>
        private static readonly AdditionalBonusText defaultInstance = new AdditionalBonusText(null, 5F, null);
        private AdditionalBonusText() { }

        private readonly string text_;
        private readonly bool hasDelay;
        private readonly float delay_ = 5F;
        private readonly global::Sh.Settings.IntColor color_;
        /// <summary>
        /// A null delay leaves hasDelay false with delay_ at 5; a null colour means HasColor is
        /// false.
        /// </summary>
        public AdditionalBonusText(string _text, float? _delay, global::Sh.Settings.IntColor _color) {
          text_ = _text;
          if (_delay != null) {
            delay_ = _delay.Value;
            hasDelay = true;
          }
          color_ = _color;
        }
        public AdditionalBonusText(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          uint tag;
          while (input.ReadTag(out tag)) {
          if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            return;
          }
          switch (tag) {
          default:
            ParseUnknownField(input, extensionRegistry, tag);
            break;
            case 10: {
              input.ReadString(out text_);
              break;
            }
            // Tag 21 is field 2 as a fixed 32-bit float (2*8+5), and ReadFloat's result sets
            // hasDelay.
            case 21: {
              hasDelay = input.ReadFloat(out delay_);
              break;
            }
            case 26: {
              // The colour is parsed as a nested message, using IntColor.DefaultInstance as its
              // prototype.
              color_ = input.ReadMessage<global::Sh.Settings.IntColor>(global::Sh.Settings.IntColor.DefaultInstance, extensionRegistry);
              break;
            }
          }
          }
          input.CheckLastTagZero();
        }
        static AdditionalBonusText() {
          object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
        }
        
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new AdditionalBonusText(input, extensionRegistry);
        }
        
        public static AdditionalBonusText DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override AdditionalBonusText DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        public string Text {
          get { return text_; }
        }
        
        public bool HasDelay {
          get { return hasDelay; }
        }
        public float Delay {
          get { return delay_; }
        }

        /// <summary>
        /// Colour presence is tracked by nullness rather than by a flag.
        /// </summary>
        public bool HasColor {
          get { return color_ != null; }
        }
        public global::Sh.Settings.IntColor Color {
          get { return color_; }
        }

        /// <summary>
        /// Field 1 is always written. The delay and colour are written only when present, matching
        /// CalcSerializedSize.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          output.WriteString(1, text_);
          if (hasDelay) {
            output.WriteFloat(2, delay_);
          }
          if (color_ != null) {
            output.WriteMessage(3, color_);
          }
        }
        
        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeStringSize(1, text_);
          if (hasDelay) {
            size += pb::CodedOutputStream.ComputeFloatSize(2, delay_);
          }
          if (color_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, color_);
          }
          return size;
        }
        public override int GetHashCode() {
          return 0;
        }
        
        public override bool Equals(object obj) {
          AdditionalBonusText other = obj as AdditionalBonusText;
          if (other == null) {
            return false;
          }
          if (text_ != other.text_) return false;
          if (hasDelay != other.hasDelay ||
              (hasDelay && !delay_.Equals(other.delay_))) return false;
          // Two null colours are equal, a null and a non-null colour are unequal, and two non-null
          // colours defer to IntColor.Equals.
          if ((color_ == null && other.color_ != null) || (color_ != null && !color_.Equals(other.color_))) return false;
          return true;
        }

        /// <summary>
        /// Both the delay and the colour print only when present, by passing their presence test as
        /// the flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("text", true, text_, writer);
          PrintField("delay", hasDelay, delay_, writer);
          PrintField("color", color_ != null, color_, writer);
        }

      }

    }
    #endregion
    
  }
}
