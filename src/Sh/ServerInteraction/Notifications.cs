/*
 * Defines the lite protocol buffer types for server notifications. Notification is an envelope
 * that holds an id, an operation time and an optional type, and payload messages travel inside it
 * as numbered extension fields. The Notifications static constructor builds one extension
 * descriptor per payload and stores it in that payload's static Ext field. Both message classes
 * shown touch Notifications.Descriptor in their static constructors, so this runs before any Ext
 * is read. RegisterAllExtensions fills a registry for the parsing constructors. Messages are
 * immutable, and WriteTo and SerializedSize must agree field by field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
    #region Messages

    /// <summary>
    /// The debugger attribute makes debuggers step over this class and its members, as with the
    /// other generated classes in the file.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Notifications {
    /// <summary>
    /// Runs once, before the first access to any static member of Notifications, and assigns the
    /// Ext field of each payload class. Each descriptor records the payload's full name,
    /// Notification's default instance as the extended type, the payload's default instance, its
    /// field number, and that the value is an embedded message. Reading a payload's DefaultInstance
    /// here can start that payload's own static constructor, which touches Notifications.Descriptor
    /// again. Because this initializer is already running on the thread, that access returns at
    /// once instead of recursing.
    /// </summary>
    static Notifications() {
      // Field number 10 here must equal DiamondPaymentNotification.ExtFieldNumber. This number is
      // what goes on the wire inside a Notification, so changing it breaks reading data written
      // under the old number.
      global::Sh.ServerInteraction.DiamondPaymentNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.DiamondPaymentNotification>("Sh.ServerInteraction.DiamondPaymentNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.DiamondPaymentNotification.DefaultInstance, null, 10, pbd::FieldType.Message);
      global::Sh.ServerInteraction.BonusNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.BonusNotification>("Sh.ServerInteraction.BonusNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.BonusNotification.DefaultInstance, null, 11, pbd::FieldType.Message);
      global::Sh.ServerInteraction.InviteToClanNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.InviteToClanNotification>("Sh.ServerInteraction.InviteToClanNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.InviteToClanNotification.DefaultInstance, null, 12, pbd::FieldType.Message);
      global::Sh.ServerInteraction.JoinClanRequestDeclinedNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.JoinClanRequestDeclinedNotification>("Sh.ServerInteraction.JoinClanRequestDeclinedNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.JoinClanRequestDeclinedNotification.DefaultInstance, null, 13, pbd::FieldType.Message);
      global::Sh.ServerInteraction.KickedFromClanNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.KickedFromClanNotification>("Sh.ServerInteraction.KickedFromClanNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.KickedFromClanNotification.DefaultInstance, null, 14, pbd::FieldType.Message);
      global::Sh.ServerInteraction.DonateWasReceivedNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.DonateWasReceivedNotification>("Sh.ServerInteraction.DonateWasReceivedNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.DonateWasReceivedNotification.DefaultInstance, null, 15, pbd::FieldType.Message);
      global::Sh.ServerInteraction.TopAwardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.TopAwardNotification>("Sh.ServerInteraction.TopAwardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.TopAwardNotification.DefaultInstance, null, 16, pbd::FieldType.Message);
      global::Sh.ServerInteraction.OfferPurchasedNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.OfferPurchasedNotification>("Sh.ServerInteraction.OfferPurchasedNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.OfferPurchasedNotification.DefaultInstance, null, 17, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RealShopGoodPurchasedNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.RealShopGoodPurchasedNotification>("Sh.ServerInteraction.RealShopGoodPurchasedNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.RealShopGoodPurchasedNotification.DefaultInstance, null, 18, pbd::FieldType.Message);
      global::Sh.ServerInteraction.PlayerBackNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.PlayerBackNotification>("Sh.ServerInteraction.PlayerBackNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.PlayerBackNotification.DefaultInstance, null, 19, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CancelTourneySuccessNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CancelTourneySuccessNotification>("Sh.ServerInteraction.CancelTourneySuccessNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.CancelTourneySuccessNotification.DefaultInstance, null, 20, pbd::FieldType.Message);
      global::Sh.ServerInteraction.TourneyRewardsNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.TourneyRewardsNotification>("Sh.ServerInteraction.TourneyRewardsNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.TourneyRewardsNotification.DefaultInstance, null, 21, pbd::FieldType.Message);
      global::Sh.ServerInteraction.SeasonRewardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.SeasonRewardNotification>("Sh.ServerInteraction.SeasonRewardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.SeasonRewardNotification.DefaultInstance, null, 22, pbd::FieldType.Message);
      global::Sh.ServerInteraction.SilentRewardsNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.SilentRewardsNotification>("Sh.ServerInteraction.SilentRewardsNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.SilentRewardsNotification.DefaultInstance, null, 23, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ClanWarResult.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.ClanWarResult>("Sh.ServerInteraction.ClanWarResult.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.ClanWarResult.DefaultInstance, null, 24, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ClanWarPersonalReward.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.ClanWarPersonalReward>("Sh.ServerInteraction.ClanWarPersonalReward.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.ClanWarPersonalReward.DefaultInstance, null, 25, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ClanWarRewardFromChest.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.ClanWarRewardFromChest>("Sh.ServerInteraction.ClanWarRewardFromChest.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.ClanWarRewardFromChest.DefaultInstance, null, 26, pbd::FieldType.Message);
      // Field numbers run from 10 to 26 and then continue at 28. No descriptor here uses 27, so a
      // field 27 in incoming data matches none of them.
      global::Sh.ServerInteraction.FriendsGiftsRewardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.FriendsGiftsRewardNotification>("Sh.ServerInteraction.FriendsGiftsRewardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.FriendsGiftsRewardNotification.DefaultInstance, null, 28, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RefundWarningNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.RefundWarningNotification>("Sh.ServerInteraction.RefundWarningNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.RefundWarningNotification.DefaultInstance, null, 29, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CrusadeRewardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CrusadeRewardNotification>("Sh.ServerInteraction.CrusadeRewardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.CrusadeRewardNotification.DefaultInstance, null, 30, pbd::FieldType.Message);
      global::Sh.ServerInteraction.TrainTimeReductionNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.TrainTimeReductionNotification>("Sh.ServerInteraction.TrainTimeReductionNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.TrainTimeReductionNotification.DefaultInstance, null, 31, pbd::FieldType.Message);
      global::Sh.ServerInteraction.AdsChestShowNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.AdsChestShowNotification>("Sh.ServerInteraction.AdsChestShowNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.AdsChestShowNotification.DefaultInstance, null, 32, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ShowFestivalAdsNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.ShowFestivalAdsNotification>("Sh.ServerInteraction.ShowFestivalAdsNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.ShowFestivalAdsNotification.DefaultInstance, null, 33, pbd::FieldType.Message);
      global::Sh.ServerInteraction.LossRecoveryNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.LossRecoveryNotification>("Sh.ServerInteraction.LossRecoveryNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.LossRecoveryNotification.DefaultInstance, null, 34, pbd::FieldType.Message);
      global::Sh.ServerInteraction.FestivalTopAwardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.FestivalTopAwardNotification>("Sh.ServerInteraction.FestivalTopAwardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.FestivalTopAwardNotification.DefaultInstance, null, 35, pbd::FieldType.Message);
      global::Sh.ServerInteraction.BackToCrusadeNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.BackToCrusadeNotification>("Sh.ServerInteraction.BackToCrusadeNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.BackToCrusadeNotification.DefaultInstance, null, 36, pbd::FieldType.Message);
      global::Sh.ServerInteraction.PresentPurchasedNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.PresentPurchasedNotification>("Sh.ServerInteraction.PresentPurchasedNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.PresentPurchasedNotification.DefaultInstance, null, 37, pbd::FieldType.Message);
      global::Sh.ServerInteraction.PresentReceivedNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.PresentReceivedNotification>("Sh.ServerInteraction.PresentReceivedNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.PresentReceivedNotification.DefaultInstance, null, 38, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CollectionCardsDropNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CollectionCardsDropNotification>("Sh.ServerInteraction.CollectionCardsDropNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.CollectionCardsDropNotification.DefaultInstance, null, 39, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.RewardForCollectorsPassNotification>("Sh.ServerInteraction.RewardForCollectorsPassNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.RewardForCollectorsPassNotification.DefaultInstance, null, 40, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CollectionMainRewardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CollectionMainRewardNotification>("Sh.ServerInteraction.CollectionMainRewardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.CollectionMainRewardNotification.DefaultInstance, null, 41, pbd::FieldType.Message);
      global::Sh.ServerInteraction.AdsWatchNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.AdsWatchNotification>("Sh.ServerInteraction.AdsWatchNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.AdsWatchNotification.DefaultInstance, null, 42, pbd::FieldType.Message);
      // There are thirty-three descriptors in all. Each one must also be added in
      // RegisterAllExtensions, otherwise parsing with that registry treats its field as unknown
      // data.
      global::Sh.ServerInteraction.CoopPointRewardNotification.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification, global::Sh.ServerInteraction.CoopPointRewardNotification>("Sh.ServerInteraction.CoopPointRewardNotification.ext", global::Sh.ServerInteraction.Notification.DefaultInstance, null, global::Sh.ServerInteraction.CoopPointRewardNotification.DefaultInstance, null, 43, pbd::FieldType.Message);
    }
    #region Lite extension initialization
    /// <summary>
    /// Always null. It exists so other types can touch a static member of Notifications, which
    /// forces the static constructor above to run before they use any Ext field.
    /// </summary>
    internal static readonly object Descriptor = null;
    /// <summary>
    /// Adds each of the thirty-three descriptors from the static constructor to the given registry,
    /// in the same order. Calling this static method triggers that constructor first, so every Ext
    /// is assigned by the time it is added. Pass the same registry to the parsing constructors,
    /// where ParseUnknownField can look up these field numbers.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.DiamondPaymentNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.BonusNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.InviteToClanNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.JoinClanRequestDeclinedNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.KickedFromClanNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.DonateWasReceivedNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.TopAwardNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.OfferPurchasedNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.RealShopGoodPurchasedNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.PlayerBackNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.CancelTourneySuccessNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.TourneyRewardsNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.SeasonRewardNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.SilentRewardsNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.ClanWarResult.Ext);
      registry.Add(global::Sh.ServerInteraction.ClanWarPersonalReward.Ext);
      registry.Add(global::Sh.ServerInteraction.ClanWarRewardFromChest.Ext);
      registry.Add(global::Sh.ServerInteraction.FriendsGiftsRewardNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.RefundWarningNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.CrusadeRewardNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.TrainTimeReductionNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.AdsChestShowNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.ShowFestivalAdsNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.LossRecoveryNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.FestivalTopAwardNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.BackToCrusadeNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.PresentPurchasedNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.PresentReceivedNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.CollectionCardsDropNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.RewardForCollectorsPassNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.CollectionMainRewardNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.AdsWatchNotification.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopPointRewardNotification.Ext);
    }
    #endregion
    
  }
  #endregion
  
  #region Messages
  /// <summary>
  /// Envelope message with field 1 (id), field 2 (operationTime) and field 3 (type). Being
  /// extendable, it also carries the payload extensions registered above, and its base class
  /// handles writing, comparing and printing them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Notification : pb::ExtendableMessageLite<Notification> {
    /// <summary>
    /// Private, so outside code must use the value constructor or the parsing constructor.
    /// </summary>
    private Notification() { }
    /// <summary>
    /// Default instance with id 0, operation time 0 and type present as INVALID_NOTIFICATION, so
    /// HasType is true on it even though the value is 0. Every extension descriptor also receives
    /// this instance as its containing type.
    /// </summary>
    private static readonly Notification defaultInstance = new Notification(0, 0, global::Sh.ServerInteraction.Notification.Types.NotificationType.INVALID_NOTIFICATION);
    /// <summary>
    /// These fields are readonly, yet the parsing constructor still assigns them through out and
    /// ref arguments, which C# allows inside a constructor.
    /// </summary>
    private readonly int id_;
    private readonly int operationTime_;
    /// <summary>
    /// Presence flag for type_. When it is false, field 3 was not given and type_ holds the enum's
    /// zero value.
    /// </summary>
    private readonly bool hasType;
    private readonly global::Sh.ServerInteraction.Notification.Types.NotificationType type_;
    
    /// <summary>
    /// Touches Notifications.Descriptor only to force the Notifications static constructor, so the
    /// Ext fields are set before this type is used. The comparison result is discarded.
    /// </summary>
    static Notification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    /// <summary>
    /// Builds a message from values. A null type leaves HasType false and Type at
    /// INVALID_NOTIFICATION. Any non-null value, even 0, marks the type present.
    /// </summary>
    public Notification(int _id, int _operationTime, global::System.Nullable<global::Sh.ServerInteraction.Notification.Types.NotificationType> _type) {
      id_ = _id;
      operationTime_ = _operationTime;
      if (_type != null) {
        type_ = _type.Value;
        hasType = true;
      }
    }
    /// <summary>
    /// Parses fields until ReadTag reports the end of input. A tag is the field number shifted left
    /// three bits plus the wire type, so field 1 as a varint is 1*8+0 = 8, field 2 is 16 and field
    /// 3 is 24. A field that appears twice overwrites the earlier value, so the last occurrence
    /// wins. If id or operation time is absent it stays 0, with no flag to tell that apart from an
    /// explicit 0.
    /// </summary>
    public Notification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      uint tag;
      while (input.ReadTag(out tag)) {
        switch (tag) {
          // Tag 0 is never a valid field, so parsing fails with an exception.
          case 0: {
            throw pb::InvalidProtocolBufferException.InvalidTag();
          }
          default: {
            // An end-group tag means this message was read as a group inside an outer message.
            // Parsing stops here and leaves the rest of the stream to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              input.CheckLastTagZero();
              return;
            }
            // Every other tag goes to the base class together with the registry. That includes
            // extension fields such as field 10 sent length-delimited (10*8+2 = 82) and fields 1
            // to 3 arriving with an unexpected wire type.
            ParseUnknownField(input, extensionRegistry, tag);
            break;
          }
          case 8: {
            input.ReadInt32(out id_);
            break;
          }
          case 16: {
            input.ReadInt32(out operationTime_);
            break;
          }
          case 24: {
            // hasType is set only when ReadEnum returns true. On a false return, the flag keeps
            // whatever value it had before.
            if (input.ReadEnum(ref type_)) {
              hasType = true;
            }
            break;
          }
        }
      }
      // Reached at the end of input. The check confirms the last tag read was 0, meaning the
      // stream did not stop on an end-group tag.
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Factory used through the IMessageLite interface. It parses a fresh Notification with the
    /// given registry, exactly as the parsing constructor does.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new Notification(input, extensionRegistry); } 
    /// <summary>
    /// Declared with new so callers get the typed default instance. DefaultInstanceForType returns
    /// the same object through the base-class contract.
    /// </summary>
    public new static Notification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override Notification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// These are the values written as field 3. They are enum numbers, not extension field
      /// numbers: DIAMOND_PAYMENT is 1, while the DiamondPaymentNotification extension uses field
      /// 10.
      /// </summary>
      public enum NotificationType {
        /// <summary>
        /// This is the zero value, so Type returns it whenever no type was set.
        /// </summary>
        INVALID_NOTIFICATION = 0,
        DIAMOND_PAYMENT = 1,
        BONUS = 2,
        INVITE_TO_CLAN = 3,
        JOIN_CLAN_REQUEST_DECLINED = 4,
        KICKED_FROM_CLAN = 5,
        DONATE_WAS_RECEIVED = 6,
        PORTAL_TOP_AWARD = 7,
        OFFER_PURCHASED = 8,
        REAL_SHOP_GOOD_PURCHASED = 9,
        PLAYER_BACK = 10,
        CANCEL_TOURNEY_SUCCESS = 11,
        TOURNEY_REWARDS = 12,
        SEASON_REWARDS = 13,
        SILENT_SERVER_REWARD = 14,
        CLAN_WAR_RESULT = 15,
        CLAN_WAR_PERSONAL_REWARD = 16,
        CLAN_WAR_REWARD_FROM_CHEST = 17,
        PAYMENT_REFUND = 18,
        FRIENDS_GIFTS_REWARD = 19,
        REFUND_WARNING = 20,
        CRUSADE_REWARD = 21,
        CRUSADE_TOP_AWARD = 22,
        TRAIN_TIME_REDUCTION = 23,
        ADS_CHEST_SHOW = 24,
        SHOW_FESTIVAL_ADS = 25,
        LOSS_RECOVERY = 26,
        FESTIVAL_TOP_AWARD = 27,
        BACK_TO_CRUSADE = 28,
        PRESENT_PURCHASED = 29,
        PRESENT_RECEIVED = 30,
        COLLECTION_CARDS_DROP = 31,
        REWARD_FOR_COLLECTORS_PASS = 32,
        COLLECTIONS_MAIN_REWARD = 33,
        ADS_WATCH = 34,
        COOP_POINT_REWARD = 35,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Id and OperationTime return 0 when their field was absent. Unlike Type, they have no
    /// presence check.
    /// </summary>
    public int Id {
      get { return id_; }
    }
    public int OperationTime {
      get { return operationTime_; }
    }
    
    public bool HasType {
      get { return hasType; }
    }
    /// <summary>
    /// Check HasType first. When it is false, this returns INVALID_NOTIFICATION, the zero value,
    /// rather than a type that was received.
    /// </summary>
    public global::Sh.ServerInteraction.Notification.Types.NotificationType Type {
      get { return type_; }
    }
    
    /// <summary>
    /// Writes fields 1 and 2 even when they are 0, writes field 3 only when it is present, and then
    /// writes the extensions. Output is therefore in ascending field-number order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // The writer comes from the extendable base class and emits this message's extensions when
      // WriteUntil is called below.
      pb::ExtendableMessageLite<Notification>.ExtensionWriter extensionWriter = CreateExtensionWriter(this);
      output.WriteInt32(1, id_);
      output.WriteInt32(2, operationTime_);
      if (hasType) {
        output.WriteEnum(3, (int) type_, type_);
      }
      // 536870912 is 2^29, one above the largest legal field number, so every extension is written
      // here after the regular fields.
      extensionWriter.WriteUntil(536870912, output);
      
    }
    /// <summary>
    /// Recomputed on every read, not cached.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must mirror WriteTo exactly: same fields, same presence conditions, plus the extensions.
    /// Otherwise an enclosing length prefix will not match the bytes written. Example: id 5,
    /// operationTime 0 and no type give 2 bytes for field 1 and 2 bytes for field 2, 4 in all
    /// before extensions.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, id_);
      size += pb::CodedOutputStream.ComputeInt32Size(2, operationTime_);
      // This is the same condition WriteTo uses. Changing it in one place but not the other makes
      // the computed size disagree with the bytes written.
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Type);
      }
      size += ExtensionsSerializedSize;
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, so equal messages always share a hash code whatever Equals
    /// compares.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Compares id and operation time directly, then requires both presence flags to match and
    /// compares types only when both have one. So a missing type never equals an explicit
    /// INVALID_NOTIFICATION. The base comparison then covers extensions.
    /// </summary>
    public override bool Equals(object obj) {
      Notification other = obj as Notification;
      if (other == null) return false;
      if (id_ != other.id_) return false;
      if (operationTime_ != other.operationTime_) return false;
      if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
      if (!base.Equals(other)) return false;
      return true;
    }
    
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("id", true, id_, writer);
      PrintField("operationTime", true, operationTime_, writer);
      // Passing hasType leaves type out of the text when it is absent, whereas id and
      // operationTime always print. base.PrintTo then adds the extensions.
      PrintField("type", hasType, type_, writer);
      base.PrintTo(writer);
    }
  }
  
  /// <summary>
  /// Payload message with a diamond id in field 1, always written, and an optional payment number
  /// in field 2. It is not extendable and travels inside a Notification as extension field 10
  /// through Ext.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DiamondPaymentNotification : pb::GeneratedMessageLite<DiamondPaymentNotification> {
    private DiamondPaymentNotification() { }
    /// <summary>
    /// Default instance with diamond id 0 and payment number 0 marked present, because the
    /// constructor treats any non-null value, including 0, as set.
    /// </summary>
    private static readonly DiamondPaymentNotification defaultInstance = new DiamondPaymentNotification(0, 0);
    /// <summary>
    /// Must equal the field number given to Ext in the Notifications static constructor.
    /// </summary>
    public const int ExtFieldNumber = 10;
    /// <summary>
    /// Not readonly, because the Notifications static constructor assigns it. It is null until that
    /// constructor has run, which the static constructor below forces.
    /// </summary>
    public static pb::GeneratedExtensionLite<global::Sh.ServerInteraction.Notification,global::Sh.ServerInteraction.DiamondPaymentNotification> Ext;
    private readonly int diamondId_;
    private readonly bool hasPaymentNumber;
    private readonly int paymentNumber_;
    
    /// <summary>
    /// As in Notification, this only forces the Notifications static constructor to run so that Ext
    /// is assigned.
    /// </summary>
    static DiamondPaymentNotification() {
      object.ReferenceEquals(global::Sh.ServerInteraction.Notifications.Descriptor, null);
    }
    /// <summary>
    /// A null payment number leaves HasPaymentNumber false and PaymentNumber at 0.
    /// </summary>
    public DiamondPaymentNotification(int _diamondId, global::System.Nullable<int> _paymentNumber) {
      diamondId_ = _diamondId;
      if (_paymentNumber != null) {
        paymentNumber_ = _paymentNumber.Value;
        hasPaymentNumber = true;
      }
    }
    /// <summary>
    /// Same loop as Notification's parser: tag 8 is field 1 and tag 16 is field 2, both varints.
    /// Duplicates overwrite, and every other tag, including a known field with a wrong wire type,
    /// goes to ParseUnknownField.
    /// </summary>
    public DiamondPaymentNotification(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
            input.ReadInt32(out diamondId_);
            break;
          }
          case 16: {
            // Presence comes from the read's return value, so if field 2 repeats, the flag
            // reflects the last read.
            hasPaymentNumber = input.ReadInt32(out paymentNumber_);
            break;
          }
        }
      }
      input.CheckLastTagZero();
    }
    /// <summary>
    /// Factory used through IMessageLite. It parses a new instance exactly as the parsing
    /// constructor does.
    /// </summary>
    public override global::Google.ProtocolBuffers.IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return new DiamondPaymentNotification(input, extensionRegistry); } 
    public new static DiamondPaymentNotification DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DiamondPaymentNotification DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    public int DiamondId {
      get { return diamondId_; }
    }
    
    public bool HasPaymentNumber {
      get { return hasPaymentNumber; }
    }
    public int PaymentNumber {
      get { return paymentNumber_; }
    }
    
    /// <summary>
    /// Field 1 is always written, even as 0, and field 2 only when present. This message has no
    /// extensions, so nothing follows.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      output.WriteInt32(1, diamondId_);
      if (hasPaymentNumber) {
        output.WriteInt32(2, paymentNumber_);
      }
    }
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    /// <summary>
    /// Must stay in step with WriteTo. Example: diamond id 300 needs a two-byte varint, so field 1
    /// costs 1 tag byte plus 2, or 3 bytes. Adding payment number 1 costs 2 more, 5 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = 0;
      size += pb::CodedOutputStream.ComputeInt32Size(1, diamondId_);
      if (hasPaymentNumber) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, paymentNumber_);
      }
      return size;
    }
    /// <summary>
    /// Returns 0 for every instance, so equal objects always share a hash code.
    /// </summary>
    public override int GetHashCode() {
      int hash = 0;
      return hash;
    }
    /// <summary>
    /// Unlike Notification.Equals there is no base call, since this message has no extensions. The
    /// payment-number presence flags must match, and the values are compared only when both are
    /// present.
    /// </summary>
    public override bool Equals(object obj) {
      DiamondPaymentNotification other = obj as DiamondPaymentNotification;
      if (other == null) return false;
      if (diamondId_ != other.diamondId_) return false;
      if (hasPaymentNumber != other.hasPaymentNumber || (hasPaymentNumber && !paymentNumber_.Equals(other.paymentNumber_))) return false;
      return true;
    }
    
    /// <summary>
    /// paymentNumber prints only when present, while diamondId always prints, even as 0.
    /// </summary>
    public override void PrintTo(global::System.Text.StringBuilder writer) {
      PrintField("diamondId", true, diamondId_, writer);
      PrintField("paymentNumber", hasPaymentNumber, paymentNumber_, writer);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
