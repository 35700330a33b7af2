/*
 * Shows one category of the mail at a time, keeping the three item lists from Init and an index
 * into the current list. Every change of category or position goes through Refresh. Refresh clamps
 * the index, sets the empty label and the paging buttons, and shows the item in either the plain
 * or the custom content view. Each item shown is marked read and gets OnShow, and the caller's
 * count callback then runs so counters can update. Init must come before any showing; until then
 * every category is empty.
 */
using System;
using System.Collections.Generic;
using Sh.News;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.News.CustomNews;
using UnityEngine;
using UnityEngine.UI;
using Category = Sh.ServerInteraction.AdminMessage.Types.Category;

namespace Scripts.UnityUI.Dialogs.AdminMessages
{
    /// <summary>
    /// The mail: messages, news and features, one category at a time, one item shown with the
    /// buttons that page through the category. Showing an item marks it read. A custom message
    /// (a voting, a clan war's or a crusade's letter) shows in its own content view.
    /// </summary>
    public class NewsDialog : BaseDialog
    {
        [SerializeField] private OneNewsContent _content;
        [SerializeField] private CustomNewsMessageContainer _customContent;
        [SerializeField] private Text _emptyLabel;
        [SerializeField] private Button _previousButton;
        [SerializeField] private Button _nextButton;

        /// <summary>
        /// Category to its list. The lists are the ones passed to Init, held by reference, so items
        /// added or removed elsewhere show after RefreshCurrentCategory.
        /// </summary>
        private readonly Dictionary<Category, List<INewsMessage>> _categories = new Dictionary<Category, List<INewsMessage>>();
        private Action _onChangeNewsCount;
        private Category _currentCategory = Category.MESSAGE;
        /// <summary>
        /// Index into the current category's list. It can be out of range between a click and
        /// Refresh, which clamps it.
        /// </summary>
        private int _currentIndex;

        public void Init(List<INewsMessage> messages, List<INewsMessage> news, List<INewsMessage> features, Action onChangeNewsCount)
        {
            _categories[Category.MESSAGE] = messages;
            _categories[Category.NEWS] = news;
            _categories[Category.FEATURE] = features;
            _onChangeNewsCount = onChangeNewsCount;
        }

        /// <summary>
        /// Shows the category on the message, or on its first item when the message is null or
        /// not in it.
        /// </summary>
        public void ShowOnCategory(Category category, INewsMessage message)
        {
            _currentCategory = category;
            List<INewsMessage> items = GetCurrentItems();
            // IndexOf gives -1 for a message not in the list, and Math.Max turns that into 0, the
            // first item.
            _currentIndex = message != null ? Math.Max(items.IndexOf(message), 0) : 0;
            Refresh();
        }

        public void RefreshCurrentCategory()
        {
            Refresh();
        }

        public void OnMessagesTabClick()
        {
            ShowOnCategory(Category.MESSAGE, null);
        }

        public void OnNewsTabClick()
        {
            ShowOnCategory(Category.NEWS, null);
        }

        public void OnFeaturesTabClick()
        {
            ShowOnCategory(Category.FEATURE, null);
        }

        public void OnPreviousClick()
        {
            _currentIndex--;
            Refresh();
        }

        public void OnNextClick()
        {
            _currentIndex++;
            Refresh();
        }

        private List<INewsMessage> GetCurrentItems()
        {
            List<INewsMessage> items;
            return _categories.TryGetValue(_currentCategory, out items) && items != null ? items : new List<INewsMessage>();
        }

        private void Refresh()
        {
            List<INewsMessage> items = GetCurrentItems();
            // Example: with 3 items, index 5 becomes 2 and index -1 becomes 0. An empty list keeps
            // index 0, because the upper bound is Math.Max(-1, 0).
            _currentIndex = Mathf.Clamp(_currentIndex, 0, Math.Max(items.Count - 1, 0));
            bool empty = items.Count == 0;
            if (_emptyLabel != null)
                _emptyLabel.gameObject.SetActive(empty);
            // Previous is enabled only past the first item and Next only before the last. With one
            // item or none, both are off.
            if (_previousButton != null)
                _previousButton.interactable = _currentIndex > 0;
            if (_nextButton != null)
                _nextButton.interactable = _currentIndex < items.Count - 1;
            // Without a content view only the label and the buttons change, and nothing is marked
            // read.
            if (_content == null)
                return;
            if (empty)
            {
                _content.Hide();
                _customContent.Hide();
                return;
            }
            INewsMessage message = items[_currentIndex];
            // Custom messages go to their own view, and the other view is hidden, so only one of
            // the two is visible.
            if (message is CustomNewsMessage)
            {
                _content.Hide();
                _customContent.Show(message, OnClaimReward);
            }
            else
            {
                _customContent.Hide();
                _content.Show(message, OnClaimReward);
            }
            // This runs every time an item is shown, so paging back and forth repeats these calls
            // and the count callback.
            message.SetWasRead();
            message.OnShow();
            if (_onChangeNewsCount != null)
                _onChangeNewsCount();
        }

        private void OnClaimReward(INewsMessage message)
        {
            // After collecting, the count callback runs and the item is shown again, so its
            // rewards show their claimed state.
            message.CollectRewards();
            if (_onChangeNewsCount != null)
                _onChangeNewsCount();
            Refresh();
        }
    }
}
