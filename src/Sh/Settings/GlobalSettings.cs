/*
 * Holds an immutable set of game-wide settings as a protocol buffer lite message, with three
 * nested message types for worker prices, idle timing and rate-dialog rules. An instance comes
 * from one of two constructors. The value constructor takes nullable ints for optional fields and
 * lists for repeated ones. The stream constructor reads wire tags until the input ends. All fields
 * are readonly after that. WriteTo emits fields in ascending field-number order, and
 * CalcSerializedSize mirrors it byte for byte, so the two must change together. Equals compares
 * field by field, PrintTo renders text, and each class keeps a static DefaultInstance that the
 * reader passes as the prototype for embedded messages.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  /// <summary>
  /// Sealed message class; the DebuggerNonUserCode attribute makes the debugger step over its
  /// members. Optional scalar fields pair a value with a has-flag. Optional message fields use null
  /// for absent. Repeated fields are read-only collections that stay non-null once a constructor
  /// finishes normally.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GlobalSettings : pb::GeneratedMessageLite<GlobalSettings> {
    private GlobalSettings() {
      potentials_ = pb::ReadOnlyCollectionsCache.Get<Potential>();
      workerDiamondPrices_ = pb::ReadOnlyCollectionsCache.Get<GlobalSettings.Types.WorkerDiamondPrice>();
      roomTimeByStatModifiers_ = pb::ReadOnlyCollectionsCache.Get<RoomTimeByStatModify>();
      sharingRestrictions_ = pb::ReadOnlyCollectionsCache.Get<SharingItemsInfoToChat>();
    }

    /// <summary>
    /// Builds a message from values. Argument order is not field-number order: the two chat lengths
    /// come third and fourth although they are fields 25 and 26, so positional calls such as the
    /// one for defaultInstance must be checked against this list. A null nullable int leaves the
    /// field at its initializer default with its has-flag false. A supplied value, even one equal
    /// to that default, sets the flag, and WriteTo then writes it.
    /// </summary>
    public GlobalSettings(int _roomProductionInterval, float _buildReducePortionPerUnit, int _maxChatMessageLength, int _maxChatShareMessageLength, scg::IList<Potential> _potentials, int? _buildTimeRestForFreeForce, scg::IList<GlobalSettings.Types.WorkerDiamondPrice> _workerDiamondPrices, GlobalSettings.Types.UnitsIdleSettings _unitsIdleSettings, int? _millisecondsBeforeSwitchToEditor, GlobalSettings.Types.RateMeDialogSettings _rateMeDialogSettings, scg::IList<RoomTimeByStatModify> _roomTimeByStatModifiers, int? _showBannersCountLimit, global::Sh.Settings.ShopButtonAnimalIcon _shopButtonAnimalIcon, global::Sh.Settings.PremiumSettings _premiumSettings, int? _battleTypeFilterMinThroneRoomGrade, int? _timeToRefreshDailyClanMessage, int? _lockByWatchingAdsInterval, int? _disenchantButtonUnlockThroneRoomLevel, scg::IList<SharingItemsInfoToChat> _sharingRestrictions, int? _skipSpendDiamondDialog, int? _superEventsShowInterval, int? _minThroneLevelForShowSuperEvents) {
      this.roomProductionInterval_ = _roomProductionInterval;
      this.buildReducePortionPerUnit_ = _buildReducePortionPerUnit;
      // A null list becomes the shared cached empty collection, so later Count calls never hit
      // null. A non-null list is wrapped in a ReadOnlyCollection, which is a view over the
      // caller's list rather than a copy, so later edits to that list show through this message.
      this.potentials_ = _potentials == null ? pb::ReadOnlyCollectionsCache.Get<Potential>() : new sco::ReadOnlyCollection<Potential>(_potentials);
      // Optional ints arrive as nullable values so that "not given" can be told apart from an
      // explicit 0; only a non-null argument stores a value and raises the flag.
      if (_buildTimeRestForFreeForce != null) {
        this.buildTimeRestForFreeForce_ = _buildTimeRestForFreeForce.Value;
        this.hasBuildTimeRestForFreeForce = true;
      }
      this.workerDiamondPrices_ = _workerDiamondPrices == null ? pb::ReadOnlyCollectionsCache.Get<GlobalSettings.Types.WorkerDiamondPrice>() : new sco::ReadOnlyCollection<GlobalSettings.Types.WorkerDiamondPrice>(_workerDiamondPrices);
      // Message-typed fields are stored as given. Null means absent, and HasUnitsIdleSettings,
      // WriteTo, CalcSerializedSize and Equals all test for null rather than for a flag.
      this.unitsIdleSettings_ = _unitsIdleSettings;
      if (_millisecondsBeforeSwitchToEditor != null) {
        this.millisecondsBeforeSwitchToEditor_ = _millisecondsBeforeSwitchToEditor.Value;
        this.hasMillisecondsBeforeSwitchToEditor = true;
      }
      this.rateMeDialogSettings_ = _rateMeDialogSettings;
      this.roomTimeByStatModifiers_ = _roomTimeByStatModifiers == null ? pb::ReadOnlyCollectionsCache.Get<RoomTimeByStatModify>() : new sco::ReadOnlyCollection<RoomTimeByStatModify>(_roomTimeByStatModifiers);
      if (_showBannersCountLimit != null) {
        this.showBannersCountLimit_ = _showBannersCountLimit.Value;
        this.hasShowBannersCountLimit = true;
      }
      this.shopButtonAnimalIcon_ = _shopButtonAnimalIcon;
      this.premiumSettings_ = _premiumSettings;
      if (_battleTypeFilterMinThroneRoomGrade != null) {
        this.battleTypeFilterMinThroneRoomGrade_ = _battleTypeFilterMinThroneRoomGrade.Value;
        this.hasBattleTypeFilterMinThroneRoomGrade = true;
      }
      if (_timeToRefreshDailyClanMessage != null) {
        this.timeToRefreshDailyClanMessage_ = _timeToRefreshDailyClanMessage.Value;
        this.hasTimeToRefreshDailyClanMessage = true;
      }
      if (_lockByWatchingAdsInterval != null) {
        this.lockByWatchingAdsInterval_ = _lockByWatchingAdsInterval.Value;
        this.hasLockByWatchingAdsInterval = true;
      }
      if (_disenchantButtonUnlockThroneRoomLevel != null) {
        this.disenchantButtonUnlockThroneRoomLevel_ = _disenchantButtonUnlockThroneRoomLevel.Value;
        this.hasDisenchantButtonUnlockThroneRoomLevel = true;
      }
      this.sharingRestrictions_ = _sharingRestrictions == null ? pb::ReadOnlyCollectionsCache.Get<SharingItemsInfoToChat>() : new sco::ReadOnlyCollection<SharingItemsInfoToChat>(_sharingRestrictions);
      if (_skipSpendDiamondDialog != null) {
        this.skipSpendDiamondDialog_ = _skipSpendDiamondDialog.Value;
        this.hasSkipSpendDiamondDialog = true;
      }
      // The two chat lengths have no has-flag: they are always stored, always written and always
      // compared, so an omitted value cannot be told apart from 0.
      this.maxChatMessageLength_ = _maxChatMessageLength;
      this.maxChatShareMessageLength_ = _maxChatShareMessageLength;
      if (_superEventsShowInterval != null) {
        this.superEventsShowInterval_ = _superEventsShowInterval.Value;
        this.hasSuperEventsShowInterval = true;
      }
      if (_minThroneLevelForShowSuperEvents != null) {
        this.minThroneLevelForShowSuperEvents_ = _minThroneLevelForShowSuperEvents.Value;
        this.hasMinThroneLevelForShowSuperEvents = true;
      }
    }

    /// <summary>
    /// Parses a message from a stream. Each tag is the field number shifted left three bits plus
    /// the wire type: 8 is field 1 as a varint, 29 is field 3 as a four-byte float (3*8+5), and 34
    /// is field 4 as a length-delimited message (4*8+2). Readonly fields can be filled through out
    /// arguments because this is a constructor. Fields absent from the stream keep their
    /// initializers; for example, millisecondsBeforeSwitchToEditor_ stays 2000 with its flag false.
    /// </summary>
    public GlobalSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      // ReadTag returns false at the end of the input, which ends the loop. A tag repeated for a
      // scalar field simply overwrites the earlier value, because each read assigns through out.
      while (input.ReadTag(out tag)) {
        switch(tag) {
          // A zero tag never occurs on the wire, so it is rejected with an exception instead of
          // being read as field 0.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          // The default label is listed first, but C# matches cases by value, not by position, so
          // it only catches tags that no numbered case names.
          default: {
            // An end-group tag means this message was embedded as a group and its end has been
            // reached. The constructor returns here, before the empty-collection substitutions
            // after the loop are applied.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Any other tag goes to ParseUnknownField in the base class. That includes a known
            // field number sent with an unexpected wire type, since that produces a different tag
            // value.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out roomProductionInterval_);
            break;
          }
          // Tag 29 is field 3 with wire type 5, the four-byte form used for floats; like field 1
          // it sets no flag.
          case 29: {
            input.ReadFloat(out buildReducePortionPerUnit_);
            break;
          }
          case 34: {
            // The returned collection is assigned to the field rather than appended to it, so
            // whatever this call returns becomes the whole potentials list.
            potentials_ = input.ReadMessageArray<Potential>(tag, Potential.DefaultInstance, extensionRegistry);
            break;
          }
          case 56: {
            // For optional ints, the has-flag is set from ReadInt32's return value, so presence is
            // recorded only when a value was actually read. Tag 56 is field 7 as a varint (7*8+0).
            hasBuildTimeRestForFreeForce = input.ReadInt32(out buildTimeRestForFreeForce_);
            break;
          }
          case 74: {
            // Tag 74 is field 9, length-delimited (9*8+2); each WorkerDiamondPrice entry is parsed
            // with its DefaultInstance as the prototype.
            workerDiamondPrices_ = input.ReadMessageArray<GlobalSettings.Types.WorkerDiamondPrice>(tag, GlobalSettings.Types.WorkerDiamondPrice.DefaultInstance, extensionRegistry);
            break;
          }
          case 82: {
            // Tag 82 is field 10, length-delimited. ReadMessage gets DefaultInstance as the
            // prototype for building a UnitsIdleSettings. A second occurrence replaces the first,
            // because the result is assigned.
            unitsIdleSettings_ = input.ReadMessage<GlobalSettings.Types.UnitsIdleSettings>(GlobalSettings.Types.UnitsIdleSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 88: {
            hasMillisecondsBeforeSwitchToEditor = input.ReadInt32(out millisecondsBeforeSwitchToEditor_);
            break;
          }
          // Tag 98 is field 12 (12*8+2); the nested RateMeDialogSettings is parsed with its own
          // loop over tags 8 to 48.
          case 98: {
            rateMeDialogSettings_ = input.ReadMessage<GlobalSettings.Types.RateMeDialogSettings>(GlobalSettings.Types.RateMeDialogSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 106: {
            roomTimeByStatModifiers_ = input.ReadMessageArray<RoomTimeByStatModify>(tag, RoomTimeByStatModify.DefaultInstance, extensionRegistry);
            break;
          }
          case 120: {
            hasShowBannersCountLimit = input.ReadInt32(out showBannersCountLimit_);
            break;
          }
          // From field 16 upward a tag needs two varint bytes. Tag 138 is field 17,
          // length-delimited (17*8+2), and tag 146 below is field 18.
          case 138: {
            shopButtonAnimalIcon_ = input.ReadMessage<global::Sh.Settings.ShopButtonAnimalIcon>(global::Sh.Settings.ShopButtonAnimalIcon.DefaultInstance, extensionRegistry);
            break;
          }
          case 146: {
            premiumSettings_ = input.ReadMessage<global::Sh.Settings.PremiumSettings>(global::Sh.Settings.PremiumSettings.DefaultInstance, extensionRegistry);
            break;
          }
          case 152: {
            hasBattleTypeFilterMinThroneRoomGrade = input.ReadInt32(out battleTypeFilterMinThroneRoomGrade_);
            break;
          }
          case 160: {
            hasTimeToRefreshDailyClanMessage = input.ReadInt32(out timeToRefreshDailyClanMessage_);
            break;
          }
          case 168: {
            hasLockByWatchingAdsInterval = input.ReadInt32(out lockByWatchingAdsInterval_);
            break;
          }
          case 176: {
            hasDisenchantButtonUnlockThroneRoomLevel = input.ReadInt32(out disenchantButtonUnlockThroneRoomLevel_);
            break;
          }
          // Tag 186 is field 23, length-delimited (23*8+2); like the other repeated fields, the
          // result replaces the field's current collection.
          case 186: {
            sharingRestrictions_ = input.ReadMessageArray<SharingItemsInfoToChat>(tag, SharingItemsInfoToChat.DefaultInstance, extensionRegistry);
            break;
          }
          case 192: {
            hasSkipSpendDiamondDialog = input.ReadInt32(out skipSpendDiamondDialog_);
            break;
          }
          // Tags 200 and 208 are fields 25 and 26. Like fields 1 and 3 they set no flag, so a
          // stream missing them leaves 0, which reads the same as an explicit 0.
          case 200: {
            input.ReadInt32(out maxChatMessageLength_);
            break;
          }
          case 208: {
            input.ReadInt32(out maxChatShareMessageLength_);
            break;
          }
          // Tags 216 and 224 are fields 27 and 28, both varints; their flags come from the read
          // result like the other optional ints.
          case 216: {
            hasSuperEventsShowInterval = input.ReadInt32(out superEventsShowInterval_);
            break;
          }
          case 224: {
            hasMinThroneLevelForShowSuperEvents = input.ReadInt32(out minThroneLevelForShowSuperEvents_);
            break;
          }
        }
      }
      

      // The stream constructor does not start from the cached empty collections, so any repeated
      // field that never appeared is still null here. Replacing it keeps the Count calls in the
      // NullOrEmpty properties and in Equals from meeting null.
      if (potentials_ == null) {
        potentials_ = pb::ReadOnlyCollectionsCache.Get<Potential>();
      }
      if (workerDiamondPrices_ == null) {
        workerDiamondPrices_ = pb::ReadOnlyCollectionsCache.Get<GlobalSettings.Types.WorkerDiamondPrice>();
      }
      if (roomTimeByStatModifiers_ == null) {
        roomTimeByStatModifiers_ = pb::ReadOnlyCollectionsCache.Get<RoomTimeByStatModify>();
      }
      if (sharingRestrictions_ == null) {
        sharingRestrictions_ = pb::ReadOnlyCollectionsCache.Get<SharingItemsInfoToChat>();
      }
      // Makes the same stream check that the end-group branch makes before it returns early.
      input.CheckLastTagZero();
    }

    /// <summary>
    /// Fields 1 and 3 have no has-flag; they act as always-present values whose absence reads as 0.
    /// </summary>
    private readonly int roomProductionInterval_;
    private readonly float buildReducePortionPerUnit_;
    private readonly sco::ReadOnlyCollection<Potential> potentials_;
    /// <summary>
    /// Each optional int keeps a separate has-flag because its value alone cannot tell "absent"
    /// from a sent value that equals the default.
    /// </summary>
    private readonly bool hasBuildTimeRestForFreeForce;
    private readonly int buildTimeRestForFreeForce_;
    private readonly sco::ReadOnlyCollection<GlobalSettings.Types.WorkerDiamondPrice> workerDiamondPrices_;
    private readonly GlobalSettings.Types.UnitsIdleSettings unitsIdleSettings_;
    private readonly bool hasMillisecondsBeforeSwitchToEditor;
    /// <summary>
    /// Initializers like this 2000 run before the body of every instance constructor, so they are
    /// what the getter returns when the field is absent, while the matching Has property reads
    /// false. The same holds for the other initialized fields below, with 3, 5, 8640, 300, 4 and 5.
    /// </summary>
    private readonly int millisecondsBeforeSwitchToEditor_ = 2000;
    private readonly GlobalSettings.Types.RateMeDialogSettings rateMeDialogSettings_;
    private readonly sco::ReadOnlyCollection<RoomTimeByStatModify> roomTimeByStatModifiers_;
    private readonly bool hasShowBannersCountLimit;
    private readonly int showBannersCountLimit_ = 3;
    private readonly global::Sh.Settings.ShopButtonAnimalIcon shopButtonAnimalIcon_;
    private readonly global::Sh.Settings.PremiumSettings premiumSettings_;
    private readonly bool hasBattleTypeFilterMinThroneRoomGrade;
    private readonly int battleTypeFilterMinThroneRoomGrade_ = 5;
    private readonly bool hasTimeToRefreshDailyClanMessage;
    private readonly int timeToRefreshDailyClanMessage_ = 8640;
    private readonly bool hasLockByWatchingAdsInterval;
    private readonly int lockByWatchingAdsInterval_ = 300;
    private readonly bool hasDisenchantButtonUnlockThroneRoomLevel;
    private readonly int disenchantButtonUnlockThroneRoomLevel_ = 4;
    private readonly sco::ReadOnlyCollection<SharingItemsInfoToChat> sharingRestrictions_;
    private readonly bool hasSkipSpendDiamondDialog;
    private readonly int skipSpendDiamondDialog_;
    private readonly int maxChatMessageLength_;
    private readonly int maxChatShareMessageLength_;
    private readonly bool hasSuperEventsShowInterval;
    private readonly int superEventsShowInterval_;
    private readonly bool hasMinThroneLevelForShowSuperEvents;
    private readonly int minThroneLevelForShowSuperEvents_ = 5;

    /// <summary>
    /// Positional values follow the constructor's argument order, not field numbers. 2000, 3, 5,
    /// 8640, 300, 4 and 5 go to the optional ints with those same initializers. The zeros in slots
    /// six, twenty and twenty-one go to buildTimeRestForFreeForce, skipSpendDiamondDialog and
    /// superEventsShowInterval. Because all ten optional ints receive non-null values, every one
    /// has its has-flag set in the default instance. All message fields are null and all lists are
    /// the cached empty ones.
    /// </summary>
    static readonly GlobalSettings defaultInstance = new GlobalSettings(0, 0F, 0, 0, null, 0, null, null, 2000, null, null, 3, null, null, 5, 8640, 300, 4, null, 0, 0, 5);

    /// <summary>
    /// Static field initializers such as defaultInstance run before this body. Reading the
    /// descriptor property here only forces static initialization of the Proto.GlobalSettings
    /// class; the comparison result is discarded.
    /// </summary>
    static GlobalSettings() {
      object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
    }
    /// <summary>
    /// Overrides the base factory so that a prototype instance such as DefaultInstance can produce
    /// a freshly parsed GlobalSettings from a stream.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new GlobalSettings(input, extensionRegistry);
    }

    /// <summary>
    /// Single shared instance built by the static initializer; DefaultInstanceForType returns it,
    /// and it has the flag values described at its declaration.
    /// </summary>
    public static GlobalSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override GlobalSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    public int RoomProductionInterval {
      get { return roomProductionInterval_; }
    }

    public float BuildReducePortionPerUnit {
      get { return buildReducePortionPerUnit_; }
    }

    /// <summary>
    /// Calls Count without a null check, relying on both constructors having substituted the cached
    /// empty collection for a null list.
    /// </summary>
    public bool PotentialsNullOrEmpty {
      get { return potentials_.Count == 0; }
    }
    public sco::ReadOnlyCollection<Potential> PotentialsList {
      get { return potentials_; }
    }

    /// <summary>
    /// Has-flag getters report whether a value was given or read, not whether it differs from the
    /// default. BuildTimeRestForFreeForce returns 0 both when absent and when explicitly 0; only
    /// this flag separates the two cases.
    /// </summary>
    public bool HasBuildTimeRestForFreeForce {
      get { return hasBuildTimeRestForFreeForce; }
    }
    public int BuildTimeRestForFreeForce {
      get { return buildTimeRestForFreeForce_; }
    }

    public bool WorkerDiamondPricesNullOrEmpty {
      get { return workerDiamondPrices_.Count == 0; }
    }
    public sco::ReadOnlyCollection<GlobalSettings.Types.WorkerDiamondPrice> WorkerDiamondPricesList {
      get { return workerDiamondPrices_; }
    }

    /// <summary>
    /// Presence of a message field is a null test, so there is no separate flag to keep in sync
    /// when the field is assigned.
    /// </summary>
    public bool HasUnitsIdleSettings {
      get { return unitsIdleSettings_ != null; }
    }
    public GlobalSettings.Types.UnitsIdleSettings UnitsIdleSettings {
      get { return unitsIdleSettings_; }
    }

    /// <summary>
    /// When this is false, MillisecondsBeforeSwitchToEditor still returns 2000 from the field
    /// initializer, so a caller can read the value without checking the flag first.
    /// </summary>
    public bool HasMillisecondsBeforeSwitchToEditor {
      get { return hasMillisecondsBeforeSwitchToEditor; }
    }
    public int MillisecondsBeforeSwitchToEditor {
      get { return millisecondsBeforeSwitchToEditor_; }
    }

    public bool HasRateMeDialogSettings {
      get { return rateMeDialogSettings_ != null; }
    }
    public GlobalSettings.Types.RateMeDialogSettings RateMeDialogSettings {
      get { return rateMeDialogSettings_; }
    }

    /// <summary>
    /// Like the other NullOrEmpty properties, this reports only emptiness, because the field is
    /// never left null after a normal construction.
    /// </summary>
    public bool RoomTimeByStatModifiersNullOrEmpty {
      get { return roomTimeByStatModifiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<RoomTimeByStatModify> RoomTimeByStatModifiersList {
      get { return roomTimeByStatModifiers_; }
    }

    public bool HasShowBannersCountLimit {
      get { return hasShowBannersCountLimit; }
    }
    public int ShowBannersCountLimit {
      get { return showBannersCountLimit_; }
    }

    public bool HasShopButtonAnimalIcon {
      get { return shopButtonAnimalIcon_ != null; }
    }
    public global::Sh.Settings.ShopButtonAnimalIcon ShopButtonAnimalIcon {
      get { return shopButtonAnimalIcon_; }
    }

    public bool HasPremiumSettings {
      get { return premiumSettings_ != null; }
    }
    public global::Sh.Settings.PremiumSettings PremiumSettings {
      get { return premiumSettings_; }
    }

    public bool HasBattleTypeFilterMinThroneRoomGrade {
      get { return hasBattleTypeFilterMinThroneRoomGrade; }
    }
    public int BattleTypeFilterMinThroneRoomGrade {
      get { return battleTypeFilterMinThroneRoomGrade_; }
    }

    public bool HasTimeToRefreshDailyClanMessage {
      get { return hasTimeToRefreshDailyClanMessage; }
    }
    public int TimeToRefreshDailyClanMessage {
      get { return timeToRefreshDailyClanMessage_; }
    }

    public bool HasLockByWatchingAdsInterval {
      get { return hasLockByWatchingAdsInterval; }
    }
    public int LockByWatchingAdsInterval {
      get { return lockByWatchingAdsInterval_; }
    }

    public bool HasDisenchantButtonUnlockThroneRoomLevel {
      get { return hasDisenchantButtonUnlockThroneRoomLevel; }
    }
    public int DisenchantButtonUnlockThroneRoomLevel {
      get { return disenchantButtonUnlockThroneRoomLevel_; }
    }

    public bool SharingRestrictionsNullOrEmpty {
      get { return sharingRestrictions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<SharingItemsInfoToChat> SharingRestrictionsList {
      get { return sharingRestrictions_; }
    }

    public bool HasSkipSpendDiamondDialog {
      get { return hasSkipSpendDiamondDialog; }
    }
    public int SkipSpendDiamondDialog {
      get { return skipSpendDiamondDialog_; }
    }

    /// <summary>
    /// No has-flag exists for either chat length; an unset value reads as 0.
    /// </summary>
    public int MaxChatMessageLength {
      get { return maxChatMessageLength_; }
    }

    public int MaxChatShareMessageLength {
      get { return maxChatShareMessageLength_; }
    }

    public bool HasSuperEventsShowInterval {
      get { return hasSuperEventsShowInterval; }
    }
    public int SuperEventsShowInterval {
      get { return superEventsShowInterval_; }
    }

    public bool HasMinThroneLevelForShowSuperEvents {
      get { return hasMinThroneLevelForShowSuperEvents; }
    }
    public int MinThroneLevelForShowSuperEvents {
      get { return minThroneLevelForShowSuperEvents_; }
    }

    /// <summary>
    /// Writes fields in ascending field-number order 1, 3, 4, 7, 9 and so on up to 28. Fields 1, 3,
    /// 25 and 26 are written every time, even when 0. Optional ints are written only when their
    /// flag is set, message fields only when non-null, and repeated fields only when non-empty.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // WriteInt32 takes the field number, and the stream adds the wire type, so field 1 becomes
      // tag 8 on the wire, the value the stream constructor switches on.
      output.WriteInt32(1, roomProductionInterval_);
      output.WriteFloat(3, buildReducePortionPerUnit_);
      if (potentials_ != null && potentials_.Count > 0) {
        // Each element is written under field number 4, giving one tag-34 entry per Potential,
        // which the stream constructor reads back with ReadMessageArray.
        output.WriteMessageArray<Potential>(4, potentials_);
      }
      if (hasBuildTimeRestForFreeForce) {
        output.WriteInt32(7, buildTimeRestForFreeForce_);
      }
      if (workerDiamondPrices_ != null && workerDiamondPrices_.Count > 0) {
        output.WriteMessageArray<GlobalSettings.Types.WorkerDiamondPrice>(9, workerDiamondPrices_);
      }
      if (unitsIdleSettings_ != null) {
        output.WriteMessage(10, unitsIdleSettings_);
      }
      if (hasMillisecondsBeforeSwitchToEditor) {
        output.WriteInt32(11, millisecondsBeforeSwitchToEditor_);
      }
      if (rateMeDialogSettings_ != null) {
        output.WriteMessage(12, rateMeDialogSettings_);
      }
      // An empty or null list writes nothing, and the reader then falls back to the cached empty
      // collection, so an empty list makes the round trip unchanged.
      if (roomTimeByStatModifiers_ != null && roomTimeByStatModifiers_.Count > 0) {
        output.WriteMessageArray<RoomTimeByStatModify>(13, roomTimeByStatModifiers_);
      }
      if (hasShowBannersCountLimit) {
        output.WriteInt32(15, showBannersCountLimit_);
      }
      if (shopButtonAnimalIcon_ != null) {
        output.WriteMessage(17, shopButtonAnimalIcon_);
      }
      if (premiumSettings_ != null) {
        output.WriteMessage(18, premiumSettings_);
      }
      if (hasBattleTypeFilterMinThroneRoomGrade) {
        output.WriteInt32(19, battleTypeFilterMinThroneRoomGrade_);
      }
      if (hasTimeToRefreshDailyClanMessage) {
        output.WriteInt32(20, timeToRefreshDailyClanMessage_);
      }
      if (hasLockByWatchingAdsInterval) {
        output.WriteInt32(21, lockByWatchingAdsInterval_);
      }
      if (hasDisenchantButtonUnlockThroneRoomLevel) {
        output.WriteInt32(22, disenchantButtonUnlockThroneRoomLevel_);
      }
      if (sharingRestrictions_ != null && sharingRestrictions_.Count > 0) {
        output.WriteMessageArray<SharingItemsInfoToChat>(23, sharingRestrictions_);
      }
      if (hasSkipSpendDiamondDialog) {
        output.WriteInt32(24, skipSpendDiamondDialog_);
      }
      // Written every time, so a value of 0 still costs three bytes: a two-byte tag for field 25
      // plus a one-byte varint.
      output.WriteInt32(25, maxChatMessageLength_);
      output.WriteInt32(26, maxChatShareMessageLength_);
      if (hasSuperEventsShowInterval) {
        output.WriteInt32(27, superEventsShowInterval_);
      }
      if (hasMinThroneLevelForShowSuperEvents) {
        output.WriteInt32(28, minThroneLevelForShowSuperEvents_);
      }
    }

    /// <summary>
    /// Recomputed on every read by walking all nested messages; nothing is cached, so repeated
    /// reads repeat the whole calculation.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// Must add up exactly the bytes WriteTo emits. For example, roomProductionInterval_ = 300
    /// costs 3 bytes: one tag byte for field 1 and two varint bytes for 300.
    /// buildReducePortionPerUnit_ always costs 5 bytes, one tag byte plus four float bytes.
    /// ComputeMessageSize counts the tag, the length prefix and the nested message's own size. A
    /// negative int32 costs ten varint bytes plus the tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, roomProductionInterval_);
      size += pb::CodedOutputStream.ComputeFloatSize(3, buildReducePortionPerUnit_);
      // Summing per element gives zero for an empty list, which matches WriteTo skipping the field
      // when Count is 0.
      if (potentials_ != null) {
        foreach (Potential element in potentials_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (hasBuildTimeRestForFreeForce) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, buildTimeRestForFreeForce_);
      }
      if (workerDiamondPrices_ != null) {
        foreach (GlobalSettings.Types.WorkerDiamondPrice element in workerDiamondPrices_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      if (unitsIdleSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, unitsIdleSettings_);
      }
      if (hasMillisecondsBeforeSwitchToEditor) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, millisecondsBeforeSwitchToEditor_);
      }
      if (rateMeDialogSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, rateMeDialogSettings_);
      }
      if (roomTimeByStatModifiers_ != null) {
        foreach (RoomTimeByStatModify element in roomTimeByStatModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(13, element);
        }
      }
      if (hasShowBannersCountLimit) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, showBannersCountLimit_);
      }
      if (shopButtonAnimalIcon_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, shopButtonAnimalIcon_);
      }
      if (premiumSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, premiumSettings_);
      }
      if (hasBattleTypeFilterMinThroneRoomGrade) {
        size += pb::CodedOutputStream.ComputeInt32Size(19, battleTypeFilterMinThroneRoomGrade_);
      }
      if (hasTimeToRefreshDailyClanMessage) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, timeToRefreshDailyClanMessage_);
      }
      if (hasLockByWatchingAdsInterval) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, lockByWatchingAdsInterval_);
      }
      if (hasDisenchantButtonUnlockThroneRoomLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, disenchantButtonUnlockThroneRoomLevel_);
      }
      if (sharingRestrictions_ != null) {
        foreach (SharingItemsInfoToChat element in sharingRestrictions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(23, element);
        }
      }
      if (hasSkipSpendDiamondDialog) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, skipSpendDiamondDialog_);
      }
      // Always counted, matching the unconditional writes of fields 25 and 26 in WriteTo; at zero
      // each adds three bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(25, maxChatMessageLength_);
      size += pb::CodedOutputStream.ComputeInt32Size(26, maxChatShareMessageLength_);
      if (hasSuperEventsShowInterval) {
        size += pb::CodedOutputStream.ComputeInt32Size(27, superEventsShowInterval_);
      }
      if (hasMinThroneLevelForShowSuperEvents) {
        size += pb::CodedOutputStream.ComputeInt32Size(28, minThroneLevelForShowSuperEvents_);
      }
      return size;
    }

    /// <summary>
    /// Returns the same constant for every instance, so messages that Equals calls equal always
    /// share a hash code.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    /// <summary>
    /// Compares fields in the same order as WriteTo and stops at the first difference; null or an
    /// object of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      GlobalSettings other = obj as GlobalSettings;
      if (other == null) {
        return false;
      }
      if (roomProductionInterval_ != other.roomProductionInterval_) return false;
      if (buildReducePortionPerUnit_ != other.buildReducePortionPerUnit_) return false;
      // Reference-equal collections, such as two uses of the cached empty one, skip the loop.
      // Otherwise the lists must match in length and element by element in order, so the same
      // entries in a different order compare unequal.
      if (potentials_ != other.potentials_) {
        if (potentials_.Count != other.potentials_.Count) {
          return false;
        }
        for (int ix=0; ix < potentials_.Count; ix++) {
          if (!potentials_[ix].Equals(other.potentials_[ix])) {
            return false;
          }
        }
      }
      // An optional int takes part only together with its flag. Two messages that both lack the
      // field are equal whatever values they store. A message with the flag and one without are
      // unequal: a parsed message lacking field 11 differs from DefaultInstance, which has that
      // flag set, even though both hold 2000.
      if (hasBuildTimeRestForFreeForce != other.hasBuildTimeRestForFreeForce ||
      (hasBuildTimeRestForFreeForce && !buildTimeRestForFreeForce_.Equals(other.buildTimeRestForFreeForce_))) return false;
      if (workerDiamondPrices_ != other.workerDiamondPrices_) {
        if (workerDiamondPrices_.Count != other.workerDiamondPrices_.Count) {
          return false;
        }
        for (int ix=0; ix < workerDiamondPrices_.Count; ix++) {
          if (!workerDiamondPrices_[ix].Equals(other.workerDiamondPrices_[ix])) {
            return false;
          }
        }
      }
      // Null equals only null; otherwise the nested message's own Equals decides, and it is called
      // with the other value even when that value is null.
      if ((unitsIdleSettings_ == null && other.unitsIdleSettings_ != null) || (unitsIdleSettings_ != null && !unitsIdleSettings_.Equals(other.unitsIdleSettings_))) return false;
      if (hasMillisecondsBeforeSwitchToEditor != other.hasMillisecondsBeforeSwitchToEditor ||
      (hasMillisecondsBeforeSwitchToEditor && !millisecondsBeforeSwitchToEditor_.Equals(other.millisecondsBeforeSwitchToEditor_))) return false;
      if ((rateMeDialogSettings_ == null && other.rateMeDialogSettings_ != null) || (rateMeDialogSettings_ != null && !rateMeDialogSettings_.Equals(other.rateMeDialogSettings_))) return false;
      // Same ordered, element-wise rule as for potentials; the order of modifiers matters to
      // equality.
      if (roomTimeByStatModifiers_ != other.roomTimeByStatModifiers_) {
        if (roomTimeByStatModifiers_.Count != other.roomTimeByStatModifiers_.Count) {
          return false;
        }
        for (int ix=0; ix < roomTimeByStatModifiers_.Count; ix++) {
          if (!roomTimeByStatModifiers_[ix].Equals(other.roomTimeByStatModifiers_[ix])) {
            return false;
          }
        }
      }
      if (hasShowBannersCountLimit != other.hasShowBannersCountLimit ||
      (hasShowBannersCountLimit && !showBannersCountLimit_.Equals(other.showBannersCountLimit_))) return false;
      if ((shopButtonAnimalIcon_ == null && other.shopButtonAnimalIcon_ != null) || (shopButtonAnimalIcon_ != null && !shopButtonAnimalIcon_.Equals(other.shopButtonAnimalIcon_))) return false;
      if ((premiumSettings_ == null && other.premiumSettings_ != null) || (premiumSettings_ != null && !premiumSettings_.Equals(other.premiumSettings_))) return false;
      if (hasBattleTypeFilterMinThroneRoomGrade != other.hasBattleTypeFilterMinThroneRoomGrade ||
      (hasBattleTypeFilterMinThroneRoomGrade && !battleTypeFilterMinThroneRoomGrade_.Equals(other.battleTypeFilterMinThroneRoomGrade_))) return false;
      if (hasTimeToRefreshDailyClanMessage != other.hasTimeToRefreshDailyClanMessage ||
      (hasTimeToRefreshDailyClanMessage && !timeToRefreshDailyClanMessage_.Equals(other.timeToRefreshDailyClanMessage_))) return false;
      if (hasLockByWatchingAdsInterval != other.hasLockByWatchingAdsInterval ||
      (hasLockByWatchingAdsInterval && !lockByWatchingAdsInterval_.Equals(other.lockByWatchingAdsInterval_))) return false;
      if (hasDisenchantButtonUnlockThroneRoomLevel != other.hasDisenchantButtonUnlockThroneRoomLevel ||
      (hasDisenchantButtonUnlockThroneRoomLevel && !disenchantButtonUnlockThroneRoomLevel_.Equals(other.disenchantButtonUnlockThroneRoomLevel_))) return false;
      if (sharingRestrictions_ != other.sharingRestrictions_) {
        if (sharingRestrictions_.Count != other.sharingRestrictions_.Count) {
          return false;
        }
        for (int ix=0; ix < sharingRestrictions_.Count; ix++) {
          if (!sharingRestrictions_[ix].Equals(other.sharingRestrictions_[ix])) {
            return false;
          }
        }
      }
      if (hasSkipSpendDiamondDialog != other.hasSkipSpendDiamondDialog ||
      (hasSkipSpendDiamondDialog && !skipSpendDiamondDialog_.Equals(other.skipSpendDiamondDialog_))) return false;
      // The chat lengths are compared directly because they have no flag.
      if (maxChatMessageLength_ != other.maxChatMessageLength_) return false;
      if (maxChatShareMessageLength_ != other.maxChatShareMessageLength_) return false;
      if (hasSuperEventsShowInterval != other.hasSuperEventsShowInterval ||
      (hasSuperEventsShowInterval && !superEventsShowInterval_.Equals(other.superEventsShowInterval_))) return false;
      if (hasMinThroneLevelForShowSuperEvents != other.hasMinThroneLevelForShowSuperEvents ||
      (hasMinThroneLevelForShowSuperEvents && !minThroneLevelForShowSuperEvents_.Equals(other.minThroneLevelForShowSuperEvents_))) return false;
      return true;
    }

    /// <summary>
    /// Appends a text rendering field by field, passing presence as the boolean argument. Fields
    /// without a flag pass true; optional fields pass their flag or a null test.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("roomProductionInterval", true, roomProductionInterval_, writer);
      PrintField("buildReducePortionPerUnit", true, buildReducePortionPerUnit_, writer);
      // Repeated fields use the generic overload, which takes the whole collection and no presence
      // flag.
      PrintField<Potential>("potentials", potentials_, writer);
      PrintField("buildTimeRestForFreeForce", hasBuildTimeRestForFreeForce, buildTimeRestForFreeForce_, writer);
      PrintField<GlobalSettings.Types.WorkerDiamondPrice>("workerDiamondPrices", workerDiamondPrices_, writer);
      PrintField("unitsIdleSettings", unitsIdleSettings_ != null, unitsIdleSettings_, writer);
      PrintField("millisecondsBeforeSwitchToEditor", hasMillisecondsBeforeSwitchToEditor, millisecondsBeforeSwitchToEditor_, writer);
      PrintField("rateMeDialogSettings", rateMeDialogSettings_ != null, rateMeDialogSettings_, writer);
      PrintField<RoomTimeByStatModify>("roomTimeByStatModifiers", roomTimeByStatModifiers_, writer);
      PrintField("showBannersCountLimit", hasShowBannersCountLimit, showBannersCountLimit_, writer);
      PrintField("shopButtonAnimalIcon", shopButtonAnimalIcon_ != null, shopButtonAnimalIcon_, writer);
      PrintField("premiumSettings", premiumSettings_ != null, premiumSettings_, writer);
      PrintField("battleTypeFilterMinThroneRoomGrade", hasBattleTypeFilterMinThroneRoomGrade, battleTypeFilterMinThroneRoomGrade_, writer);
      PrintField("timeToRefreshDailyClanMessage", hasTimeToRefreshDailyClanMessage, timeToRefreshDailyClanMessage_, writer);
      PrintField("lockByWatchingAdsInterval", hasLockByWatchingAdsInterval, lockByWatchingAdsInterval_, writer);
      PrintField("disenchantButtonUnlockThroneRoomLevel", hasDisenchantButtonUnlockThroneRoomLevel, disenchantButtonUnlockThroneRoomLevel_, writer);
      PrintField<SharingItemsInfoToChat>("sharingRestrictions", sharingRestrictions_, writer);
      PrintField("skipSpendDiamondDialog", hasSkipSpendDiamondDialog, skipSpendDiamondDialog_, writer);
      PrintField("maxChatMessageLength", true, maxChatMessageLength_, writer);
      PrintField("maxChatShareMessageLength", true, maxChatShareMessageLength_, writer);
      PrintField("superEventsShowInterval", hasSuperEventsShowInterval, superEventsShowInterval_, writer);
      PrintField("minThroneLevelForShowSuperEvents", hasMinThroneLevelForShowSuperEvents, minThroneLevelForShowSuperEvents_, writer);
    }
    #region Nested types
    /// <summary>
    /// Static holder for the message types nested inside GlobalSettings; it declares no other
    /// members.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Pairs two ints, fields 1 and 2, with no has-flags; both are always written and compared,
      /// and the default instance holds 0 and 0.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class WorkerDiamondPrice : pb::GeneratedMessageLite<WorkerDiamondPrice> {
        private WorkerDiamondPrice() {
        }

        public WorkerDiamondPrice(int _currentWorkersCount, int _newWorkerPrice) {
          this.currentWorkersCount_ = _currentWorkersCount;
          this.newWorkerPrice_ = _newWorkerPrice;
        }

        /// <summary>
        /// Same parse loop as the outer message: tag 8 is field 1 and tag 16 is field 2, both
        /// varints. Unknown tags go to ParseUnknownField, and an end-group tag returns early.
        /// </summary>
        public WorkerDiamondPrice(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out currentWorkersCount_);
                break;
              }
              case 16: {
                input.ReadInt32(out newWorkerPrice_);
                break;
              }
            }
          }
          

          input.CheckLastTagZero();
        }

        private readonly int currentWorkersCount_;
        private readonly int newWorkerPrice_;

        static readonly WorkerDiamondPrice defaultInstance = new WorkerDiamondPrice(0, 0);

        static WorkerDiamondPrice() {
          object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
        }
        /// <summary>
        /// Lets the prototype passed to ReadMessageArray in the outer parser produce a parsed
        /// WorkerDiamondPrice.
        /// </summary>
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new WorkerDiamondPrice(input, extensionRegistry);
        }

        public static WorkerDiamondPrice DefaultInstance {
          get { return defaultInstance; }
        }

        public override WorkerDiamondPrice DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int CurrentWorkersCount {
          get { return currentWorkersCount_; }
        }

        public int NewWorkerPrice {
          get { return newWorkerPrice_; }
        }

        /// <summary>
        /// Both fields are written every time, so even the default instance serializes to four
        /// bytes: one tag byte and one varint byte for each zero.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, currentWorkersCount_);
          output.WriteInt32(2, newWorkerPrice_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, currentWorkersCount_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, newWorkerPrice_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Compares the two ints in field order; null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
          WorkerDiamondPrice other = obj as WorkerDiamondPrice;
          if (other == null) {
            return false;
          }
          if (currentWorkersCount_ != other.currentWorkersCount_) return false;
          if (newWorkerPrice_ != other.newWorkerPrice_) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("currentWorkersCount", true, currentWorkersCount_, writer);
          PrintField("newWorkerPrice", true, newWorkerPrice_, writer);
        }
      }
      /// <summary>
      /// Holds an optional float with a has-flag (field 1) and an optional FloatRange message
      /// (field 2) whose presence is a non-null value. Unlike the other nested types, it declares
      /// no parameterless constructor.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class UnitsIdleSettings : pb::GeneratedMessageLite<UnitsIdleSettings> {
        /// <summary>
        /// A null float leaves disableFunSeconds_ at 0 with its flag false; any supplied value, 0
        /// included, sets the flag.
        /// </summary>
        public UnitsIdleSettings(float? _disableFunSeconds, FloatRange _idleSecondsRange) {
          if (_disableFunSeconds != null) {
            this.disableFunSeconds_ = _disableFunSeconds.Value;
            this.hasDisableFunSeconds = true;
          }
          this.idleSecondsRange_ = _idleSecondsRange;
        }

        public UnitsIdleSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
              // Tag 13 is field 1 with wire type 5, the four-byte float form (1*8+5). Tag 18 below
              // is field 2, length-delimited (2*8+2).
              case 13: {
                hasDisableFunSeconds = input.ReadFloat(out disableFunSeconds_);
                break;
              }
              case 18: {
                // The range is parsed with FloatRange.DefaultInstance as the prototype; a second
                // occurrence replaces the first.
                idleSecondsRange_ = input.ReadMessage<FloatRange>(FloatRange.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          

          input.CheckLastTagZero();
        }

        private readonly bool hasDisableFunSeconds;
        private readonly float disableFunSeconds_;
        private readonly FloatRange idleSecondsRange_;

        /// <summary>
        /// Passing 0F rather than null sets hasDisableFunSeconds, so the default instance reports
        /// the float as present and writes it; idleSecondsRange_ stays null.
        /// </summary>
        static readonly UnitsIdleSettings defaultInstance = new UnitsIdleSettings(0F, null);

        static UnitsIdleSettings() {
          object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new UnitsIdleSettings(input, extensionRegistry);
        }

        public static UnitsIdleSettings DefaultInstance {
          get { return defaultInstance; }
        }

        public override UnitsIdleSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        /// <summary>
        /// True for DefaultInstance, because it was built with 0F rather than null.
        /// </summary>
        public bool HasDisableFunSeconds {
          get { return hasDisableFunSeconds; }
        }
        public float DisableFunSeconds {
          get { return disableFunSeconds_; }
        }

        public bool HasIdleSecondsRange {
          get { return idleSecondsRange_ != null; }
        }
        public FloatRange IdleSecondsRange {
          get { return idleSecondsRange_; }
        }

        /// <summary>
        /// Writes only present fields, so the default instance produces five bytes, a tag byte plus
        /// four float bytes for field 1, and nothing for field 2.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          if (hasDisableFunSeconds) {
            output.WriteFloat(1, disableFunSeconds_);
          }
          if (idleSecondsRange_ != null) {
            output.WriteMessage(2, idleSecondsRange_);
          }
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        private int CalcSerializedSize() {
          int size = 0;
          if (hasDisableFunSeconds) {
            size += pb::CodedOutputStream.ComputeFloatSize(1, disableFunSeconds_);
          }
          if (idleSecondsRange_ != null) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, idleSecondsRange_);
          }
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// The float is compared with Equals only when both flags are set. The range is equal when
        /// both are null, and otherwise its own Equals decides.
        /// </summary>
        public override bool Equals(object obj) {
          UnitsIdleSettings other = obj as UnitsIdleSettings;
          if (other == null) {
            return false;
          }
          if (hasDisableFunSeconds != other.hasDisableFunSeconds ||
          (hasDisableFunSeconds && !disableFunSeconds_.Equals(other.disableFunSeconds_))) return false;
          if ((idleSecondsRange_ == null && other.idleSecondsRange_ != null) || (idleSecondsRange_ != null && !idleSecondsRange_.Equals(other.idleSecondsRange_))) return false;
          return true;
        }
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("disableFunSeconds", hasDisableFunSeconds, disableFunSeconds_, writer);
          PrintField("idleSecondsRange", idleSecondsRange_ != null, idleSecondsRange_, writer);
        }
      }
      /// <summary>
      /// Six fields numbered 1 to 6, five ints and one bool, none with a has-flag. All are always
      /// written and compared, and an unset one reads as 0 or false.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class RateMeDialogSettings : pb::GeneratedMessageLite<RateMeDialogSettings> {
        private RateMeDialogSettings() {
        }

        /// <summary>
        /// Arguments follow field order 1 to 6, with the bool last.
        /// </summary>
        public RateMeDialogSettings(int _minRatingForSuccessShow, int _nextShowDelay, int _newVersionBattleCount, int _maxShowCount, int _lastPassedPve, bool _enable) {
          this.minRatingForSuccessShow_ = _minRatingForSuccessShow;
          this.nextShowDelay_ = _nextShowDelay;
          this.newVersionBattleCount_ = _newVersionBattleCount;
          this.maxShowCount_ = _maxShowCount;
          this.lastPassedPve_ = _lastPassedPve;
          this.enable_ = _enable;
        }

        /// <summary>
        /// Tags 8, 16, 24, 32, 40 and 48 are fields 1 to 6, all varints (n*8+0); the bool at field
        /// 6 is read as a varint too.
        /// </summary>
        public RateMeDialogSettings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
                input.ReadInt32(out minRatingForSuccessShow_);
                break;
              }
              case 16: {
                input.ReadInt32(out nextShowDelay_);
                break;
              }
              case 24: {
                input.ReadInt32(out newVersionBattleCount_);
                break;
              }
              case 32: {
                input.ReadInt32(out maxShowCount_);
                break;
              }
              case 40: {
                input.ReadInt32(out lastPassedPve_);
                break;
              }
              case 48: {
                input.ReadBool(out enable_);
                break;
              }
            }
          }
          

          input.CheckLastTagZero();
        }

        private readonly int minRatingForSuccessShow_;
        private readonly int nextShowDelay_;
        private readonly int newVersionBattleCount_;
        private readonly int maxShowCount_;
        private readonly int lastPassedPve_;
        private readonly bool enable_;

        static readonly RateMeDialogSettings defaultInstance = new RateMeDialogSettings(0, 0, 0, 0, 0, false);

        static RateMeDialogSettings() {
          object.ReferenceEquals(global::Sh.Settings.Proto.GlobalSettings.Descriptor, null);
        }
        public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return new RateMeDialogSettings(input, extensionRegistry);
        }

        public static RateMeDialogSettings DefaultInstance {
          get { return defaultInstance; }
        }

        public override RateMeDialogSettings DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        public int MinRatingForSuccessShow {
          get { return minRatingForSuccessShow_; }
        }

        public int NextShowDelay {
          get { return nextShowDelay_; }
        }

        public int NewVersionBattleCount {
          get { return newVersionBattleCount_; }
        }

        public int MaxShowCount {
          get { return maxShowCount_; }
        }

        public int LastPassedPve {
          get { return lastPassedPve_; }
        }

        public bool Enable {
          get { return enable_; }
        }

        /// <summary>
        /// All six fields are written unconditionally in field order; with all zeros and false this
        /// comes to twelve bytes, one tag byte and one value byte per field.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          output.WriteInt32(1, minRatingForSuccessShow_);
          output.WriteInt32(2, nextShowDelay_);
          output.WriteInt32(3, newVersionBattleCount_);
          output.WriteInt32(4, maxShowCount_);
          output.WriteInt32(5, lastPassedPve_);
          output.WriteBool(6, enable_);
        }

        public override int SerializedSize {
          get { return CalcSerializedSize(); }
        }
        /// <summary>
        /// Counts the same six fields WriteTo writes; the bool always adds two bytes, one for the
        /// tag and one for the value.
        /// </summary>
        private int CalcSerializedSize() {
          int size = 0;
          size += pb::CodedOutputStream.ComputeInt32Size(1, minRatingForSuccessShow_);
          size += pb::CodedOutputStream.ComputeInt32Size(2, nextShowDelay_);
          size += pb::CodedOutputStream.ComputeInt32Size(3, newVersionBattleCount_);
          size += pb::CodedOutputStream.ComputeInt32Size(4, maxShowCount_);
          size += pb::CodedOutputStream.ComputeInt32Size(5, lastPassedPve_);
          size += pb::CodedOutputStream.ComputeBoolSize(6, enable_);
          return size;
        }

        public override int GetHashCode() {
          return 0;
        }

        /// <summary>
        /// Compares the six fields in field order and returns false at the first difference; null
        /// or another type gives false.
        /// </summary>
        public override bool Equals(object obj) {
          RateMeDialogSettings other = obj as RateMeDialogSettings;
          if (other == null) {
            return false;
          }
          if (minRatingForSuccessShow_ != other.minRatingForSuccessShow_) return false;
          if (nextShowDelay_ != other.nextShowDelay_) return false;
          if (newVersionBattleCount_ != other.newVersionBattleCount_) return false;
          if (maxShowCount_ != other.maxShowCount_) return false;
          if (lastPassedPve_ != other.lastPassedPve_) return false;
          if (enable_ != other.enable_) return false;
          return true;
        }
        /// <summary>
        /// Every field is printed as present, since none has a flag.
        /// </summary>
        public override void PrintTo(global::System.Text.StringBuilder writer) {
          PrintField("minRatingForSuccessShow", true, minRatingForSuccessShow_, writer);
          PrintField("nextShowDelay", true, nextShowDelay_, writer);
          PrintField("newVersionBattleCount", true, newVersionBattleCount_, writer);
          PrintField("maxShowCount", true, maxShowCount_, writer);
          PrintField("lastPassedPve", true, lastPassedPve_, writer);
          PrintField("enable", true, enable_, writer);
        }
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
