/*
 * Defines four immutable message types (a location snapshot, a newborn unit, a pregnancy status
 * and a training result) that read and write the protocol buffer wire format. Each type is built
 * in one of two ways: from explicit values, or by reading an ICodedInputStream tag by tag. WriteTo
 * then emits the fields in ascending number order, under the same conditions CalcSerializedSize
 * uses to total their byte length. Every type exposes a shared DefaultInstance and a Cmd extension
 * slot on BaseResponse, keyed by its CmdFieldNumber. Absent nested messages are null, absent
 * repeated fields are empty read-only collections, and the one optional bool carries a separate
 * presence flag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  #region Messages

  /// <summary>
  /// Immutable message with eleven fields. Nested messages may be null. The three repeated fields
  /// are non-null after every constructor. HeroEnabled is the only field with explicit presence
  /// tracking.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LocationResponse : pb::GeneratedMessageLite<LocationResponse> {

    /// <summary>
    /// Shared empty instance: references are null and currentTime is 0. The constructor turns the
    /// null lists into cached empty collections. Passing true for heroEnabled marks that field
    /// present with value true, so DefaultInstance.HasHeroEnabled is true.
    /// </summary>
    private static readonly LocationResponse defaultInstance = new LocationResponse(null, 0, null, null, null, null, null, null, null, null, true);
    /// <summary>
    /// Field number under which this message is attached as an extension of BaseResponse; the other
    /// three messages here use 201, 202 and 203.
    /// </summary>
    public const int CmdFieldNumber = 200;
    /// <summary>
    /// Extension descriptor tying BaseResponse to this type; nothing in this class assigns it.
    /// </summary>
    public static pb::GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.LocationResponse> Cmd;
    private readonly global::Sh.ServerInteraction.Location location_;
    /// <summary>
    /// Plain int32 with no presence flag, so an unsent value and an explicit 0 cannot be told
    /// apart.
    /// </summary>
    private readonly int currentTime_;
    private readonly global::Sh.ServerInteraction.Character character_;
    private readonly global::Sh.ServerInteraction.PlayerExtendedInfo playerExtendedInfo_;
    /// <summary>
    /// Repeated fields are held as read-only collections; an empty cached collection means no
    /// entries were given or read.
    /// </summary>
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.OfferState> offers_;
    private readonly sco::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> periodicGoodsCooldownsDEPRECATED_;
    private readonly global::Sh.ServerInteraction.SimpleShopEntry shopEntry_;
    private readonly sco::ReadOnlyCollection<int> adsEnabledTrainRoomIds_;
    private readonly global::Sh.ServerInteraction.CustomizeCastleState customizeCastleState_;
    private readonly global::Sh.ServerInteraction.ABTestState abTests_;
    /// <summary>
    /// Presence flag for heroEnabled_, needed because the bool alone cannot separate a sent false
    /// from a field that was never sent.
    /// </summary>
    private readonly bool hasHeroEnabled;
    /// <summary>
    /// Starts as true, so an absent field reads as true. Field initialisers run before every
    /// constructor body, including the stream constructor.
    /// </summary>
    private readonly bool heroEnabled_ = true;

    /// <summary>
    /// Fills only the three collections with cached empties; every other field keeps its type
    /// default, and heroEnabled_ stays true without presence.
    /// </summary>
    private LocationResponse() {
      offers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OfferState>();
      periodicGoodsCooldownsDEPRECATED_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      adsEnabledTrainRoomIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
    }
    
    /// <summary>
    /// Builds a message from values. Null lists become cached empty collections. Non-null lists are
    /// wrapped by ReadOnlyCollection rather than copied, so later changes to a caller's list show
    /// through this message.
    /// </summary>
    public LocationResponse(global::Sh.ServerInteraction.Location _location, int _currentTime, global::Sh.ServerInteraction.Character _character, global::Sh.ServerInteraction.PlayerExtendedInfo _playerExtendedInfo, scg::IList<global::Sh.ServerInteraction.OfferState> _offers, scg::IList<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> _periodicGoodsCooldownsDEPRECATED, global::Sh.ServerInteraction.SimpleShopEntry _shopEntry, scg::IList<int> _adsEnabledTrainRoomIds, global::Sh.ServerInteraction.CustomizeCastleState _customizeCastleState, global::Sh.ServerInteraction.ABTestState _abTests, bool? _heroEnabled) {
      this.location_ = _location;
      this.currentTime_ = _currentTime;
      this.character_ = _character;
      this.playerExtendedInfo_ = _playerExtendedInfo;
      this.offers_ = _offers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OfferState>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.OfferState>(_offers);
      this.periodicGoodsCooldownsDEPRECATED_ = _periodicGoodsCooldownsDEPRECATED == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>() : new sco::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>(_periodicGoodsCooldownsDEPRECATED);
      this.shopEntry_ = _shopEntry;
      this.adsEnabledTrainRoomIds_ = _adsEnabledTrainRoomIds == null ? pb::ReadOnlyCollectionsCache.Get<int>() : new sco::ReadOnlyCollection<int>(_adsEnabledTrainRoomIds);
      this.customizeCastleState_ = _customizeCastleState;
      this.abTests_ = _abTests;
      // A null argument leaves heroEnabled_ at its initial true with HasHeroEnabled false; any
      // value, even false, sets presence.
      if (_heroEnabled != null) {
        this.heroEnabled_ = _heroEnabled.Value;
        hasHeroEnabled = true;
      }
    }
    
    /// <summary>
    /// Reads until ReadTag reports no more tags. A tag is the field number shifted left three bits
    /// plus the wire type: 10 is field 1 length-delimited and 16 is field 2 varint. Fields may come
    /// in any order, and a later occurrence of a singular field replaces the earlier value.
    /// </summary>
    public LocationResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // Tag 0 is never a valid field tag, so parsing stops with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // An end-group tag ends this message at once after the last-tag check. Any other
          // unrecognised tag goes to ParseUnknownField instead of failing the parse.
          default: {
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 10: {
            // Nested messages are parsed with the target type's DefaultInstance as prototype and
            // the same extension registry.
            location_ = input.ReadMessage(global::Sh.ServerInteraction.Location.DefaultInstance, extensionRegistry);
            break;
          }
          case 16: {
            input.ReadInt32(out currentTime_);
            break;
          }
          case 26: {
            character_ = input.ReadMessage(global::Sh.ServerInteraction.Character.DefaultInstance, extensionRegistry);
            break;
          }
          case 34: {
            playerExtendedInfo_ = input.ReadMessage(global::Sh.ServerInteraction.PlayerExtendedInfo.DefaultInstance, extensionRegistry);
            break;
          }
          case 42: {
            // ReadMessageArray receives the current tag so it can keep reading elements carrying
            // that same tag.
            offers_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.OfferState.DefaultInstance, extensionRegistry);
            break;
          }
          case 50: {
            periodicGoodsCooldownsDEPRECATED_ = input.ReadMessageArray(tag, global::Sh.ServerInteraction.PeriodicGoodCooldownEntry.DefaultInstance, extensionRegistry);
            break;
          }
          case 58: {
            shopEntry_ = input.ReadMessage(global::Sh.ServerInteraction.SimpleShopEntry.DefaultInstance, extensionRegistry);
            break;
          }
          // Field 8 is accepted in two encodings: 64 is a single varint per element, and 66 is a
          // packed, length-delimited run of varints.
          case 64:
          case 66: {
            adsEnabledTrainRoomIds_ = input.ReadInt32Array(tag);
            break;
          }
          case 74: {
            customizeCastleState_ = input.ReadMessage(global::Sh.ServerInteraction.CustomizeCastleState.DefaultInstance, extensionRegistry);
            break;
          }
          case 82: {
            abTests_ = input.ReadMessage(global::Sh.ServerInteraction.ABTestState.DefaultInstance, extensionRegistry);
            break;
          }
          case 88: {
            // 88 is field 11 as a varint. ReadBool's return value becomes the presence flag, so
            // HasHeroEnabled turns true once the field has been read.
            hasHeroEnabled = input.ReadBool(out heroEnabled_);
            break;
          }
        }
      }
      
      // Lists whose tags never appeared are still null at this point. Replacing them with cached
      // empties keeps the getters, Equals and the size code from meeting null.
      if (offers_ == null) {
        offers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.OfferState>();
      }
      if (periodicGoodsCooldownsDEPRECATED_ == null) {
        periodicGoodsCooldownsDEPRECATED_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry>();
      }
      if (adsEnabledTrainRoomIds_ == null) {
        adsEnabledTrainRoomIds_ = pb::ReadOnlyCollectionsCache.Get<int>();
      }
      // Final check on the last tag read, the same check the end-group branch makes before it
      // returns.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Only reads LocationResponses.Descriptor, which runs that class's static initialisation
    /// before this type is first used; the comparison result is discarded.
    /// </summary>
    static LocationResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    /// <summary>
    /// Lets a caller holding any instance, such as DefaultInstance, parse a new message of this
    /// type from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.LocationResponse(input, extensionRegistry);
    }
    
    public static LocationResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LocationResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// No matching Has property exists for Location, Character or CurrentTime; callers null-check
    /// Location and Character themselves.
    /// </summary>
    public global::Sh.ServerInteraction.Location Location {
      get { return location_; }
    }
    
    public int CurrentTime {
      get { return currentTime_; }
    }
    
    public global::Sh.ServerInteraction.Character Character {
      get { return character_; }
    }
    public bool HasPlayerExtendedInfo {
      get { return playerExtendedInfo_ != null; }
    }
    public global::Sh.ServerInteraction.PlayerExtendedInfo PlayerExtendedInfo {
      get { return playerExtendedInfo_; }
    }
    
    /// <summary>
    /// Tests only Count; the collection is non-null after every constructor.
    /// </summary>
    public bool OffersNullOrEmpty {
      get { return offers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.OfferState> OffersList {
      get { return offers_; }
    }
    
    public bool PeriodicGoodsCooldownsDEPRECATEDNullOrEmpty {
      get { return periodicGoodsCooldownsDEPRECATED_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.ServerInteraction.PeriodicGoodCooldownEntry> PeriodicGoodsCooldownsDEPRECATEDList {
      get { return periodicGoodsCooldownsDEPRECATED_; }
    }
    public bool HasShopEntry {
      get { return shopEntry_ != null; }
    }
    public global::Sh.ServerInteraction.SimpleShopEntry ShopEntry {
      get { return shopEntry_; }
    }
    
    public bool AdsEnabledTrainRoomIdsNullOrEmpty {
      get { return adsEnabledTrainRoomIds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<int> AdsEnabledTrainRoomIdsList {
      get { return adsEnabledTrainRoomIds_; }
    }
    
    public bool HasCustomizeCastleState {
      get { return customizeCastleState_ != null; }
    }
    public global::Sh.ServerInteraction.CustomizeCastleState CustomizeCastleState {
      get { return customizeCastleState_; }
    }
    public bool HasAbTests {
      get { return abTests_ != null; }
    }
    public global::Sh.ServerInteraction.ABTestState AbTests {
      get { return abTests_; }
    }
    /// <summary>
    /// Reports whether heroEnabled was given or read. HeroEnabled itself returns true when this is
    /// false.
    /// </summary>
    public bool HasHeroEnabled {
      get { return hasHeroEnabled; }
    }
    public bool HeroEnabled {
      get { return heroEnabled_; }
    }
    
    /// <summary>
    /// Order and conditions match CalcSerializedSize. currentTime is always written. Nested
    /// messages are written when non-null, lists when non-empty, and heroEnabled only when present.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      if (location_ != null) {
        output.WriteMessage(1, location_);
      }
      // Written even when 0, so it is part of every encoding; a negative value costs ten bytes as
      // an int32 varint.
      output.WriteInt32(2, currentTime_);
      if (character_ != null) {
        output.WriteMessage(3, character_);
      }
      if (playerExtendedInfo_ != null) {
        output.WriteMessage(4, playerExtendedInfo_);
      }
      // Empty lists are skipped entirely, so an empty list and an absent one encode identically.
      if (offers_ != null && offers_.Count > 0) {
        output.WriteMessageArray(5, offers_);
      }
      if (periodicGoodsCooldownsDEPRECATED_ != null && periodicGoodsCooldownsDEPRECATED_.Count > 0) {
        output.WriteMessageArray(6, periodicGoodsCooldownsDEPRECATED_);
      }
      if (shopEntry_ != null) {
        output.WriteMessage(7, shopEntry_);
      }
      if (adsEnabledTrainRoomIds_ != null && adsEnabledTrainRoomIds_.Count > 0) {
        output.WriteInt32Array(8, adsEnabledTrainRoomIds_);
      }
      if (customizeCastleState_ != null) {
        output.WriteMessage(9, customizeCastleState_);
      }
      if (abTests_ != null) {
        output.WriteMessage(10, abTests_);
      }
      if (hasHeroEnabled) {
        output.WriteBool(11, heroEnabled_);
      }
    }
    
    /// <summary>
    /// Recomputed on every read by walking all fields again; no result is cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums tag plus payload bytes for each field written by WriteTo, under the same null, empty
    /// and presence conditions.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (location_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, location_);
      }
      size += pb::CodedOutputStream.ComputeInt32Size(2, currentTime_);
      if (character_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, character_);
      }
      if (playerExtendedInfo_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, playerExtendedInfo_);
      }
      // Each element is sized as a separate field 5 entry, including its own tag and length
      // prefix.
      if (offers_ != null) {
        foreach (global::Sh.ServerInteraction.OfferState element in offers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (periodicGoodsCooldownsDEPRECATED_ != null) {
        foreach (global::Sh.ServerInteraction.PeriodicGoodCooldownEntry element in periodicGoodsCooldownsDEPRECATED_) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, element);
        }
      }
      if (shopEntry_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, shopEntry_);
      }
      {
        // Field 8 is sized as one varint per id plus one tag byte each, since tag 64 fits in a
        // single byte. For ids 1, 2 and 300, that is 1 + 1 + 2 = 4 data bytes plus 3 tag bytes, 7
        // in all; an empty list adds 0.
        int dataSize = 0;
        foreach (int element in AdsEnabledTrainRoomIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += adsEnabledTrainRoomIds_.Count * 1;
      }
      if (customizeCastleState_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, customizeCastleState_);
      }
      if (abTests_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, abTests_);
      }
      // A present bool costs one tag byte plus one value byte.
      if (hasHeroEnabled) {
        size += pb::CodedOutputStream.ComputeBoolSize(11, heroEnabled_);
      }
      return size;
    }
    
    /// <summary>
    /// Returns the same value for every instance. Equal messages therefore hash alike, and hashed
    /// collections must rely on Equals alone to tell instances apart.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Value comparison field by field. Nested messages must both be null or be Equal. Lists are
    /// compared element by element. heroEnabled is compared by presence and then by value.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.LocationResponse other = obj as global::Sh.ServerInteraction.LocationResponse;
      if (other == null) {
        return false;
      }
      if (location_ == null) {
        if (other.location_ != null) {
          return false;
        }
      } else if (!location_.Equals(other.location_)) {
        return false;
      }
      if (currentTime_ != other.currentTime_) {
        return false;
      }
      if (character_ == null) {
        if (other.character_ != null) {
          return false;
        }
      } else if (!character_.Equals(other.character_)) {
        return false;
      }
      if (playerExtendedInfo_ == null) {
        if (other.playerExtendedInfo_ != null) {
          return false;
        }
      } else if (!playerExtendedInfo_.Equals(other.playerExtendedInfo_)) {
        return false;
      }
      // A reference check comes first, so two messages sharing the cached empty collection skip
      // the loop. Distinct lists must match in length and then element by element at each
      // position, so order matters.
      if (offers_ != other.offers_) {
        if (offers_.Count != other.offers_.Count) {
          return false;
        }
        for (var i = 0; i < offers_.Count; i++) {
          if (!offers_[i].Equals(other.offers_[i])) {
            return false;
          }
        }
      }
      if (periodicGoodsCooldownsDEPRECATED_ != other.periodicGoodsCooldownsDEPRECATED_) {
        if (periodicGoodsCooldownsDEPRECATED_.Count != other.periodicGoodsCooldownsDEPRECATED_.Count) {
          return false;
        }
        for (var i = 0; i < periodicGoodsCooldownsDEPRECATED_.Count; i++) {
          if (!periodicGoodsCooldownsDEPRECATED_[i].Equals(other.periodicGoodsCooldownsDEPRECATED_[i])) {
            return false;
          }
        }
      }
      if (shopEntry_ == null) {
        if (other.shopEntry_ != null) {
          return false;
        }
      } else if (!shopEntry_.Equals(other.shopEntry_)) {
        return false;
      }
      if (adsEnabledTrainRoomIds_ != other.adsEnabledTrainRoomIds_) {
        if (adsEnabledTrainRoomIds_.Count != other.adsEnabledTrainRoomIds_.Count) {
          return false;
        }
        for (var i = 0; i < adsEnabledTrainRoomIds_.Count; i++) {
          // Ids are compared as plain ints.
          if (adsEnabledTrainRoomIds_[i] != other.adsEnabledTrainRoomIds_[i]) {
            return false;
          }
        }
      }
      if (customizeCastleState_ == null) {
        if (other.customizeCastleState_ != null) {
          return false;
        }
      } else if (!customizeCastleState_.Equals(other.customizeCastleState_)) {
        return false;
      }
      if (abTests_ == null) {
        if (other.abTests_ != null) {
          return false;
        }
      } else if (!abTests_.Equals(other.abTests_)) {
        return false;
      }
      // Unequal presence flags fail the comparison. When both flags are absent the stored values
      // are ignored, so two messages without heroEnabled compare equal.
      if (hasHeroEnabled != other.hasHeroEnabled ||
          hasHeroEnabled && !heroEnabled_.Equals(other.heroEnabled_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Debug text output. location, currentTime and character always pass true as the print flag,
    /// even when null. The other nested messages pass their null check, lists use the collection
    /// overload, and heroEnabled passes its presence flag.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("location", true, location_, writer);
      PrintField("currentTime", true, currentTime_, writer);
      PrintField("character", true, character_, writer);
      PrintField("playerExtendedInfo", playerExtendedInfo_ != null, playerExtendedInfo_, writer);
      PrintField("offers", offers_, writer);
      // The printed label is periodicGoodsCooldowns_DEPRECATED, with an underscore, unlike the C#
      // member name.
      PrintField("periodicGoodsCooldowns_DEPRECATED", periodicGoodsCooldownsDEPRECATED_, writer);
      PrintField("shopEntry", shopEntry_ != null, shopEntry_, writer);
      PrintField("adsEnabledTrainRoomIds", adsEnabledTrainRoomIds_, writer);
      PrintField("customizeCastleState", customizeCastleState_ != null, customizeCastleState_, writer);
      PrintField("abTests", abTests_ != null, abTests_, writer);
      PrintField("heroEnabled", hasHeroEnabled, heroEnabled_, writer);
    }
  }
  
  /// <summary>
  /// Immutable two-field message pairing an int32 mother id with a UnitEntry child message. Its
  /// defaults are 0 and null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class NewBornResponse : pb::GeneratedMessageLite<NewBornResponse> {

    /// <summary>
    /// Default instance built by the parameterless constructor, so motherId is 0 and child is null.
    /// </summary>
    private static readonly NewBornResponse defaultInstance = new NewBornResponse(	);
    public const int CmdFieldNumber = 201;
    public static pb::GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.NewBornResponse> Cmd;
    private readonly int motherId_;
    private readonly global::Sh.ServerInteraction.UnitEntry child_;

    private NewBornResponse() {
    }
    
    public NewBornResponse(int _motherId, global::Sh.ServerInteraction.UnitEntry _child) {
      this.motherId_ = _motherId;
      this.child_ = _child;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint and 18 is field 2 length-delimited. Tag 0, end-group and
    /// unknown tags are handled exactly as in LocationResponse.
    /// </summary>
    public NewBornResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out motherId_);
            break;
          }
          case 18: {
            child_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static NewBornResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.NewBornResponse(input, extensionRegistry);
    }
    
    public static NewBornResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override NewBornResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int MotherId {
      get { return motherId_; }
    }
    
    public global::Sh.ServerInteraction.UnitEntry Child {
      get { return child_; }
    }
    
    /// <summary>
    /// motherId is always written, even when 0. child is written only when non-null, matching
    /// CalcSerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, motherId_);
      if (child_ != null) {
        output.WriteMessage(2, child_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// For motherId 7 and no child, the size is 1 tag byte plus 1 varint byte, 2 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, motherId_);
      if (child_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, child_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares motherId by value, then child as both null or Equal.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.NewBornResponse other = obj as global::Sh.ServerInteraction.NewBornResponse;
      if (other == null) {
        return false;
      }
      if (motherId_ != other.motherId_) {
        return false;
      }
      if (child_ == null) {
        if (other.child_ != null) {
          return false;
        }
      } else if (!child_.Equals(other.child_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// child is passed a true print flag even when it is null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("motherId", true, motherId_, writer);
      PrintField("child", true, child_, writer);
    }
  }
  
  /// <summary>
  /// Same shape as NewBornResponse, but its second field holds a PregnancyState message nested
  /// under UnitEntry.Types.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PregnancyStatusResponse : pb::GeneratedMessageLite<PregnancyStatusResponse> {

    /// <summary>
    /// Default instance with motherId 0 and pregnancy null.
    /// </summary>
    private static readonly PregnancyStatusResponse defaultInstance = new PregnancyStatusResponse(	);
    public const int CmdFieldNumber = 202;
    public static pb::GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.PregnancyStatusResponse> Cmd;
    private readonly int motherId_;
    private readonly global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState pregnancy_;

    private PregnancyStatusResponse() {
    }
    
    public PregnancyStatusResponse(int _motherId, global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState _pregnancy) {
      this.motherId_ = _motherId;
      this.pregnancy_ = _pregnancy;
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint and 18 is field 2 as a length-delimited nested message; other
    /// tags follow the shared rules above.
    /// </summary>
    public PregnancyStatusResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out motherId_);
            break;
          }
          case 18: {
            pregnancy_ = input.ReadMessage(global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState.DefaultInstance, extensionRegistry);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static PregnancyStatusResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.PregnancyStatusResponse(input, extensionRegistry);
    }
    
    public static PregnancyStatusResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PregnancyStatusResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int MotherId {
      get { return motherId_; }
    }
    
    public global::Sh.ServerInteraction.UnitEntry.Types.PregnancyState Pregnancy {
      get { return pregnancy_; }
    }
    
    /// <summary>
    /// motherId is always written and pregnancy only when non-null, the same conditions
    /// CalcSerializedSize applies.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, motherId_);
      if (pregnancy_ != null) {
        output.WriteMessage(2, pregnancy_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, motherId_);
      if (pregnancy_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, pregnancy_);
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Compares motherId by value, then pregnancy as both null or Equal.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.PregnancyStatusResponse other = obj as global::Sh.ServerInteraction.PregnancyStatusResponse;
      if (other == null) {
        return false;
      }
      if (motherId_ != other.motherId_) {
        return false;
      }
      if (pregnancy_ == null) {
        if (other.pregnancy_ != null) {
          return false;
        }
      } else if (!pregnancy_.Equals(other.pregnancy_)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// pregnancy is passed a true print flag even when null.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("motherId", true, motherId_, writer);
      PrintField("pregnancy", true, pregnancy_, writer);
    }
  }
  
  /// <summary>
  /// Three plain int32 fields and no nested messages, so every field is always written, sized and
  /// compared.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainResultResponse : pb::GeneratedMessageLite<TrainResultResponse> {

    /// <summary>
    /// Default instance with all three values 0.
    /// </summary>
    private static readonly TrainResultResponse defaultInstance = new TrainResultResponse(	);
    public const int CmdFieldNumber = 203;
    public static pb::GeneratedExtensionLite<Sh.ServerInteraction.BaseResponse, global::Sh.ServerInteraction.TrainResultResponse> Cmd;
    private readonly int unitId_;
    private readonly int startTime_;
    private readonly int duration_;

    private TrainResultResponse() {
    }
    
    public TrainResultResponse(int _unitId, int _startTime, int _duration) {
      this.unitId_ = _unitId;
      this.startTime_ = _startTime;
      this.duration_ = _duration;
    }
    
    /// <summary>
    /// Tags 8, 16 and 24 are fields 1, 2 and 3, each as a varint; other tags follow the shared
    /// rules above.
    /// </summary>
    public TrainResultResponse(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
          case 8: {
            input.ReadInt32(out unitId_);
            break;
          }
          case 16: {
            input.ReadInt32(out startTime_);
            break;
          }
          case 24: {
            input.ReadInt32(out duration_);
            break;
          }
        }
      }
      
      input.CheckLastTagZero();
    }
    static TrainResultResponse() {
      object.ReferenceEquals(global::Sh.ServerInteraction.LocationResponses.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new global::Sh.ServerInteraction.TrainResultResponse(input, extensionRegistry);
    }
    
    public static TrainResultResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrainResultResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int UnitId {
      get { return unitId_; }
    }
    
    public int StartTime {
      get { return startTime_; }
    }
    
    public int Duration {
      get { return duration_; }
    }
    
    /// <summary>
    /// All three fields are written even when 0, in field order 1, 2, 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      output.WriteInt32(1, unitId_);
      output.WriteInt32(2, startTime_);
      output.WriteInt32(3, duration_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Each field costs one tag byte plus its varint. unitId 5, startTime 1000 and duration 60 give
    /// 2 + 3 + 2 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, unitId_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, startTime_);
      size += pb::CodedOutputStream.ComputeInt32Size(3, duration_);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    /// <summary>
    /// Equal only when all three ints match.
    /// </summary>
    public override bool Equals(object obj) {
      global::Sh.ServerInteraction.TrainResultResponse other = obj as global::Sh.ServerInteraction.TrainResultResponse;
      if (other == null) {
        return false;
      }
      if (unitId_ != other.unitId_) {
        return false;
      }
      if (startTime_ != other.startTime_) {
        return false;
      }
      if (duration_ != other.duration_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("unitId", true, unitId_, writer);
      PrintField("startTime", true, startTime_, writer);
      PrintField("duration", true, duration_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
