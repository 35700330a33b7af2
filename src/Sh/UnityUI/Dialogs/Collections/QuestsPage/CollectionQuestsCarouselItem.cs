/*
 * Renders one quest in the quests carousel, and wraps the quest with the manager that answers
 * questions about it. Items can be reused for different data: Init drops the listener for the
 * previous data before subscribing for the new one, and Clear or OnDestroy drops it. A quest state
 * change refreshes the item only when the quest ids match. The data class asks the manager on
 * every call, so its answers reflect the current state.
 */
using Sh.UnityUI.Dialogs.Components;
using Sh.Collections;
using Sh.Collections.Data;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Components.Scrolls;

namespace Sh.UnityUI.Dialogs.Collections.QuestsPage
{
    public class CollectionQuestsCarouselItem : CarouselItem<CollectionQuestsCarouselItemData>, ScrollHelper.IItem<CollectionQuestsCarouselItemData>
    {
        [SerializeField] private GameObject _superBackground;
        [SerializeField] private GameObject _superStars;
        [SerializeField] private Text _name;
        [SerializeField] private GameObject _collectedIcon;
        [SerializeField] private GameObject _getRewardButton;
        [SerializeField] private GameObject _progressObject;
        [SerializeField] private Text _progressText;
        [SerializeField] private RectTransform _progressTransform;
        [SerializeField] private Image _chestImage;

        [SerializeField] private Image[] _imagesToFadeOutOnCollect;

        public override CollectionQuestsCarouselItemData Data { get; protected set; }

        public float GetSize(CollectionQuestsCarouselItemData data)
        {
            // Each item reports its own current height, whatever data is passed.
            return GetComponent<RectTransform>().sizeDelta.y;
        }

        public override void Init(CollectionQuestsCarouselItemData data)
        {
            // This must come before Data is replaced, because RemoveListeners unsubscribes through
            // the old Data's manager.
            RemoveListeners();
            Data = data;
            data.Manager.GetQuests().QuestStateChanged += OnQuestStateChanged;
            RefreshView();
        }

        private void OnQuestStateChanged(CollectionQuest quest)
        {
            if (Data != null && Data.Quest.Id == quest.Id)
            {
                RefreshView();
            }
        }

        public override void Clear()
        {
            RemoveListeners();
        }

        private void RefreshView()
        {
            _superBackground.SetActive(Data.Quest.IsSuperQuest());
            _superStars.SetActive(Data.Quest.IsSuperQuest());
            _name.text = Data.Quest.GetLocalizedName();

            // Collected quests fade the listed images to 0.6 alpha with their color kept, and hide
            // the progress bar.
            bool collected = Data.IsQuestCollected();
            _collectedIcon.SetActive(collected);
            bool canCollect = Data.CanCollect();
            _getRewardButton.SetActive(canCollect);
            _chestImage.sprite = Data.Quest.GetChest().GetIcon();
            _chestImage.preserveAspect = true;

            for (int i = 0; i < _imagesToFadeOutOnCollect.Length; i++)
            {
                var color = _imagesToFadeOutOnCollect[i].color;
                _imagesToFadeOutOnCollect[i].color = new Color(color.r, color.g, color.b, (collected ? 0.6f : 1f));
            }

            if (!collected)
            {
                _progressObject.SetActive(true);
                CollectionQuestProgress progress = Data.Manager.GetQuests().GetQuestProgress(Data.Quest.Id);
                // Progress is shown as current/max, for example 3/10. The bar fills by setting its
                // right anchor to GetFloatProgress().
                _progressText.text = $"{progress.Current}/{progress.Max}";
                _progressTransform.anchorMax = new Vector2(progress.GetFloatProgress(), 1);
            }
            else
            {
                _progressObject.SetActive(false);
            }
        }


        public void OnChestClick()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<ChestContentInfoDialog>();
            dialog.InitChestInfo(Data.Quest.GetChest());
            // The bottom text is added only while the quest is uncollected; otherwise the bottom
            // area is hidden.
            if (!Data.IsQuestCollected())
            {
                Chests.ChestBottomContentWithText.Decorate(dialog,
                    Localization.Get("LID.Collection.ChestContent.Quests"));
            }
            else
            {
                dialog.HideBottom();
            }
        }

        public void OnGetRewardClick()
        {
            // The view is not updated here. The item changes only when the manager raises
            // QuestStateChanged for this quest.
            Data.Manager.GetQuests().CollectQuestReward(Data.Quest.Id);
        }

        protected void OnDestroy()
        {
            RemoveListeners();
        }

        private void RemoveListeners()
        {
            if (Data != null)
                Data.Manager.GetQuests().QuestStateChanged -= OnQuestStateChanged;
        }
    }

    /// <summary>
    /// A read-only pairing of manager and quest. CanCollect and IsQuestCollected ask the manager by
    /// quest id on each call.
    /// </summary>
    public class CollectionQuestsCarouselItemData
    {
        public readonly ICollectionSetManager Manager;
        public readonly CollectionQuest Quest;

        public CollectionQuestsCarouselItemData(ICollectionSetManager manager, CollectionQuest quest)
        {
            Manager = manager;
            Quest = quest;
        }

        public bool CanCollect()
        {
            return Manager.GetQuests().CanCollectRewardForQuest(Quest.Id);
        }
        
        public bool IsQuestCollected()
        {
            return Manager.GetQuests().IsQuestsCollected(Quest.Id);
        }
    }
}
