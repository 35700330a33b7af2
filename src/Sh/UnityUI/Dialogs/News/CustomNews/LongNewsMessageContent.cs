/*
 * Shows a long news message as items built from the message's news list. Each refresh destroys all
 * existing item objects and makes one new item per entry, with no pooling.
 */
using Sh.UI;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class LongNewsMessageContent : CustomNewsMessageContent<LongNewsMessage>
    {
        [SerializeField]
        private GameObject _bigVariantPrefab;

        [SerializeField]
        private RectTransform _bigVariantContainer;

        protected override void RefreshContent()
        {
            gameObject.SetActive(true);

            RefreshVoteDescriptionVariantPanel();
        }

        private void RefreshVoteDescriptionVariantPanel()
        {
            UIUtils.DestroyChildren(_bigVariantContainer);

            IList<Sh.Settings.News> data = Message.GetNewsList();

            foreach (var news in data)
            {
                // The prefab is expected to carry a LongNewsItem component. GetComponent returns
                // null when it does not.
                GameObject newsItem = Instantiate(_bigVariantPrefab, _bigVariantContainer.transform);
                LongNewsItem item = newsItem.GetComponent<LongNewsItem>();
                item.SetData(news);
            }
        }

    }
}
