/*
 * Routes each server notification to a processor chosen by its type, and sends apply-notification
 * requests back to the server. The constructor fills the type-to-processor map. Each handler is
 * wrapped either in a news processor that posts to the shared CustomNewsAggregator or in an
 * OnLocationNotificationProcessor with a true or false flag. Handlers can be added later, but they
 * never replace an existing entry. Process skips notification ids it has already dispatched, and
 * the Apply methods track applied ids in a separate set. Dispose releases the registered
 * processors and empties the map, after which Process reports every type as unknown.
 */
using System;
using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.Dialogs.News.TopAwards;
using Sh.Utils.Log;

namespace Sh.Notifications {
    public class NotificationsManager {
        /// <summary>
        /// Holds one processor per type; the lookup in Process fails for any type not registered
        /// here or through AddProcessor.
        /// </summary>
        private readonly Dictionary<Notification.Types.NotificationType, INotificationProcessor> _processors = new Dictionary<Notification.Types.NotificationType, INotificationProcessor>();

        /// <summary>
        /// Ids already handed to a processor. Process checks this set first, so a notification that
        /// arrives again runs only once per manager instance.
        /// </summary>
        private readonly HashSet<int> _processedNotificationIds = new HashSet<int>();

        /// <summary>
        /// Ids already sent in an apply request. This set is kept apart from the processed set
        /// because Process dispatches a notification without applying it.
        /// </summary>
        private readonly HashSet<int> _appliedNotificationIds = new HashSet<int>();

        private readonly CustomNewsAggregator _newsAggregator;

        public NotificationsManager(CustomNewsAggregator newsAggregator) {
            _newsAggregator = newsAggregator;

            _processors[Notification.Types.NotificationType.JOIN_CLAN_REQUEST_DECLINED] =
                    NewsProcessor(NotificationToNewsProcessor.JoinClanDeclinedConstructor);
            _processors[Notification.Types.NotificationType.KICKED_FROM_CLAN] =
                    NewsProcessor(NotificationToNewsProcessor.KickedFromClanConstructor);
            _processors[Notification.Types.NotificationType.INVITE_TO_CLAN] =
                    NewsProcessor(NotificationToNewsProcessor.InviteToClanConstructor);
            // The same top-awards constructor serves the portal, crusade and festival top-award
            // types.
            _processors[Notification.Types.NotificationType.PORTAL_TOP_AWARD] =
                    NewsProcessor(NotificationToNewsProcessor.TopAwardsContructor);
            _processors[Notification.Types.NotificationType.CRUSADE_TOP_AWARD] =
                    NewsProcessor(NotificationToNewsProcessor.TopAwardsContructor);
            _processors[Notification.Types.NotificationType.DONATE_WAS_RECEIVED] =
                    OnAnyLocation(new DonateWasReceivedNotificationProcessor());
            // BONUS and DIAMOND_PAYMENT each get their own PaymentNotificationProcessor instance.
            _processors[Notification.Types.NotificationType.BONUS] =
                    OnAnyLocation(new PaymentNotificationProcessor());
            _processors[Notification.Types.NotificationType.DIAMOND_PAYMENT] =
                    OnAnyLocation(new PaymentNotificationProcessor());
            _processors[Notification.Types.NotificationType.OFFER_PURCHASED] =
                    OnOurLocation(new OfferPurchasedProcessor());
            _processors[Notification.Types.NotificationType.REAL_SHOP_GOOD_PURCHASED] =
                    OnOurLocation(new RealShopGoodPurchasedProcessor());
            _processors[Notification.Types.NotificationType.PLAYER_BACK] =
                    NewsProcessor(NotificationToNewsProcessor.PlayerIsBackConstructor);
            _processors[Notification.Types.NotificationType.CANCEL_TOURNEY_SUCCESS] =
                    OnAnyLocation(new CancelTourneySuccessProcessor());
            _processors[Notification.Types.NotificationType.TOURNEY_REWARDS] =
                    NewsProcessor(NotificationToNewsProcessor.TourneyRewardsConstructor);
            _processors[Notification.Types.NotificationType.SEASON_REWARDS] =
                    NewsProcessor(NotificationToNewsProcessor.TourneySeasonRewardsConstructor);
            _processors[Notification.Types.NotificationType.SILENT_SERVER_REWARD] =
                    OnOurLocation(new SilentServerRewardsProcessor());
            // Clan war results still become news, but through a ClanWarFinishedNotificationProcess
            // wrapper around the news processor.
            _processors[Notification.Types.NotificationType.CLAN_WAR_RESULT] =
                    ClanWarResultNotificationProcessor(NotificationToNewsProcessor.ClanWarResultConstructor);
            _processors[Notification.Types.NotificationType.CLAN_WAR_PERSONAL_REWARD] =
                    NewsProcessor(NotificationToNewsProcessor.ClanWarPersonalRewardConstructor);
            _processors[Notification.Types.NotificationType.CLAN_WAR_REWARD_FROM_CHEST] =
                    NewsProcessor(NotificationToNewsProcessor.ClanWarRewardFromChestConstructor);
            _processors[Notification.Types.NotificationType.ADS_CHEST_SHOW] =
                    OnOurLocation(new AdsChestShowNotificationProcessor());

            // One refunds processor, which is given this manager, is registered under both
            // PAYMENT_REFUND and REFUND_WARNING, so both types reach a single shared instance.
            var paymentRefundsProcessor = new PaymentRefundsProcessor(this);
            _processors[Notification.Types.NotificationType.PAYMENT_REFUND] = paymentRefundsProcessor;
            _processors[Notification.Types.NotificationType.REFUND_WARNING] = paymentRefundsProcessor;
            _processors[Notification.Types.NotificationType.FRIENDS_GIFTS_REWARD] =
                    OnOurLocation(new FriendsGiftsRewardProcessor());

            _processors[Notification.Types.NotificationType.CRUSADE_REWARD] =
                    NewsProcessor(NotificationToNewsProcessor.CrusadeRewardConstructor);

            _processors[Notification.Types.NotificationType.TRAIN_TIME_REDUCTION] =
                    OnOurLocation(new DecreaseTrainTimeNotificationProcessor());

            _processors[Notification.Types.NotificationType.SHOW_FESTIVAL_ADS] =
                    OnOurLocation(new GiveoutRewardFromFestivalAdWatching());

            _processors[Notification.Types.NotificationType.LOSS_RECOVERY] =
                    OnOurLocation(new LossRecoveryNotificationProcessor());

            _processors[Notification.Types.NotificationType.FESTIVAL_TOP_AWARD] =
                    NewsProcessor(NotificationToNewsProcessor.TopAwardsContructor);

            _processors[Notification.Types.NotificationType.BACK_TO_CRUSADE] =
                    NewsProcessor(NotificationToNewsProcessor.BackToCrusadeRewardConstructor);
            _processors[Notification.Types.NotificationType.PRESENT_RECEIVED] =
                    OnOurLocation(new PresentReceivedProcessor());
            _processors[Notification.Types.NotificationType.PRESENT_PURCHASED] =
                    OnAnyLocation(new PresentPurchasedProcessor());
            _processors[Notification.Types.NotificationType.ADS_WATCH] = OnOurLocation(
                                                                                   new AdVideoNotificationProcessor()
                                                                               );
        }

        /// <summary>
        /// Works like AddProcessor but first wraps the processor with the true location flag, as
        /// the OnOurLocation entries above are.
        /// </summary>
        public void AddOnOurLocationProcessor(Notification.Types.NotificationType notificationType,
                                              INotificationProcessor            processor) {
            AddProcessor(notificationType, OnOurLocation(processor));
        }

        public void AddProcessor(Notification.Types.NotificationType notificationType, INotificationProcessor processor) {
            // An existing entry always wins: the new processor is logged and dropped. As a result,
            // no type already filled by the constructor can be overridden through this method.
            if (_processors.ContainsKey(notificationType)) {
                Logger.ErrorFormat("NotificationsManager.AddProcessor duplicate processor for type {0}",
                                   notificationType);
                return;
            }

            _processors[notificationType] = processor;
        }

        public void Process(Notification notification) {
            if (_processedNotificationIds.Contains(notification.Id)) {
                Logger.Log("NotificationsManager.Process already processed " + notification.Id);
                return;
            }

            // An unknown type returns before the id is recorded. The same notification can
            // therefore still be processed later if a processor for its type is added in between.
            if (!_processors.ContainsKey(notification.Type)) {
                Logger.Error("NotificationsManager.Process unknown type " + notification.Type);
                return;
            }

            // The id is marked before the processor runs. If processing throws, the notification
            // is still treated as handled, and any later delivery of it is skipped.
            _processedNotificationIds.Add(notification.Id);

            var processor = _processors[notification.Type];
            processor.Process(notification);
        }

        /// <summary>
        /// Disposes the processor of every map entry, then empties the map; the processed and
        /// applied id sets are left as they are.
        /// </summary>
        public void Dispose() {
            foreach (var pair in _processors) {
                pair.Value.Dispose();
            }

            _processors.Clear();
        }

        /// <summary>
        /// The bool passed to OnLocationNotificationProcessor is the only difference between
        /// OnOurLocation (true) and OnAnyLocation (false).
        /// </summary>
        private static INotificationProcessor OnOurLocation(INotificationProcessor targetProcessor) {
            return new OnLocationNotificationProcessor(targetProcessor, true);
        }

        private static INotificationProcessor OnAnyLocation(INotificationProcessor targetProcessor) {
            return new OnLocationNotificationProcessor(targetProcessor, false);
        }

        /// <summary>
        /// This method is public, and each call creates a new NotificationToNewsProcessor bound to
        /// this manager's aggregator.
        /// </summary>
        public INotificationProcessor NewsProcessor(
                NotificationToNewsProcessor.NewsConstructor newsConstructor) {
            return new NotificationToNewsProcessor(_newsAggregator, newsConstructor);
        }

        private INotificationProcessor ClanWarResultNotificationProcessor(
                NotificationToNewsProcessor.NewsConstructor newsConstructor) {
            return new ClanWarFinishedNotificationProcess(NewsProcessor(newsConstructor));
        }

        /// <summary>
        /// Sends the apply request first, then removes the message from the news aggregator.
        /// </summary>
        public void ApplyAndRemoveMessage(INewsMessage message, int notificationId) {
            Apply(notificationId);

            _newsAggregator.RemoveMessage(message);
        }

        public void ApplyWithCallback(int notificationId, Action<BaseResponse> onAnyResponse) {
            ApplyInternal(notificationId, onAnyResponse);
        }

        public void Apply(int notificationId) {
            ApplyInternal(notificationId);
        }
        
        /// <summary>
        /// Both Apply overloads use this path; onAnyResponse stays null for the plain Apply.
        /// </summary>
        private void ApplyInternal(int notificationId, Action<BaseResponse> onAnyResponse = null) 
        {
            // A repeated id is only logged. Execution continues, adding the id to the set does
            // nothing, and the request is sent again.
            if (_appliedNotificationIds.Contains(notificationId)) {
                Logger.Error("NotificationManager.Apply already applied notification");
            }

            _appliedNotificationIds.Add(notificationId);

            var request =
                    new ExtendedGameRequest<ApplyNotificationRequest>(
                            BaseRequest.Types.Type.APPLY_NOTIFICATION,
                            ApplyNotificationRequest.Cmd,
                            new ApplyNotificationRequest(notificationId)
                    );


            // Without a callback, no completion delegate is set. With one, the callback is
            // registered together with an empty error handler.
            if (onAnyResponse != null) {
                request.SetAnyResponseCompleteDelegate(onAnyResponse, error => { });
            }

            // The request goes out through the ServerConnector singleton; this method neither
            // waits for the response nor inspects it.
            ServerConnector.Instance.Send(request);
        }

        /// <summary>
        /// Removes every invite news message whose clan data id equals clanId; other message types
        /// and invites to other clans stay.
        /// </summary>
        public void RemoveInviteToClanNotifications(int clanId) {
            Predicate<INewsMessage> predicate = message => message is InviteToClanNewsMessage && ((InviteToClanNewsMessage)message).GetClanData().Id == clanId;

            _newsAggregator.RemoveMessages(predicate);
        }
    }
}
