/*
 * Builds the quest dialog's tab strip and keeps its reward counters up to date. Start always adds
 * a chapter tab, adds a daily tab only when daily quests are available, and adds a news feed tab
 * only when there are wallposts. Each tab is mapped to a handler that tells the sibling
 * QuestDialog which page to show, and to a counter keyed by page type. Start then opens one tab by
 * priority and fills the counters, which UpdateCounters can refresh later.
 */
namespace Sh.UnityUI
{
    using System;
    using System.Collections.Generic;
    using Sh.Quests;
    using Sh.UI;
    using Sh.UnityUI.Screens;
    using UnityEngine;

    public class QuestPageControl : PageControl
    {
        [Header("Colors")]
        [SerializeField]
        private Color _chapterTabColor;

        [SerializeField]
        private Color _dailyTabColor;

        [SerializeField]
        private Color _newsTabColor;
        [Header("Icons")]
        [SerializeField]
        private Sprite _chapterTabIcon;

        [SerializeField]
        private Sprite _dailyTabIcon;

        [SerializeField]
        private Sprite _newsTabIcon;
        [Header("Other")]
        [SerializeField]
        private QuestPageControlTab _tabPrefab;

        private QuestDialog _dialog;
        /// <summary>
        /// Keyed by tab instance, so OnTabPressed can find the dialog callback for whichever tab
        /// was pressed.
        /// </summary>
        private readonly Dictionary<PageControlTab, Action> _tabHandlers = new Dictionary<PageControlTab, Action>();
        /// <summary>
        /// Keyed by page type and holding only the tabs Start created, so lookups for daily or news
        /// feed must first check the key exists.
        /// </summary>
        private readonly Dictionary<QuestPageType, MainScreenCounter> _tabCounters = new Dictionary<QuestPageType, MainScreenCounter>();

        public QuestPageType GetCurrentPageType()
        {
            // Reads back the QuestPageType that Start stored on the tab with SetIdentifierData.
            return (QuestPageType) this.activeTab.GetIdentifierData();
        }

        protected void Start()
        {
            // QuestDialog must sit on the same GameObject, because every tab handler forwards to
            // it.
            this._dialog = this.gameObject.GetComponent<QuestDialog>();

            var chaptersQuestsTab = AddTab<QuestPageControlTab>(1, this._chapterTabIcon, this._tabPrefab);
            chaptersQuestsTab.InitCustomView(this._chapterTabColor, this._chapterTabIcon);
            chaptersQuestsTab.SetIdentifierData(QuestPageType.ChapterQuestPage);
            chaptersQuestsTab.SetText(Localization.Get("LID.Quest.Page.Chapter"), UIUtils.HexToColor("#275D0780"));
            this._tabHandlers.Add(chaptersQuestsTab, this.OnClickChapterQuests);
            // The counter is looked up among the tab's child components, so the tab prefab needs a
            // MainScreenCounter somewhere beneath it.
            this._tabCounters.Add(QuestPageType.ChapterQuestPage, chaptersQuestsTab.gameObject.GetComponentInChildren<MainScreenCounter>());

            var locationQuests = Game.Instance.Location.Quests;

            var isDailyQuestsAvailable = locationQuests.DailyQuests.IsAvailable();
            QuestPageControlTab dailysQuestsTab = null;
            if (isDailyQuestsAvailable)
            {
                dailysQuestsTab = AddTab<QuestPageControlTab>(0, this._dailyTabIcon, this._tabPrefab);
                dailysQuestsTab.InitCustomView(this._dailyTabColor, this._dailyTabIcon);
                dailysQuestsTab.SetIdentifierData(QuestPageType.DailyQuestPage);
                dailysQuestsTab.SetText(Localization.Get("LID.Quest.Page.Daily"), UIUtils.HexToColor("#4A237480"));
                this._tabHandlers.Add(dailysQuestsTab, this.OnClickDailyQuests);
                this._tabCounters.Add(QuestPageType.DailyQuestPage, dailysQuestsTab.gameObject.GetComponentInChildren<MainScreenCounter>());
            }

            QuestPageControlTab newsFeedTab = null;
            if (FakeSocialNetworkState.GetWallposts().Count > 0)
            {
                newsFeedTab = AddTab<QuestPageControlTab>(2, this._newsTabIcon, this._tabPrefab);
                newsFeedTab.InitCustomView(this._newsTabColor, this._newsTabIcon);
                newsFeedTab.SetIdentifierData(QuestPageType.NewsFeedPage);
                newsFeedTab.SetText(Localization.Get("LID.Quest.Page.NewsFeed"), UIUtils.HexToColor("#00000000"));
                this._tabHandlers.Add(newsFeedTab, this.OnClickNewsFeed);
                this._tabCounters.Add(QuestPageType.NewsFeedPage, newsFeedTab.gameObject.GetComponentInChildren<MainScreenCounter>());
            }

            // Pending rewards decide the starting tab. For example, with no chapter rewards and
            // two daily rewards while daily quests are available, the daily tab opens first.
            var isChapterQuestsNotify = locationQuests.ChapterQuests.GetCountQuestsWithAvailableReward() > 0;
            var isDailyQuestsNotify = locationQuests.DailyQuests.GetCountQuestsWithAvailableReward() > 0;
            var isNewsFeedNotify = FakeSocialNetworkState.GetNewWallpostsCount() > 0;

            if (isChapterQuestsNotify)
            {
                OnTabPressed(chaptersQuestsTab);
            }
            else if (isDailyQuestsAvailable && isDailyQuestsNotify)
            {
                OnTabPressed(dailysQuestsTab);
            }
            else if (isNewsFeedNotify)
            {
                OnTabPressed(newsFeedTab);
            }
            else if (Game.Instance.Location.Quests.ChapterQuests.CurrentChapter != null)
            {
                OnTabPressed(chaptersQuestsTab);
            }
            else if (isDailyQuestsAvailable)
            {
                OnTabPressed(dailysQuestsTab);
            }
            else
            {
                OnTabPressed(chaptersQuestsTab);
            }

            this.UpdateCounters();
        }

        protected override void OnTabPressed(PageControlTab tab)
        {
            var tabTyped = tab as QuestPageControlTab;

            // Any tab that is not a QuestPageControlTab, or a null tab, is ignored. In that case
            // the active tab stays the same and no handler runs.
            if (tabTyped == null)
            {
                return;
            }
            
            // The base handling runs before the dialog callback, so the callback sees the tab
            // already switched.
            base.OnTabPressed(tab);

            // The tab must be registered in _tabHandlers; otherwise the Dictionary indexer throws
            // KeyNotFoundException.
            this._tabHandlers[tab]();
        }

        private void OnClickChapterQuests()
        {
            this._dialog.OnSelectChapterQuests();
        }

        private void OnClickDailyQuests()
        {
            this._dialog.OnSelectDailyQuests();
        }

        private void OnClickNewsFeed()
        {
            this._dialog.OnSelectFakeSocial();
        }
        
        public void UpdateCounters()
        {
            var locationQuests = Game.Instance.Location.Quests;
            
            // Indexed directly because Start always registers the chapter counter. Calling this
            // before Start would throw.
            this._tabCounters[QuestPageType.ChapterQuestPage].SetCount(locationQuests.ChapterQuests.GetCountQuestsWithAvailableReward());

            // If daily quests stop being available after their tab was created, the else branch
            // resets that counter to zero instead of leaving a stale number.
            if (locationQuests.DailyQuests.IsAvailable() && this._tabCounters.ContainsKey(QuestPageType.DailyQuestPage))
            {
                this._tabCounters[QuestPageType.DailyQuestPage].SetCount(
                    Game.Instance.Location.Quests.DailyQuests.GetCountQuestsWithAvailableReward());
            }
            else
            {
                MainScreenCounter counter;
                if (this._tabCounters.TryGetValue(QuestPageType.DailyQuestPage, out counter))
                {
                    counter.SetCount(0);
                }
            }
            
            // The news feed counter shows the count of new wallposts rather than pending rewards.
            if (this._tabCounters.ContainsKey(QuestPageType.NewsFeedPage))
            {
                this._tabCounters[QuestPageType.NewsFeedPage]
                    .SetCount(FakeSocialNetworkState.GetNewWallpostsCount());
            }
        }
    }
}
