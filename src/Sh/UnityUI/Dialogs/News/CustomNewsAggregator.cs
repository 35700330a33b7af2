/*
 * Keeps a client-side list of news messages that survives location changes. It mirrors the list
 * into the current location's news only while that location is our normal location. On every load
 * of our location, it removes its own messages from the location news, re-adds the ones that have
 * not expired, and adds long news once. Add and the remove methods keep the list and the location
 * news in step; Dispose unsubscribes from the load event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.News;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.News
{
    public class CustomNewsAggregator
    {
        private readonly List<INewsMessage> _news = new List<INewsMessage>();
        /// <summary>
        /// Set after the first AddClientNews, so long news is added only once per aggregator even
        /// across later location loads.
        /// </summary>
        private bool _longNewsWasAdded;

        public CustomNewsAggregator()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnOurLocationCreated;
        }

        private void OnOurLocationCreated()
        {
            if(Game.IsOurNormalLocation())
            {
                // Removes this list's messages before re-adding them, so a reload does not
                // duplicate them in the location news.
                Game.Instance.Location.News.RemoveMessages(newsMessage => _news.Contains(newsMessage));

                // Add messages from aggregator, se we wouldn't loose them on server switch.
                Game.Instance.Location.News.AddMessagesRange(
                    _news.Where((message, index) => !message.IsExpired()).ToList());
                // Long news goes through Add, so it is stored in the list and also pushed into the
                // location news.
                AddClientNews();
            }
        }

        private void AddClientNews()
        {
            if (_longNewsWasAdded)
                return;

            var longNews = DataHelper.LongNews.GetAllNews();
            foreach (var element in longNews)
            {
                var longNewsMsg = new LongNewsMessage(element);
                // Expired long news is skipped and never stored.
                if (longNewsMsg.IsExpired())
                    continue;
                Add(longNewsMsg);
            }
            _longNewsWasAdded = true;
        }

        public void Dispose()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnOurLocationCreated;
        }

        public void RemoveMessages(Predicate<INewsMessage> predicate)
        {
            // RemoveAll returns the number removed; the location news is touched only when that is
            // nonzero and our normal location is loaded.
            var removeCount = _news.RemoveAll(predicate);
            // Province messages are server dependent, and will be deleted on location changing
            if(removeCount != 0 && Game.IsOurNormalLocation())
            {
                Game.Instance.Location.News.RemoveMessages(predicate);
            }
        }

        public void RemoveMessage(INewsMessage message)
        {
            // A message not in the list is ignored, even if the location news holds it.
            if(_news.Contains(message))
            {
                _news.Remove(message);
                // Province messages are server dependent, and will be deleted on location changing
                if(Game.IsOurNormalLocation())
                {
                    Game.Instance.Location.News.RemoveMessages(newsMessage => newsMessage == message);
                }
            }
        }

        public void Add(INewsMessage message)
        {
            // Duplicates, judged by list equality, are logged and ignored.
            if(_news.Contains(message))
            {
                Logger.Error("CustomNewsAggregator.Add duplicate");
                return;
            }
            
            _news.Add(message);

            // Outside our normal location the message is only stored; OnOurLocationCreated pushes
            // it into the location news on the next load.
            if(Game.IsOurNormalLocation())
            {
                Game.Instance.Location.News.AddMessage(message);
            }
        }

        public bool Contains(Predicate<INewsMessage> predicate)
        {
            // Same result as Any with the predicate; false for an empty list.
            return _news.Any(msg => predicate(msg));
        }
    }
}
