/*
 * The quests page of the collections dialog fills a scroll list with one item per quest from the
 * manager's data. It keeps the list scrolled to the first quest whose reward can be collected.
 */
using System.Linq;
using Sh.Collections;
using Sh.Collections.Data;
using UnityEngine;
using Sh.UnityUI.Dialogs.Components.Scrolls;

namespace Sh.UnityUI.Dialogs.Collections.QuestsPage
{
    public class CollectionDialogPageQuests : CollectionDialogPageBase
    {
        [SerializeField] private ScrollHelper _scrollHelper;
        [SerializeField] private CollectionQuestsCarouselItem _itemPrefab;

        private bool _showedOnce;

        protected override void OnInit()
        {
            FullRefresh();
            // Removed in OnDestroy, where the null check covers a page that is destroyed without a
            // manager.
            Manager.GetQuests().QuestStateChanged += OnQuestStateChanged;   
        }

        public override void OnShow()
        {
            // On the first show, the flag passed to ScrollToItem is false; later shows and quest
            // state changes pass true.
            TryScrollToFirstReadyQuest(!_showedOnce);
            _showedOnce = true;
        }

        private void FullRefresh()
        {
            var cardsData = Manager.Data.GetQuests().Select((quest, i) =>
                new CollectionQuestsCarouselItemData(Manager, quest)).ToList();

            _scrollHelper.Init(cardsData, _itemPrefab, (item, data) =>
            {
                item.Init(data);
            });
        }

        private void TryScrollToFirstReadyQuest(bool immediately)
        {
            _scrollHelper.ScrollToItem<CollectionQuestsCarouselItemData>(data => data.CanCollect(), !immediately);   
        }

        protected void OnDestroy()
        {
            if (Manager != null)
            {
                Manager.GetQuests().QuestStateChanged -= OnQuestStateChanged;
            }
        }

        private void OnQuestStateChanged(CollectionQuest quest)
        {
            TryScrollToFirstReadyQuest(false);
        }
    }
}
