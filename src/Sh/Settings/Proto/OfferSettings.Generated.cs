/*
 * Defines the offer-settings messages for the Google.ProtocolBuffers lite runtime. OfferSettings
 * holds a repeated list of Offer. Each Offer holds scalar fields, optional nested messages, a
 * repeated abTest list and extension slots, and TrainUnitForEquipmentOffer attaches to an Offer as
 * extension number 101. The static Proto.Offer class builds one extension object per payload type
 * and hands them to an ExtensionRegistry. Each message class parses itself from an
 * ICodedInputStream in a tag-dispatch loop, exposes read-only properties, and writes back with the
 * same field numbers.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using sco = global::System.Collections.ObjectModel;

namespace Sh.Settings.Proto {

  /// <summary>
  /// Holds the extension objects that link payload messages to the Offer and OfferDisplay
  /// containers; its static constructor must run before any Ext field is read or registered.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Offer {
    /// <summary>
    /// Stays null; message static constructors touch it only so that this class's static
    /// constructor runs and fills the Ext fields.
    /// </summary>
    internal static readonly object Descriptor;

    static Offer() {
      Descriptor = null;
      // Each Ext pairs a container default instance with a payload default instance and a field
      // number, here 100 on Offer; a parser can recognise the payload only after the extension is
      // added to a registry.
      global::Sh.Settings.RewardsOffer.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.RewardsOffer>(
          "Sh.Settings.RewardsOffer.ext", global::Sh.Settings.Offer.DefaultInstance, null, global::Sh.Settings.RewardsOffer.DefaultInstance, null, 100, pbd::FieldType.Message);
      global::Sh.Settings.TrainUnitForEquipmentOffer.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.TrainUnitForEquipmentOffer>(
          "Sh.Settings.TrainUnitForEquipmentOffer.ext", global::Sh.Settings.Offer.DefaultInstance, null, global::Sh.Settings.TrainUnitForEquipmentOffer.DefaultInstance, null, 101, pbd::FieldType.Message);
      global::Sh.Settings.NextWorkerOffer.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.NextWorkerOffer>(
          "Sh.Settings.NextWorkerOffer.ext", global::Sh.Settings.Offer.DefaultInstance, null, global::Sh.Settings.NextWorkerOffer.DefaultInstance, null, 102, pbd::FieldType.Message);
      global::Sh.Settings.InstantUpgradeRoomsOffer.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.InstantUpgradeRoomsOffer>(
          "Sh.Settings.InstantUpgradeRoomsOffer.ext", global::Sh.Settings.Offer.DefaultInstance, null, global::Sh.Settings.InstantUpgradeRoomsOffer.DefaultInstance, null, 103, pbd::FieldType.Message);
      global::Sh.Settings.NextDiamondPaymentOffer.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.NextDiamondPaymentOffer>(
          "Sh.Settings.NextDiamondPaymentOffer.ext", global::Sh.Settings.Offer.DefaultInstance, null, global::Sh.Settings.NextDiamondPaymentOffer.DefaultInstance, null, 104, pbd::FieldType.Message);
      global::Sh.Settings.UpgradeSettlerPotentialOffer.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.UpgradeSettlerPotentialOffer>(
          "Sh.Settings.UpgradeSettlerPotentialOffer.ext", global::Sh.Settings.Offer.DefaultInstance, null, global::Sh.Settings.UpgradeSettlerPotentialOffer.DefaultInstance, null, 106, pbd::FieldType.Message);
      // OfferDisplay extensions are numbered independently of Offer extensions, so reusing 101 to
      // 103 here does not collide with the Offer extensions that use the same numbers.
      global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.OfferDisplay, global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay>(
          "Sh.Settings.InstantUpgrade4RoomsOfferDisplay.ext", global::Sh.Settings.OfferDisplay.DefaultInstance, null, global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.DefaultInstance, null, 101, pbd::FieldType.Message);
      global::Sh.Settings.BossEquipmentOfferDisplay.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.OfferDisplay, global::Sh.Settings.BossEquipmentOfferDisplay>(
          "Sh.Settings.BossEquipmentOfferDisplay.ext", global::Sh.Settings.OfferDisplay.DefaultInstance, null, global::Sh.Settings.BossEquipmentOfferDisplay.DefaultInstance, null, 102, pbd::FieldType.Message);
      global::Sh.Settings.RewardsWithSelectionOfferDisplay.Ext =
        new pb::GeneratedExtensionLite<global::Sh.Settings.OfferDisplay, global::Sh.Settings.RewardsWithSelectionOfferDisplay>(
          "Sh.Settings.RewardsWithSelectionOfferDisplay.ext", global::Sh.Settings.OfferDisplay.DefaultInstance, null, global::Sh.Settings.RewardsWithSelectionOfferDisplay.DefaultInstance, null, 103, pbd::FieldType.Message);
    }

    /// <summary>
    /// Adds all nine extensions to the given registry; a registry that skips this call cannot turn
    /// extension fields into typed payloads while parsing. Calling this method runs the static
    /// constructor first, so no Ext is null here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.RewardsOffer.Ext);
      registry.Add(global::Sh.Settings.TrainUnitForEquipmentOffer.Ext);
      registry.Add(global::Sh.Settings.NextWorkerOffer.Ext);
      registry.Add(global::Sh.Settings.InstantUpgradeRoomsOffer.Ext);
      registry.Add(global::Sh.Settings.NextDiamondPaymentOffer.Ext);
      registry.Add(global::Sh.Settings.UpgradeSettlerPotentialOffer.Ext);
      registry.Add(global::Sh.Settings.InstantUpgrade4RoomsOfferDisplay.Ext);
      registry.Add(global::Sh.Settings.BossEquipmentOfferDisplay.Ext);
      registry.Add(global::Sh.Settings.RewardsWithSelectionOfferDisplay.Ext);
    }
  }
}

namespace Sh.Settings {

  #region Messages
  /// <summary>
  /// Top-level container whose only field, number 1, is the repeated list of offers.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class OfferSettings : pb::GeneratedMessageLite<OfferSettings> {
    private static readonly OfferSettings defaultInstance;
    
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.Offer> offers_;
    
    public OfferSettings(scg::IList<global::Sh.Settings.Offer> _offers) {
      // A null list becomes the runtime's shared empty read-only collection, so offers_ is never
      // null after this constructor and OffersNullOrEmpty can read Count directly.
      offers_ = _offers == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Offer>() : new sco::ReadOnlyCollection<global::Sh.Settings.Offer>(_offers);
    }
    
    /// <summary>
    /// Reads tags until the input ends or an end-group tag appears; the assignments to the readonly
    /// field are legal because they run inside the constructor.
    /// </summary>
    public OfferSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // A tag of 0 can never be valid, because field numbers start at 1, so parsing fails at
          // once.
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            // An end-group tag means this message was embedded as a group, so reading stops here
            // and the enclosing parser continues.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Tags with no case of their own are handed to ParseUnknownField together with the
            // registry.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited Offer; each
          // element is parsed with the same registry so its extensions are resolved.
          case 10:
            offers_ = input.ReadMessageArray<global::Sh.Settings.Offer>(tag, global::Sh.Settings.Offer.DefaultInstance, extensionRegistry);
            break;
        }
      }
      // When no field 1 appeared, offers_ is still null, so it is replaced with the shared empty
      // collection before the property getters dereference it.
      if (offers_ == null) {
        offers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Offer>();
      }
      input.CheckLastTagZero();
    }
    
    static OfferSettings() {
      defaultInstance = new OfferSettings(null);
      // Only reading the Descriptor field matters here: it forces Proto.Offer's static constructor
      // to create the extension objects. The comparison result is discarded.
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new OfferSettings(input, extensionRegistry);
    }
    
    public static OfferSettings DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Only Count is checked; the name's null case cannot occur once a constructor has finished
    /// normally.
    /// </summary>
    public bool OffersNullOrEmpty {
      get { return offers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Offer> OffersList {
      get { return offers_; }
    }
    
    #region Lite runtime methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // An empty list writes nothing, so an OfferSettings with no offers serializes to zero bytes.
      if (offers_ != null && offers_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.Offer>(1, offers_);
      }
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Sums each element's framed size under field number 1; for example, two offers add two
    /// tag-plus-length-prefixed entries.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      if (offers_ != null) {
        foreach (global::Sh.Settings.Offer element in offers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      OfferSettings other = obj as OfferSettings;
      if (other == null) {
        return false;
      }
      // Identical list references skip the walk. Otherwise the lists must match in length and be
      // equal element by element in the same order, so reordered offers compare unequal.
      if (offers_ != other.offers_) {
        if (offers_.Count != other.offers_.Count) {
          return false;
        }
        for (int i = 0; i < offers_.Count; i++) {
          if (!offers_[i].Equals(other.offers_[i])) {
            return false;
          }
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField<global::Sh.Settings.Offer>("offers", offers_, writer);
    }
    #endregion
  }
  
  /// <summary>
  /// One offer with id, type, optional purchase and display messages, two optional flags, a
  /// repeated abTest list and extension slots from 100 upward.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Offer : pb::ExtendableMessageLite<Offer> {
    private static readonly Offer defaultInstance;
    
    private readonly int id_;
    private readonly global::Sh.Settings.RealPurchase purchase_;
    private readonly global::Sh.Settings.OfferDisplay display_;
    private readonly bool hasShouldApplyImmediately;
    private readonly bool shouldApplyImmediately_;
    private readonly bool hasIsOneShot;
    private readonly bool isOneShot_;
    private readonly sco::ReadOnlyCollection<global::Sh.Settings.OfferAbTestElement> abTest_;
    /// <summary>
    /// Starts at REWARDS because the enum has no zero member; a parsed message that never carries
    /// field 2 keeps this value.
    /// </summary>
    private readonly global::Sh.Settings.Offer.Types.Type type_ = global::Sh.Settings.Offer.Types.Type.REWARDS;
    
    private Offer() {
      abTest_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferAbTestElement>();
    }
    
    public Offer(int _id, global::Sh.Settings.Offer.Types.Type _type, global::Sh.Settings.OfferDisplay _display, global::Sh.Settings.RealPurchase _purchase, global::System.Nullable<bool> _shouldApplyImmediately, global::System.Nullable<bool> _isOneShot, scg::IList<global::Sh.Settings.OfferAbTestElement> _abTest) {
      this.id_ = _id;
      this.type_ = _type;
      this.purchase_ = _purchase;
      this.display_ = _display;
      // Each nullable flag maps to a value and a has-flag, so null leaves the has-flag false and
      // the value false, while an explicit false sets the has-flag.
      if (_shouldApplyImmediately != null) {
        this.shouldApplyImmediately_ = _shouldApplyImmediately.Value;
        this.hasShouldApplyImmediately = true;
      }
      if (_isOneShot != null) {
        this.isOneShot_ = _isOneShot.Value;
        this.hasIsOneShot = true;
      }
      // A null list is stored as the shared empty collection, matching the parsing constructor.
      this.abTest_ = _abTest == null ? pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferAbTestElement>() : new sco::ReadOnlyCollection<global::Sh.Settings.OfferAbTestElement>(_abTest);
    }
    
    /// <summary>
    /// Tags not matched below, including extension fields 100 and higher, go to ParseUnknownField
    /// with the registry.
    /// </summary>
    public Offer(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tag 8 is field 1 as a varint (1 << 3 | 0), the offer id.
          case 8:
            input.ReadInt32(out id_);
            break;
          // Tag 16 is field 2 as a varint, read into type_ by reference so it keeps REWARDS when
          // the read produces no enum value.
          case 16:
            input.ReadEnum<global::Sh.Settings.Offer.Types.Type>(ref type_);
            break;
          // Tags 66 and 74 are fields 8 and 9 with wire type 2 (8 << 3 | 2 and 9 << 3 | 2), the
          // nested purchase and display messages.
          case 66:
            purchase_ = input.ReadMessage<global::Sh.Settings.RealPurchase>(global::Sh.Settings.RealPurchase.DefaultInstance, extensionRegistry);
            break;
          case 74:
            display_ = input.ReadMessage<global::Sh.Settings.OfferDisplay>(global::Sh.Settings.OfferDisplay.DefaultInstance, extensionRegistry);
            break;
          // Tags 104 and 112 are fields 13 and 14 as varints; ReadBool's return value becomes the
          // has-flag.
          case 104:
            hasShouldApplyImmediately = input.ReadBool(out shouldApplyImmediately_);
            break;
          case 112:
            hasIsOneShot = input.ReadBool(out isOneShot_);
            break;
          // Tag 122 is field 15 with wire type 2 (15 << 3 | 2), the repeated abTest elements.
          case 122:
            abTest_ = input.ReadMessageArray<global::Sh.Settings.OfferAbTestElement>(tag, global::Sh.Settings.OfferAbTestElement.DefaultInstance, extensionRegistry);
            break;
        }
      }
      // When the loop ends at the end of the input without a field 15, abTest_ is still null and
      // gets the shared empty collection.
      if (abTest_ == null) {
        abTest_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.OfferAbTestElement>();
      }
      input.CheckLastTagZero();
    }
    
    static Offer() {
      // Passing false rather than null for both flags sets both has-flags, so the default instance
      // reports HasShouldApplyImmediately and HasIsOneShot as true with false values and writes
      // fields 13 and 14.
      defaultInstance = new Offer(0, global::Sh.Settings.Offer.Types.Type.REWARDS, null, null, false, false, null);
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Offer(input, extensionRegistry);
    }
    
    public static Offer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Offer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int Id {
      get { return id_; }
    }
    
    public global::Sh.Settings.Offer.Types.Type Type {
      get { return type_; }
    }
    
    public bool HasPurchase {
      get { return purchase_ != null; }
    }
    public global::Sh.Settings.RealPurchase Purchase {
      get { return purchase_; }
    }
    
    public global::Sh.Settings.OfferDisplay Display {
      get { return display_; }
    }
    
    public bool HasShouldApplyImmediately {
      get { return hasShouldApplyImmediately; }
    }
    public bool ShouldApplyImmediately {
      get { return shouldApplyImmediately_; }
    }
    
    public bool HasIsOneShot {
      get { return hasIsOneShot; }
    }
    public bool IsOneShot {
      get { return isOneShot_; }
    }
    
    public bool AbTestNullOrEmpty {
      get { return abTest_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.OfferAbTestElement> AbTestList {
      get { return abTest_; }
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Fields are written in ascending number order: id and type always, even when they are 0 or
    /// REWARDS; purchase, display and the flags only when present; then extensions.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      pb::ExtendableMessageLite<Offer>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      output.WriteEnum(2, (int) type_, type_);
      if (purchase_ != null) {
        output.WriteMessage(8, purchase_);
      }
      if (display_ != null) {
        output.WriteMessage(9, display_);
      }
      if (hasShouldApplyImmediately) {
        output.WriteBool(13, shouldApplyImmediately_);
      }
      if (hasIsOneShot) {
        output.WriteBool(14, isOneShot_);
      }
      if (abTest_ != null && abTest_.Count > 0) {
        output.WriteMessageArray<global::Sh.Settings.OfferAbTestElement>(15, abTest_);
      }
      // 536870912 is 2^29, one above the largest protobuf field number, so every extension field
      // held by the base class is eligible to be written after the regular fields.
      extensionWriter.WriteUntil(536870912, output);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Mirrors WriteTo field by field and adds the base class's extension size, so SerializedSize
    /// and the written output count the same fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Type);
      if (purchase_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, purchase_);
      }
      if (display_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, display_);
      }
      if (hasShouldApplyImmediately) {
        size += pb::CodedOutputStream.ComputeBoolSize(13, shouldApplyImmediately_);
      }
      if (hasIsOneShot) {
        size += pb::CodedOutputStream.ComputeBoolSize(14, isOneShot_);
      }
      if (abTest_ != null) {
        foreach (global::Sh.Settings.OfferAbTestElement element in abTest_) {
          size += pb::CodedOutputStream.ComputeMessageSize(15, element);
        }
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      Offer other = obj as Offer;
      if (other == null) {
        return false;
      }
      if (id_ != other.id_) {
        return false;
      }
      if (type_ != other.type_) {
        return false;
      }
      // Null purchases on both sides count as equal; if only one side is null, or the non-null
      // purchases differ by Equals, the offers differ. Display follows the same rule.
      if (purchase_ == null && other.purchase_ != null || purchase_ != null && !purchase_.Equals(other.purchase_)) {
        return false;
      }
      if (display_ == null && other.display_ != null || display_ != null && !display_.Equals(other.display_)) {
        return false;
      }
      // Flags compare first by presence, then by value only when present, so a flag absent on both
      // sides matches regardless of the stored false.
      if (hasShouldApplyImmediately != other.hasShouldApplyImmediately || hasShouldApplyImmediately && !shouldApplyImmediately_.Equals(other.shouldApplyImmediately_)) {
        return false;
      }
      if (hasIsOneShot != other.hasIsOneShot || hasIsOneShot && !isOneShot_.Equals(other.isOneShot_)) {
        return false;
      }
      // The abTest list uses the same order-sensitive comparison as OfferSettings' offers list.
      if (abTest_ != other.abTest_) {
        if (abTest_.Count != other.abTest_.Count) {
          return false;
        }
        for (int i = 0; i < abTest_.Count; i++) {
          if (!abTest_[i].Equals(other.abTest_[i])) {
            return false;
          }
        }
      }
      // After all declared fields match, the base class comparison must also pass.
      if (!base.Equals(other)) {
        return false;
      }
      return true;
    }
    
    /// <summary>
    /// Purchase, the flags and the list print only when present, while id, type and display are
    /// always passed as present.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("type", true, type_, writer);
      PrintField("purchase", purchase_ != null, purchase_, writer);
      PrintField("display", true, display_, writer);
      PrintField("shouldApplyImmediately", hasShouldApplyImmediately, shouldApplyImmediately_, writer);
      PrintField("isOneShot", hasIsOneShot, isOneShot_, writer);
      PrintField<global::Sh.Settings.OfferAbTestElement>("abTest", abTest_, writer);
      base.PrintTo(writer);
    }
    #endregion
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values start at 1, which is why type_ needs REWARDS as its explicit default.
      /// </summary>
      public enum Type {
        REWARDS = 1,
        TRAIN_UNIT_FOR_EQUIPMENT = 2,
        NEXT_WORKER = 3,
        INSTANT_UPGRADE_ROOMS = 4,
        NEXT_DIAMOND_PAYMENT = 5,
        UPGRADE_SETTLER_POTENTIAL = 6,
      }
    }
  }
  
  /// <summary>
  /// Payload attached to an Offer through extension number 101, carrying a single unit stat in
  /// field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TrainUnitForEquipmentOffer : pb::GeneratedMessageLite<TrainUnitForEquipmentOffer> {
    private static readonly TrainUnitForEquipmentOffer defaultInstance;
    
    #region Extensions
    /// <summary>
    /// Matches the number 101 given to Ext in Proto.Offer's static constructor.
    /// </summary>
    public const int ExtFieldNumber = 101;
    /// <summary>
    /// Assigned only by Proto.Offer's static constructor and null until that runs.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.Settings.Offer, global::Sh.Settings.TrainUnitForEquipmentOffer> Ext;
    #endregion
    
    private readonly global::Sh.Settings.UnitStat checkedStat_;
    
    private TrainUnitForEquipmentOffer() { }
    
    public TrainUnitForEquipmentOffer(global::Sh.Settings.UnitStat _checkedStat) {
      this.checkedStat_ = _checkedStat;
    }
    
    public TrainUnitForEquipmentOffer(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          case 0:
            throw pb::InvalidProtocolBufferException.InvalidTag();
          default:
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          // Tag 16 is field 2 as a varint (2 << 3 | 0); no other field is read here.
          case 16:
            input.ReadEnum<global::Sh.Settings.UnitStat>(ref checkedStat_);
            break;
        }
      }
      input.CheckLastTagZero();
    }
    
    static TrainUnitForEquipmentOffer() {
      // The default carries UNKNOWN_UNIT_STAT, the value a parsed payload keeps when field 2 is
      // absent, since parsing starts from the field's zero state.
      defaultInstance = new TrainUnitForEquipmentOffer(global::Sh.Settings.UnitStat.UNKNOWN_UNIT_STAT);
      object.ReferenceEquals(global::Sh.Settings.Proto.Offer.Descriptor, null);
    }
    
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new TrainUnitForEquipmentOffer(input, extensionRegistry);
    }
    
    public static TrainUnitForEquipmentOffer DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TrainUnitForEquipmentOffer DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public global::Sh.Settings.UnitStat CheckedStat {
      get { return checkedStat_; }
    }
    
    #region Lite runtime methods
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Field 2 is written even when the stat equals the default, so every serialized payload
      // carries it.
      output.WriteEnum(2, (int) checkedStat_, checkedStat_);
    }
    
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CheckedStat);
      return size;
    }
    
    public override int GetHashCode() {
      return 0;
    }
    
    public override bool Equals(object obj) {
      TrainUnitForEquipmentOffer other = obj as TrainUnitForEquipmentOffer;
      if (other == null) {
        return false;
      }
      if (checkedStat_ != other.checkedStat_) {
        return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("checkedStat", true, checkedStat_, writer);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
