/*
 * Shows a dialog for buying one of several gemstone chests with diamonds, plus the buttons used to
 * pick a chest. Init builds one GemstoneChestsButton per chest good and attaches a diamond
 * progress bar that follows resource changes until the dialog is destroyed. Choosing a chest
 * button calls SelectChest, which tints the glow and rebuilds the reward grids from the chest's
 * reward pack. Reward slots are reused through a pool keyed by reward type. Buying through a
 * button closes the dialog.
 */
using System;
using System.Linq;
using Sh.ClientCore.Scripts.UnityUI.Dialogs.Chests;
using Sh.Rewards;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using Sh.UnityUI.Rewards;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Components;
using Type = Sh.Settings.Reward.Types.Type;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs
{
    /// <summary>
    /// One selectable chest entry in the dialog: a toggle in a shared group, a count label and a
    /// single-resource price.
    /// </summary>
    public class GemstoneChestsButton : MonoBehaviour
    {
        [SerializeField] private Text _countLabel;
        [SerializeField] private PriceView _priceView;
        [SerializeField] private Toggle _toggle;

        private GemstoneChestWrapper _chestWrapper;
        private Action<GemstoneChestWrapper> _selectionChangedHandler;
        private Action<GemstoneChestWrapper> _buyCompleteHandler;

        /// <summary>
        /// The handlers are stored before the toggle is switched on, so any selection callback
        /// raised by that switch already finds them.
        /// </summary>
        public void Init(GemstoneChestWrapper chestWrapper, ToggleGroup toggleGroup,
            Action<GemstoneChestWrapper> selectionChangedHandler, Action<GemstoneChestWrapper> buyCompleteHandler)
        {
            _chestWrapper = chestWrapper;
            _selectionChangedHandler = selectionChangedHandler;
            _buyCompleteHandler = buyCompleteHandler;

            _countLabel.text = Localization.Get(_chestWrapper.CountLid);

            _toggle.group = toggleGroup;

            // Only the first button added to an empty group starts selected, which gives the
            // dialog an initial chest.
            if (!toggleGroup.AnyTogglesOn())
                _toggle.isOn = true;

            var resources = chestWrapper.ChestGood.GetPrice();
            // The price view shows exactly one resource and amount, so a price with zero or
            // several resources hides it instead of showing part of it.
            if (resources.Count != 1)
            {
                Log.Logger.Error("wrong price");
                _priceView.gameObject.SetActive(false);
            }
            else
            {
                var price = resources.FirstOrDefault();
                _priceView.InitWithoutHacks(price.Key, price.Value);
            }
        }

        /// <summary>
        /// Reacts only to becoming selected. Deselection of the previous toggle in the group is
        /// ignored, so the handler runs once per switch.
        /// </summary>
        public void OnStateSelectedChanged(bool isSelected)
        {
            if (isSelected)
                _selectionChangedHandler(_chestWrapper);
        }

        /// <summary>
        /// The buy handler runs after the purchase attempt whatever its outcome. In the dialog that
        /// handler hides the dialog.
        /// </summary>
        public void OnBuyClicked()
        {
            _chestWrapper.ChestGood.TryCompletePurchaseWithSimpleStrategy();
            _buyCompleteHandler(_chestWrapper);
        }
    }

    /// <summary>
    /// The serialized fields are scene references. The pool and the current slots list are rebuilt
    /// from the selected chest each time PrepareContent runs.
    /// </summary>
    public class GemstoneChestsPurchaseDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
    {
        [Header("Title")]
        [SerializeField] private RectTransform _titleLabelHolderTop;
        [SerializeField] private RectTransform _titleLabelHolderBottom;
        [SerializeField] private Text _titleLabel;
        
        [Header("Chest content")]
        [SerializeField] private Image _currentChestGlowImage;
        [SerializeField] private Text _currentChestNameLabel;
        [SerializeField] private Image _currentChestImage;

        [Header("Chests selection")]
        [SerializeField] private ToggleGroup _chestButtonsHolder;
        [SerializeField] private GemstoneChestsButton _chestButtonPrefab;

        [Header("Scroll content")]
        [SerializeField] private ScrollRect _scroll;
        [SerializeField] private GameObject  _topDelimeter;
        [SerializeField] private GameObject _bottomDelimeter;
        [SerializeField] private RectTransform _content;
        [SerializeField] private Text _probablyRewardsLabel;
        [SerializeField] private GridLayoutGroup _probablyRewardsGrid;
        [SerializeField] private GridLayoutGroup _definitelyRewardsGrid;

        [Header("Resources")]
        [SerializeField] private RectTransform _resourcesContainer;

        [SerializeField] private GameObject _chancesButton;

        GemstoneChestsGoodGroupEntity _shopGood;

        private GemstoneChestWrapper _currentChestWrapper;
        private Material _desaturation;

        private ResourceProgressBar _progressBar;

        private const ResourceType PurchaseResourceType = ResourceType.DIAMOND;

        /// <summary>
        /// Slots are pooled by reward type, so switching chests reuses slot objects of matching
        /// types instead of creating new ones.
        /// </summary>
        private RewardSlotsPoolBase<Reward.Types.Type, BaseChestReward> _slotsPool;
        /// <summary>
        /// Slots currently shown in either grid. PrepareContent returns them all to the pool before
        /// filling the grids again.
        /// </summary>
        private readonly System.Collections.Generic.List<BaseRewardSlot> _currentSlots = new System.Collections.Generic.List<BaseRewardSlot>();

        
        protected void Awake()
        {
            _slotsPool = new RewardSlotsPoolBase<Reward.Types.Type, BaseChestReward>(new SlotWorker());
            // A copy of the shared desaturate material is made so that tinting it in SelectChest
            // affects only this dialog's glow image.
            _desaturation = Instantiate(Main.Instance.MaterialsCollection.DesaturateMaterial);
            _currentChestGlowImage.material = _desaturation;
        }

        /// <summary>
        /// A normalized vertical position of 1 is the top of the content and 0 the bottom. At 1
        /// only the bottom delimiter shows, at 0 only the top one, and in between both show.
        /// </summary>
        protected void Update()
        {
            if (_scroll.enabled)
            {
                var value = _scroll.verticalNormalizedPosition;
                _topDelimeter.SetActive(value < 0.9f);
                _bottomDelimeter.SetActive(value > 0.1f);
            }
        }

        protected void OnDestroy()
        {
            // Game.Instance is checked first because it may already be gone when the dialog is
            // torn down.
            if (Game.Instance != null)
            {
                Game.Instance.Location.OurResources.OnResourceChanged -= OnResourceChangedHandler;
            }
        }
        
        /// <summary>
        /// Chest buttons call SelectChest when chosen and close the dialog after a buy. A good that
        /// is not a chest, or has no wrapper, hides the dialog and stops building further buttons.
        /// </summary>
        public void Init(GemstoneChestsGoodGroupEntity shopGood)
        {
            _shopGood = shopGood;
            InitDiamonds();

            _titleLabel.text = Localization.Get(_shopGood.GetTitleLid());

            _probablyRewardsLabel.text = Localization.Get("LID.StoneChest.Probably.Rewards");

            foreach (var good in _shopGood.GetShopGoods())
            {
                var chestGoodEntity = good as ChestGoodEntity;
                if (chestGoodEntity == null)
                {
                    Log.Logger.Error($"Wrong shop good in GemstoneChestsGoodGroupEntity: {good.GetShopGoodType()}");
                    Hide(true);
                    return;
                }

                var wrapper = _shopGood.GetChestWrapper(chestGoodEntity);
                if (wrapper == null)
                {
                    Log.Logger.Error("ChestWrapper is null in GemstoneChestsGoodGroupEntity!");
                    Hide(true);
                    return;
                }

                var chestButton = Instantiate(_chestButtonPrefab, _chestButtonsHolder.transform, false);
                chestButton.Init(wrapper, _chestButtonsHolder, SelectChest, _ => Hide(true));
            }
            if (_shopGood.GetShopGoods().Count != 3)
            {
                Log.Logger.Error("Wrong shop good count in GemstoneChestsGoodGroupEntity!");
                Hide(true);
            }
        }

        /// <summary>
        /// The bar is a copy of the main screen's diamond bar, anchored and pivoted at the middle
        /// of the container's left edge. Its handler subscription is removed in OnDestroy.
        /// </summary>
        private void InitDiamonds()
        {
            var game = Game.Instance;
            var resources = game.Location.OurResources;
            var progresBarPrefab = game.GetMainScreen().GetProgressBar(PurchaseResourceType);
            _progressBar = Instantiate(progresBarPrefab, _resourcesContainer, false);
            _progressBar.SetProgress(resources.Max[PurchaseResourceType], resources.Current[PurchaseResourceType]);
            var rectTransform = _progressBar.GetComponent<RectTransform>();
            rectTransform.anchorMax = rectTransform.anchorMin = rectTransform.pivot = new Vector2(0, 0.5f);
            rectTransform.anchoredPosition = Vector3.zero;

            resources.OnResourceChanged += OnResourceChangedHandler;
        }

        /// <summary>
        /// Sets the current chest, which OnChancesClick and PrepareContent read, then rebuilds the
        /// reward grids for it.
        /// </summary>
        private void SelectChest(GemstoneChestWrapper chestWrapper)
        {
            _currentChestWrapper = chestWrapper;

            _desaturation.color = chestWrapper.Color;
            var nameData = chestWrapper.ChestGood.GetChest();
            _currentChestNameLabel.text = Localization.Get(nameData.Name);
            _currentChestImage.sprite = nameData.GetIcon();

            PrepareContent();
        }

        /// <summary>
        /// Resource rewards take the rarity of their resource type, or the enum's default when it
        /// has none. Gemstones take their own rarity, and any other reward type gets -1, which
        /// sorts it below every rarity.
        /// </summary>
        private static int GetRewardRarity(BaseChestReward reward)
        {
            switch (reward.GetRewardType())
            {
                case Type.RESOURCES_REWARD:
                    var resourcesReward = (ResourcesChestReward) reward;
                    return (int) DataHelper.GetResourceRarity(resourcesReward.GetResourceType()).GetValueOrDefault();
                case Type.GEMSTONE_REWARD:
                    var gemstoneReward = (GemstoneChestReward) reward;
                    return (int) gemstoneReward.GetRarity();
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Breaks ties between rewards of equal rarity. Gemstones weigh the most, resources weigh
        /// their resource type's enum value, and other types weigh the least.
        /// </summary>
        private static int GetRewardWeight(BaseChestReward reward)
        {
            switch (reward.GetRewardType())
            {
                case Type.GEMSTONE_REWARD:
                    return Int32.MaxValue;
                case Type.RESOURCES_REWARD:
                {
                    var resourcesReward = (ResourcesChestReward) reward;
                    return (int) resourcesReward.GetResourceType();
                }
                default:
                    return Int32.MinValue;
            }
        }
        
        /// <summary>
        /// Sorts in descending order of rarity, then descending weight. For example, a rarity-3
        /// reward comes before a rarity-2 one (-1 is returned). At equal rarity, a gemstone comes
        /// before a resource and a resource before any other type.
        /// </summary>
        private static int RewardsComparator(BaseChestReward lhs, BaseChestReward rhs)
        {
            var lRarity = GetRewardRarity(lhs);
            var rRarity = GetRewardRarity(rhs);
            if (lRarity < rRarity)
                return 1;
            if (lRarity > rRarity)
                return -1;
            
            var lWeight = GetRewardWeight(lhs);
            var rWeight = GetRewardWeight(rhs);
            if (rWeight > lWeight)
                return 1;
            if (rWeight < lWeight)
                return -1;
            
            return 0;
        }

        /// <summary>
        /// Returns the previous chest's slots to the pool before building new ones, so slots never
        /// pile up in the grids.
        /// </summary>
        private void PrepareContent()
        {
            for (int i = 0; i < _currentSlots.Count; i++)
            {
                _slotsPool.DetachFromParentAndRelease(_currentSlots[i]);
            }
            _currentSlots.Clear();
            
            var chestId = _currentChestWrapper.ChestGood.GetChest().RewardPackId;
            var rewardPack = DataHelper.RewardPacks.GetRewardPack(chestId).RewardPack;
            var rewardsInfo = ChestContentInfoDialogLogic.ProcessPack(rewardPack, false, ChestContentLogicContext.Default);
            //none gemstones is always probably
            rewardsInfo.definitelyRewards.Sort(RewardsComparator); 
            // A probable reward may not drop at all, so its shown range starts at 0. For example,
            // 5 to 10 becomes 0 to 10.
            foreach (var reward in rewardsInfo.probablyRewards)
            {
                reward.range = new Sh.Rewards.Range(0, reward.range.To);
            }
            rewardsInfo.probablyRewards.Sort(RewardsComparator);

            var slotsOptions = SlotVisualOptions.GemstoneChests;
            var definitelyRewardsAmount = AddRewardsTo(rewardsInfo.definitelyRewards, slotsOptions, _definitelyRewardsGrid);
            // The total counts only slots actually added. Rewards skipped in AddRewardsTo do not
            // count toward the layout thresholds below.
            var totalRewardsAmount = definitelyRewardsAmount + AddRewardsTo(rewardsInfo.probablyRewards, slotsOptions, _probablyRewardsGrid);
            
            _probablyRewardsLabel.gameObject.SetActive(rewardsInfo.probablyRewards.Count > 0);
            _probablyRewardsGrid.gameObject.SetActive(rewardsInfo.probablyRewards.Count > 0);
            // More than 10 slots, or any probable rewards, anchors the content to the top for
            // scrolling. Otherwise the content is centred and the delimiters are hidden, because
            // Update stops toggling them while scrolling is disabled.
            if (totalRewardsAmount > 10 || rewardsInfo.probablyRewards.Count > 0)
            {
                _scroll.enabled = true;
                _content.anchorMax = _content.anchorMin = _content.pivot = new Vector2(0.5f, 1f);
            }
            else
            {
                _scroll.enabled = false;
                _content.anchorMax = _content.anchorMin = _content.pivot = new Vector2(0.5f, 0.5f);
                _topDelimeter.SetActive(false);
                _bottomDelimeter.SetActive(false);
            }
            // Each rebuild starts scrolled to the top with the content at its anchor.
            _scroll.verticalNormalizedPosition = 1;
            _content.anchoredPosition = Vector2.zero;

            // More than 5 slots move the title to the upper holder. Five or fewer place it in the
            // lower one.
            _titleLabel.transform.SetParent(totalRewardsAmount > 5 ? _titleLabelHolderTop : _titleLabelHolderBottom, false);

            _chancesButton.SetActive(GameSettings.ShowDropChances && DataHelper.Chests.HasChestRewardInfo(_currentChestWrapper.ChestGood.GetChest().Id));
        }

        /// <summary>
        /// Rewards without a ranged builder are skipped, because the pool's worker reads the slot
        /// type from that builder. The grid's constraint count is the added count clamped to 3..5.
        /// For example, 2 slots give 3, 4 give 4, and 7 give 5.
        /// </summary>
        private int AddRewardsTo(System.Collections.Generic.IList<BaseChestReward> rewards, SlotVisualOptions options, GridLayoutGroup holder)
        {
            int processedAmount = 0;
            
            for (int i = 0; i < rewards.Count; i++)
            {
                if (rewards[i].GetRangedBuilder() == null)
                    continue;
                
                var rewardSlot = _slotsPool.GetOrCreate(rewards[i], options);
                if (rewardSlot != null)
                {
                    _currentSlots.Add(rewardSlot);
                    rewardSlot.transform.SetParent(holder.transform, false);
                    rewardSlot.transform.SetAsLastSibling();
                    ++processedAmount;
                }
                else
                {
                    Log.Logger.Error($"Skip reward {rewards[i].GetRewardType()}");
                }
            }

            holder.constraintCount = Mathf.Clamp(processedAmount, 3, 5);
            return processedAmount;
        }

        public BuyShopGoodEntityButton GetPurchaseButton()
        {
            return null;
        }
        
        public void HideOnPurchase()
        {
            Hide(true);
        }

        /// <summary>
        /// Only diamond changes animate the bar. Missing entries are read as 0 rather than failing.
        /// </summary>
        private void OnResourceChangedHandler(ResourceType resource)
        {
            if (resource != PurchaseResourceType)
                return;

            var max = Game.Instance.Location.OurResources.Max.Opt(PurchaseResourceType, 0);
            var current = Game.Instance.Location.OurResources.Current.Opt(PurchaseResourceType, 0);
            _progressBar.SetProgressAnimated(max, current, 1.5f);
        }
        
        public void SetCustomContent(Transform content)
        {
            Log.Logger.Warning("GemdtoneChestsPurchaseDialog.SetCustomContent is not implemented");
        }

        /// <summary>
        /// Uses the chest chosen last through SelectChest.
        /// </summary>
        public void OnChancesClick()
        {
            Main.Instance.GuiManager.ShowDialog<ChestRewardChancesDialog>().Init(_currentChestWrapper.ChestGood.GetChest().Id);
        }
        
        /// <summary>
        /// Matches pooled slots to rewards by reward type. A slot's type comes from its current
        /// builder and a reward's type from its ranged builder. Reuse swaps in the new options and
        /// builder, and release only deactivates the slot object.
        /// </summary>
        private class SlotWorker : RewardSlotsPoolBase<Type, BaseChestReward>.IWorker
        {
            public Type GetSlotType(BaseRewardSlot slot)
            {
                return slot.GetBuilder().GetRewardType();
            }

            public Type GetDataType(BaseChestReward data)
            {
                return data.GetRangedBuilder().GetRewardType();
            }

            public void ReinitSlot(BaseRewardSlot slot, BaseChestReward data, SlotVisualOptions options)
            {
                slot.SetOptions(options);
                slot.SetBuilder(data.GetRangedBuilder());
            }

            public BaseRewardSlot CreateSlot(BaseChestReward slotData, SlotVisualOptions options)
            {
                return slotData.CreateRewardSlot(options);
            }

            public void Release(BaseRewardSlot slot)
            {
                slot.gameObject.SetActive(false);
            }
        }
    }
}
