using System.Collections;
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
    /// <summary>
    /// A news feed kept sorted newest first.
    /// </summary>
    public class NewsContainer : IEnumerable<NewsItem>
    {
        #region Private fields

        private readonly List<NewsItem> _news = new List<NewsItem>();

        #endregion
		
		#region Public methods

        public NewsContainer()
        {
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="IEnumerator{NewsItem}"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<NewsItem> GetEnumerator()
        {
            return _news.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Sorts descending by Time, then descending by DescriptionId. It returns 0 only when both
        /// are equal.
        /// </summary>
        private static int NewsComparator(NewsItem left, NewsItem right)
        {
            if (left.Time < right.Time)
            {
                return 1;
            }
            if (left.Time > right.Time)
            {
                return -1;
            }

            if (left.DescriptionId < right.DescriptionId)
            {
                return 1;
            }
            if (left.DescriptionId > right.DescriptionId)
            {
                return -1;
            }
            return 0;
        }

        public void InitWithRange(IList<NewsItem> newsList)
        {
            // This replaces the whole feed and does no duplicate check.
            _news.Clear();
            _news.AddRange(newsList);
            _news.Sort(NewsComparator);
        }

        public void AddRange(IList<NewsItem> newsList)
        {
            foreach (NewsItem newsItem in newsList)
            {
                // This per-iteration copy is what the lambda captures, because in older C#
                // versions the foreach variable is shared across iterations.
                NewsItem item = newsItem;
                // An item is skipped if its DescriptionId is already in the feed, including items
                // added earlier in this same call.
                if (_news.Exists(it => it.DescriptionId == item.DescriptionId))
                {
                    continue;
                }
                   
                _news.Add(newsItem);
            }
            // The feed is re-sorted once after all additions, not after each item.
            _news.Sort(NewsComparator);
        }

        #endregion
    }
}
