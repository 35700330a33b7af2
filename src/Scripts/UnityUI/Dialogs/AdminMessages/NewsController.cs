/*
 * Keeps admin messages from the server in three lists by category, each sorted newest first, and
 * drives the news dialog from them. Init files a server response into the lists while ChangedEvent
 * is locked, raises it once, and then may queue one feature banner. AddMessagesRange and
 * RemoveMessages change only the message list and refresh an open dialog. Every dialog action goes
 * through TryPerformActionOnNewsDialog, which hands the dialog the current lists before the action
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sh;
using Sh.Data;
using Sh.News;
using Sh.ServerInteraction;
using Sh.UnityUI;
using Sh.Utils.Log;
using UnityEngine;
using AdminMessage = Sh.ServerInteraction.AdminMessage;

namespace Scripts.UnityUI.Dialogs.AdminMessages
{
    public class NewsController
    {
        private readonly List<INewsMessage> _messages = new List<INewsMessage>();
        private readonly List<INewsMessage> _news = new List<INewsMessage>();
        private readonly List<INewsMessage> _features = new List<INewsMessage>();
        public LockableVoidEvent ChangedEvent = new LockableVoidEvent();
        /// <summary>
        /// The queued dialog callback reads this field when it runs rather than capturing a value,
        /// so a later ShowFeature call made before the dialog opens changes which feature is shown.
        /// </summary>
        private INewsMessage _newFeatureToShow;

        /// <summary>
        /// Drops the messages along with the location.
        /// </summary>
        public void Dispose()
        {
            _messages.Clear();
            _news.Clear();
            _features.Clear();
        }

        /// <summary>
        /// Appends to the lists without clearing them first; Dispose empties them. A category other
        /// than MESSAGE, NEWS or FEATURE throws ArgumentOutOfRangeException.
        /// </summary>
        public void Init(AdminMessagesResponse response)
        {
            ChangedEvent.Lock();

            foreach (var adminMessageEntry in response.MessagesList)
            {
                var state = new NewsState(adminMessageEntry);
                switch (adminMessageEntry.Category)
                {
                    case Sh.ServerInteraction.AdminMessage.Types.Category.MESSAGE:
                        _messages.Add(state);
                        break;
                    case Sh.ServerInteraction.AdminMessage.Types.Category.NEWS:
                        _news.Add(state);
                        break;
                    case Sh.ServerInteraction.AdminMessage.Types.Category.FEATURE:
                        _features.Add(state);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            _messages.Sort(SortByReceptionTime);
            _news.Sort(SortByReceptionTime);
            _features.Sort(SortByReceptionTime);
            ChangedEvent.Call();
            ChangedEvent.Unlock();
            // Called last, after all three lists are filled and sorted, because it walks _features
            // in that newest-first order.
            TryShowFeatures();
        }

        public void AddMessage(INewsMessage message)
        {
            AddMessagesRange(new List<INewsMessage> {message});
        }

        /// <summary>
        /// An empty list returns at once, with no ChangedEvent. Expired entries are skipped with a
        /// warning. An entry already in _messages (checked with Contains) is skipped with an error.
        /// The event and the dialog refresh still happen even when every entry was skipped.
        /// </summary>
        public void AddMessagesRange(IList<INewsMessage> messages)
        {
            if (messages.Count == 0)
            {
                return;
            }

            foreach (var message in messages)
            {
                if (message.IsExpired())
                {
                    Sh.Utils.Log.Logger.Warning("NewsController.AddMessagesRange message is expired");
                    continue;
                }

                if (_messages.Contains(message))
                {
                    Sh.Utils.Log.Logger.Error("NewsController.AddMessagesRange already contains message " + message.GetType().Name);
                    continue;
                }
                _messages.Add(message);
            }

            _messages.Sort(SortByReceptionTime);
            ChangedEvent.Call();
            TryPerformActionOnNewsDialog(dialog => { dialog.RefreshCurrentCategory(); });
        }

        /// <summary>
        /// Searches only the message list. The open dialog is refreshed only when at least one
        /// entry was removed, and ChangedEvent is not raised here.
        /// </summary>
        public void RemoveMessages(Predicate<INewsMessage> predicate)
        {
            int count = _messages.RemoveAll(predicate);

            if (count != 0)
                TryPerformActionOnNewsDialog(dialog => { dialog.RefreshCurrentCategory(); });
        }

        /// <summary>
        /// Orders by ReceptionTime, descending: for times 100 and 200, comparing (100, 200) gives
        /// 100, so 200 sorts first.
        /// </summary>
        private int SortByReceptionTime(INewsMessage state1, INewsMessage state2)
        {
            return state2.ReceptionTime - state1.ReceptionTime;
        }

        /// <summary>
        /// Shows the newest feature whose per-account show count, stored under a key built from its
        /// id, is below ShowBannersCountLimit, then increments that count. At most one banner is
        /// queued per call. The count rises when the banner is queued, while the last-shown date is
        /// saved only once the dialog opens.
        /// </summary>
        private void TryShowFeatures()
        {
            if (!TimeFromLastShowExpired())
            {
                return;
            }

            foreach (var message in _features)
            {
                var newsState = message as NewsState;
                string key = "newsBannerShownCount_" + newsState.GetId();
                int bannerShownCount = SharedData.AccountDependent.LoadInt(key, 0);
                if (bannerShownCount >= DataHelper.GlobalSettings.ShowBannersCountLimit)
                {
                    continue;
                }
                ShowFeature(message);
                SharedData.AccountDependent.SaveInt(key, bannerShownCount + 1);
                break;
            }
        }

        /// <summary>
        /// True when the last banner is over a day old or a 7:00 boundary has passed since it. With
        /// no saved date the default is DateTime.MinValue, so the first check passes. Shown at
        /// 05:00 and now 08:00 the same day gives true. Shown at 23:00 and now 06:00 the next day
        /// gives false until 07:00. Shown at 08:00 and now 20:00 gives false.
        /// </summary>
        private bool TimeFromLastShowExpired()
        {
            string dateString = SharedData.AccountDependent.LoadString("lastShownFeatureDate", DateTime.MinValue.ToString(CultureInfo.CurrentCulture));
            var lastShownFeatureDate = DateTime.Parse(dateString);
            var now = DateTime.Now;
            if ((now - lastShownFeatureDate).TotalDays > 1)
            {
                return true;
            }
            if (now.Day != lastShownFeatureDate.Day && now.Hour >= 7)
            {
                return true;
            }
            if (now.Hour >= 7 && lastShownFeatureDate.Hour < 7)
            {
                return true;
            }
            return false;
        }

        private void ShowFeature(INewsMessage message)
        {
            _newFeatureToShow = message;

            Main.Instance.GuiManager.ShowQueuedDialog<NewsDialog>(baseDialog =>
            {
                TryPerformActionOnNewsDialog(dialog =>
                {
                    SharedData.AccountDependent.SaveString("lastShownFeatureDate", DateTime.Now.ToString(CultureInfo.CurrentCulture));
                    dialog.ShowOnCategory(Sh.ServerInteraction.AdminMessage.Types.Category.FEATURE, _newFeatureToShow);
                });
            });
        }

        public void ShowMessage(INewsMessage message)
        {
            Main.Instance.GuiManager.ShowQueuedDialog<NewsDialog>((baseDialog) =>
            {
                TryPerformActionOnNewsDialog(dialog => { dialog.ShowOnCategory(Sh.ServerInteraction.AdminMessage.Types.Category.MESSAGE, message); });
            });
        }

        private void OnChangeNewsCount()
        {
            ChangedEvent.Call();
        }

        /// <summary>
        /// If a news dialog is already active, the task runs on it; otherwise the dialog is opened
        /// and the task is tried again. The dialog opens on MESSAGE when any messages exist, else
        /// on NEWS, with no entry preselected.
        /// </summary>
        public void ShowNews()
        {
            var showTask = new Action<NewsDialog>((dialog) =>
            {
                AdminMessage.Types.Category showCategory = _messages.Count > 0 ? Sh.ServerInteraction.AdminMessage.Types.Category.MESSAGE : Sh.ServerInteraction.AdminMessage.Types.Category.NEWS;
                dialog.ShowOnCategory(showCategory, null);
            });
            if (TryPerformActionOnNewsDialog(showTask))
            {
                return;
            }
            Main.Instance.GuiManager.ShowDialog<NewsDialog>();
            TryPerformActionOnNewsDialog(showTask);
        }

        public int GetNonReadNewsCount()
        {
            return GetValuableNewsCountFromCategory(_news)
                   + GetValuableNewsCountFromCategory(_messages)
                   + GetValuableNewsCountFromCategory(_features);
        }

        private int GetValuableNewsCountFromCategory(List<INewsMessage> category)
        {
            return category.Count((message) => { return message.IsValuable(); });
        }

        private bool TryPerformActionOnNewsDialog(Action<NewsDialog> action)
        {
            return Main.Instance.GuiManager.TryPerformActionOnActiveDialog<NewsDialog>(
                dialog =>
                {
                    // Re-inits the dialog with the live lists and with OnChangeNewsCount, which
                    // raises ChangedEvent, before every action. The returned flag is what ShowNews
                    // uses to decide whether to open the dialog itself.
                    dialog.Init(_messages, _news, _features, OnChangeNewsCount);
                    action(dialog);
                }
            );
        }
    }
}
