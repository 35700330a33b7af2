/*
 * Keeps its own list of notification messages and mirrors it into the current location's news feed
 * whenever the game is in our normal location. Add and the two removal methods change the list
 * and, in such a location, the feed at once. After each location load the handler strips the
 * listed messages from the feed and re-adds only those not expired. Messages are unique by
 * notification id. Dispose unhooks the load handler from the shared command singleton and should
 * be called when the adapter is dropped.
 */
namespace Sh.News
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sh.ServerInteraction;
    using Sh.Utils.Log;
    public class NotificationToNewsAdapter
    {
        public interface INotificationMessage : INewsMessage
        {
            int GetNotificationId();
        }

        private readonly List<INotificationMessage> _news = new List<INotificationMessage>();

        public NotificationToNewsAdapter()
        {
            AfterLocationLoadedCommands.Instance.AfterLocationLoaded += OnLocationCreated;
        }

        void OnLocationCreated()
        {
            if (Game.IsOurNormalLocation())
            {
                // Removing the listed messages first keeps a reload of the same location from
                // showing any of them twice.
                Game.Instance.Location.News.RemoveMessages(newsMessage => newsMessage is INotificationMessage
                                                                          && _news.Contains((INotificationMessage)newsMessage));
                Game.Instance.Location.News.AddMessagesRange(_news
                    .Cast<INewsMessage>()
                    .Where((message, index) => !message.IsExpired())
                    .ToList());
            }
        }

        public void Add(INotificationMessage message)
        {
            // A second message with an already listed id is logged and dropped; it does not
            // replace the first.
            if (_news.Any(msg => msg.GetNotificationId() == message.GetNotificationId()))
            {
                Logger.Error("NotificationToNewsAdapter duplicate notifications");
                return;
            }

            _news.Add(message);

            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.News.AddMessage(message);
            }
        }

        public void Dispose()
        {
            AfterLocationLoadedCommands.Instance.AfterLocationLoaded -= OnLocationCreated;
        }

        public void RemoveInviteToClanNotifications(int clanId)
        {
            Predicate<INewsMessage> predicate = message => message is InviteToClanNewsMessage && ((InviteToClanNewsMessage)message).GetClanData().Id == clanId;
            int removeCount = _news.RemoveAll(message => predicate(message));

            if (removeCount != 0)
            {
                if (Game.IsOurNormalLocation())
                {
                    Game.Instance.Location.News.RemoveMessages(predicate);
                }
            }
        }

        public void ApplyAndRemoveMessage(INotificationMessage message)
        {
            // The command is applied even when the message is no longer in the list.
            NotificationCommand.Apply(message.GetNotificationId());
            if (_news.Contains(message))
            {
                _news.Remove(message);
                if (Game.IsOurNormalLocation())
                {
                    Game.Instance.Location.News.RemoveMessages(newsMessage => newsMessage == message);
                }
            }
        }
    }
}
