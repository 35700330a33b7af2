/*
 * Holds an immutable protocol-buffer message for the lite runtime that describes how an offer is
 * shown: a window scheme, a shop good, a replaced diamond id, a news message, a custom scheme type
 * and a close-confirm icon, plus extensions. Instances come from the field-by-field constructor or
 * from the stream-parsing constructor. WriteTo and CalcSerializedSize visit the same fields in the
 * order 1 to 6 and then the extensions. Message fields use null to mean absent, while the int and
 * enum fields keep separate has-flags.
 */
using Google.ProtocolBuffers;
using System;
using System.Text;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferDisplay : pb::ExtendableMessageLite<OfferDisplay> {
    /// <summary>
    /// Both nullable arguments here are non-null (0 and UNKNOWN_CUSTOM_DYSPLAY), so the default
    /// instance reports HasReplacedDiamondId and HasCustomSchemeType as true. Its message fields
    /// and CloseConfirmIcon are null.
    /// </summary>
    private static readonly OfferDisplay defaultInstance = new OfferDisplay(null, null, 0, null, OfferDisplay.Types.Type.UNKNOWN_CUSTOM_DYSPLAY, null);

    /// <summary>
    /// Passing null for a nullable argument leaves that value at its default (0 or the zero enum)
    /// and its has-flag false.
    /// </summary>
    public OfferDisplay(OfferWindowScheme _offerWindowScheme, OfferShopGood _shopGood, int? _replacedDiamondId, NewsMessage _newsMessage, OfferDisplay.Types.Type? _customSchemeType, string _closeConfirmIcon) {
      offerWindowScheme_ = _offerWindowScheme;
      shopGood_ = _shopGood;
      if (_replacedDiamondId != null) {
        replacedDiamondId_ = _replacedDiamondId.Value;
        hasReplacedDiamondId = true;
      }
      newsMessage_ = _newsMessage;
      if (_customSchemeType != null) {
        customSchemeType_ = _customSchemeType.Value;
        hasCustomSchemeType = true;
      }
      closeConfirmIcon_ = _closeConfirmIcon;
    }
    static OfferDisplay() {
      // The comparison result is discarded. Reading the static Descriptor property only serves to
      // run the Offer descriptor holder's static initialization before this type is used.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }

    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new OfferDisplay(input, extensionRegistry); }


    public static OfferDisplay DefaultInstance {
      get { return defaultInstance; }
    }

    public override OfferDisplay DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    private readonly OfferWindowScheme offerWindowScheme_;
    public bool HasOfferWindowScheme {
      get { return offerWindowScheme_ != null; }
    }
    public OfferWindowScheme OfferWindowScheme {
      get { return offerWindowScheme_; }
    }

    private readonly OfferShopGood shopGood_;
    public bool HasShopGood {
      get { return shopGood_ != null; }
    }
    public OfferShopGood ShopGood {
      get { return shopGood_; }
    }

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type. For example, 24 = 3 &lt;&lt; 3 | 0 is
    /// field 3 as a varint, and 50 = 6 &lt;&lt; 3 | 2 is field 6 as length-delimited. Fields seen
    /// more than once are overwritten, so the last occurrence wins.
    /// </summary>
    public OfferDisplay(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        // A zero tag can never come from a valid encoding, so it is rejected rather than skipped.
        if (tag == 0) {
        throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // An end-group tag ends parsing when this message is read as a nested group.
        if (pb::WireFormat.IsEndGroupTag(tag)) {
          input.CheckLastTagZero();
          return;
        }
        switch (tag) {
          default: {
            // Any tag not matched below, including extension fields, is passed to
            // ParseUnknownField with the registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            offerWindowScheme_ = input.ReadMessage<OfferWindowScheme>(global::Sh.Settings.OfferWindowScheme.DefaultInstance, extensionRegistry);
            break;
          }
          case 18: {
            shopGood_ = input.ReadMessage<OfferShopGood>(OfferShopGood.DefaultInstance, extensionRegistry);
            break;
          }
          case 24: {
            hasReplacedDiamondId = input.ReadInt32(out replacedDiamondId_);
            break;
          }
          case 34: {
            newsMessage_ = input.ReadMessage<NewsMessage>(global::Sh.Settings.NewsMessage.DefaultInstance, extensionRegistry);
            break;
          }
          case 40: {
            // The has-flag is set only when ReadEnum reports success. Otherwise customSchemeType_
            // keeps its prior value and the flag stays false.
            if (input.ReadEnum(ref customSchemeType_)) {
              hasCustomSchemeType = true;
            }
            break;
          }
          case 50: {
            input.ReadString(out closeConfirmIcon_);
            break;
          }
        }
      }

      // Reached when ReadTag reports the end of input.
      input.CheckLastTagZero();

    }

    
    public bool HasReplacedDiamondId {
      get { return hasReplacedDiamondId; }
    }
    private readonly bool hasReplacedDiamondId;
    private readonly int replacedDiamondId_;
    public int ReplacedDiamondId {
      get { return replacedDiamondId_; }
    }
    
    private readonly NewsMessage newsMessage_;
    public bool HasNewsMessage {
      get { return newsMessage_ != null; }
    }
    public NewsMessage NewsMessage {
      get { return newsMessage_; }
    }

    public bool HasCustomSchemeType {
      get { return hasCustomSchemeType; }
    }
    private readonly bool hasCustomSchemeType;
    private readonly OfferDisplay.Types.Type customSchemeType_;
    public OfferDisplay.Types.Type CustomSchemeType {
      get { return customSchemeType_; }
    }
    
    private readonly string closeConfirmIcon_;
    public string CloseConfirmIcon {
      get { return closeConfirmIcon_; }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      pb::ExtendableMessageLite<OfferDisplay>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      if (offerWindowScheme_ != null) {
        output.WriteMessage(1, OfferWindowScheme);
      }
      if (shopGood_ != null) {
        output.WriteMessage(2, ShopGood);
      }
      if (hasReplacedDiamondId) {
        output.WriteInt32(3, ReplacedDiamondId);
      }
      if (newsMessage_ != null) {
        output.WriteMessage(4, NewsMessage);
      }
      if (hasCustomSchemeType) {
        output.WriteEnum(5, (int) CustomSchemeType, CustomSchemeType);
      }
      // Field 6 has no presence check, unlike fields 1 to 5, so it is written on every call.
      // CalcSerializedSize counts it the same way.
      output.WriteString(6, CloseConfirmIcon);
      // Writes the registered extensions with field numbers below 536870912 after the regular
      // fields.
      extensionWriter.WriteUntil(536870912, output);
    }

    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }

    /// <summary>
    /// Must mirror WriteTo case for case, including the unconditional field 6, or the reported size
    /// will not match the bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (offerWindowScheme_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, OfferWindowScheme);
      }
      if (shopGood_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ShopGood);
      }
      if (hasReplacedDiamondId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ReplacedDiamondId);
      }
      if (newsMessage_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, NewsMessage);
      }
      if (hasCustomSchemeType) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) CustomSchemeType);
      }
      size += pb::CodedOutputStream.ComputeStringSize(6, CloseConfirmIcon);
      size += ExtensionsSerializedSize;
      return size;
    }
     
    /// <summary>
    /// Returns 0 for every instance. This stays consistent with Equals, because equal messages
    /// always share a hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    
    /// <summary>
    /// Nested messages count as equal when both are null or when Equals holds. Int and enum values
    /// are compared only when both flags are set, so an unset value never affects the result. The
    /// icon strings use ==, which compares content. The base comparison runs last.
    /// </summary>
    public override bool Equals(object obj) {
      OfferDisplay other = obj as OfferDisplay;
      if (other == null) return false;
      if (offerWindowScheme_ == null && other.offerWindowScheme_ != null || offerWindowScheme_ != null && !offerWindowScheme_.Equals(other.offerWindowScheme_)) return false;
      if (shopGood_ == null && other.shopGood_ != null || shopGood_ != null && !shopGood_.Equals(other.shopGood_)) return false;
      if (hasReplacedDiamondId != other.hasReplacedDiamondId || (hasReplacedDiamondId && !replacedDiamondId_.Equals(other.replacedDiamondId_))) return false;
      if (newsMessage_ == null && other.newsMessage_ != null || newsMessage_ != null && !newsMessage_.Equals(other.newsMessage_)) return false;
      if (hasCustomSchemeType != other.hasCustomSchemeType || (hasCustomSchemeType && !customSchemeType_.Equals(other.customSchemeType_))) return false;
      if (closeConfirmIcon_ != other.closeConfirmIcon_) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    /// <summary>
    /// Each field is printed only when its presence argument is true. closeConfirmIcon is always
    /// passed true, matching how WriteTo treats it.
    /// </summary>
    public override void PrintTo(System.Text.StringBuilder writer) {
      PrintField("offerWindowScheme", offerWindowScheme_ != null, offerWindowScheme_, writer);
      PrintField("shopGood", shopGood_ != null, shopGood_, writer);
      PrintField("replacedDiamondId", hasReplacedDiamondId, replacedDiamondId_, writer);
      PrintField("newsMessage", newsMessage_ != null, newsMessage_, writer);
      PrintField("customSchemeType", hasCustomSchemeType, customSchemeType_, writer);
      PrintField("closeConfirmIcon", true, closeConfirmIcon_, writer);
      base.PrintTo(writer);
    }
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values of field 5. UNKNOWN_CUSTOM_DYSPLAY is 0, so it is what customSchemeType_ holds
      /// whenever the field was never set.
      /// </summary>
      public enum Type {
        UNKNOWN_CUSTOM_DYSPLAY = 0,
        INSTANT_UPGRADE_4_ROOMS_DISPLAY = 1,
        BOSS_EQUIPMENT_DISPLAY = 2,
        REWARDS_WITH_SELECTION_DISPLAY = 3,
        SPECIAL_PREMIUM_DISPLAY = 4,
      }
      
    }
    #endregion
  }
  #endregion
}
