/*
 * Turns server notifications into news entries. An instance pairs a CustomNewsAggregator with one
 * NewsConstructor delegate, and Process runs the delegate on each incoming notification and adds
 * the result to the aggregator. The static methods are ready-made constructors that match the
 * delegate signature. Most of them read a type-specific extension from the notification by its Ext
 * key and hand both to a concrete news message. The tourney constructors also pick a message
 * template from the extension's data and pass delegates that build the reward lists on demand.
 */
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.Dialogs.News.TopAwards;
using System.Collections.Generic;
using System.Linq;
using Festival = Sh.Settings.Festival;

namespace Sh.Notifications {
    public class NotificationToNewsProcessor : INotificationProcessor {
        /// <summary>
        /// Every static constructor below has this signature, so any of them can be passed as a
        /// method group when a processor is built.
        /// </summary>
        public delegate INewsMessage NewsConstructor(Notification notification);

        private readonly CustomNewsAggregator _adapter;
        private readonly NewsConstructor _newsConstructor;

        public NotificationToNewsProcessor(CustomNewsAggregator adapter, NewsConstructor newsConstructor) {
            _adapter = adapter;
            _newsConstructor = newsConstructor;
        }

        /// <summary>
        /// Nothing is filtered here: each notification routed to this processor yields one news
        /// message, and the constructor's result is added to the aggregator without checks.
        /// </summary>
        public void Process(Notification notification) {
            _adapter.Add(_newsConstructor(notification));
        }

        public static INewsMessage JoinClanDeclinedConstructor(Notification notification) {
            return new JoinToClanRequestCancelledNewsMessage(
                    notification,
                    notification.GetExtension<JoinClanRequestDeclinedNotification>(
                            JoinClanRequestDeclinedNotification.Ext
                    )
            );
        }

        public static INewsMessage KickedFromClanConstructor(Notification notification) {
            return new KickedFromClanNewsMessage(notification, notification.GetExtension<KickedFromClanNotification>(KickedFromClanNotification.Ext));
        }

        public static INewsMessage InviteToClanConstructor(Notification notification) {
            return new InviteToClanNewsMessage(notification, notification.GetExtension<InviteToClanNotification>(InviteToClanNotification.Ext));
        }

        /// <summary>
        /// Top awards read no extension here; the message receives only the notification itself.
        /// </summary>
        public static INewsMessage TopAwardsContructor(Notification notification) {
            return new TopAwardsNewsMessage(notification);
        }

        public static INewsMessage PlayerIsBackConstructor(Notification notification) {
            return new PlayerIsBackNewsMessage(notification, notification.GetExtension<PlayerBackNotification>(PlayerBackNotification.Ext));
        }

        public static INewsMessage TourneyRewardsConstructor(Notification notification) {
            var concreteExtension = notification.GetExtension<TourneyRewardsNotification>(TourneyRewardsNotification.Ext);

            NewsMessage newsMessage;

            // The first matching branch picks the template, so a special chest outranks placement,
            // and placement outranks an empty reward list. For example, place 2 with no rewards
            // still gets WinnerRewardMessage, while place 5 with no rewards gets
            // TourneyEndWithoutRewardMessage.
            if (concreteExtension.HasSpecialChestReward) {
                newsMessage = DataHelper.Tourney.SuperPrizeRewardMessage;
            }
            else if (concreteExtension.Place <= 3) {
                newsMessage = DataHelper.Tourney.WinnerRewardMessage;
            }
            else if (concreteExtension.RewardsList.Count == 0) {
                newsMessage = DataHelper.Tourney.TourneyEndWithoutRewardMessage;
            }
            else {
                newsMessage = DataHelper.Tourney.DefaultRewardMessage;
            }

            // This runs each time the delegate is invoked, not when it is created. It reads the
            // captured extension and builds a fresh read-only list in a fixed order: first the
            // festival rewards the Festival helper chooses to add, then the regular rewards, then
            // the special chest last when there is one.
            TourneyRewardsNewsMessage.GetRewardsDelegate getRewardsDelegate = () => {
                var result = new List<Reward>();

                Festival.AddFestivalRewardsToListIfNeeded(
                        result, 
                        concreteExtension.FestivalRewardsList
                );
                
                result.AddRange(concreteExtension.RewardsList);

                if (concreteExtension.HasSpecialChestReward) {
                    result.Add(concreteExtension.SpecialChestReward);
                }

                return result.AsReadOnly();
            };

            // When the extension reports no hero rewards, the result is an empty read-only list
            // rather than null.
            TourneyRewardsNewsMessage.GetRewardsDelegate getHeroRewardsDelegate = () => {
                var result = new List<Reward>();

                if (!concreteExtension.HeroRewardsNullOrEmpty) {
                    result.AddRange(concreteExtension.HeroRewardsList);
                }
                
                return result.AsReadOnly();
            };
            
            return new TourneyRewardsNewsMessage(notification, newsMessage, getRewardsDelegate, getHeroRewardsDelegate);
        }
        /// <summary>
        /// Season rewards always use one fixed template. The reward delegate copies RewardsList
        /// into a new read-only list on each call, and the hero-reward delegate argument is passed
        /// as null.
        /// </summary>
        public static INewsMessage TourneySeasonRewardsConstructor(Notification notification) {
            var concreteExtension = notification.GetExtension<SeasonRewardNotification>(SeasonRewardNotification.Ext);

            return new TourneyRewardsNewsMessage(
                    notification,
                    DataHelper.Tourney.SeasonRewardMessage,
                    () => concreteExtension.RewardsList.ToList().AsReadOnly(),
                    null
            );
        }

        /// <summary>
        /// The manager builds clan war result messages here but registers them behind an extra
        /// ClanWarFinishedNotificationProcess wrapper.
        /// </summary>
        public static INewsMessage ClanWarResultConstructor(Notification notification) {
            return new ClanWarResultNewsMessage(notification, 
                notification.GetExtension<ClanWarResult>(ClanWarResult.Ext));
        }

        public static INewsMessage ClanWarPersonalRewardConstructor(Notification notification) {
            return new ClanWarPersonalRewardNewsMessage(notification,
                notification.GetExtension<ClanWarPersonalReward>(ClanWarPersonalReward.Ext));
        }

        public static INewsMessage ClanWarRewardFromChestConstructor(Notification notification) {
            return new ClanWarRewardFromChestNewsMessage(notification,
                notification.GetExtension<ClanWarRewardFromChest>(ClanWarRewardFromChest.Ext));
        }

        public static INewsMessage CrusadeRewardConstructor(Notification notification) {
            return new CrusadeRewardsNewsMessage(notification,
                notification.GetExtension<CrusadeRewardNotification>(CrusadeRewardNotification.Ext));
        }

        public static INewsMessage BackToCrusadeRewardConstructor(Notification notification) {
            return new BackToCrusadeNewsMessage(notification, 
                notification.GetExtension<BackToCrusadeNotification>(BackToCrusadeNotification.Ext));
        }

        /// <summary>
        /// Holds no resources of its own; the aggregator and the delegate are not released here.
        /// </summary>
        public void Dispose() { }
    }
}
