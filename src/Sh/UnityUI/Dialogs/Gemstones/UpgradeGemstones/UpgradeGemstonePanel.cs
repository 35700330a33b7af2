/*
 * Runs the gemstone upgrade panel: the player picks one gemstone, assigns gem dust from stock, and
 * the panel previews the experience, level, stats and price that dust would give before it sends
 * the upgrade request. Two dictionaries keyed by dust type hold the shared state, dust still free
 * and dust assigned, and every add or remove moves a count from one to the other, followed by
 * RecalculateGemDust and UpdateView. Assigned experience is clamped to the last level's limit, and
 * each add is capped by stock, by the price resource's storage maximum and by the experience still
 * needed. After an upgrade the list is rebuilt, the upgraded gemstone is found again and
 * reselected, and a nested coroutine animates the level-ups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Checkers;
using Sh.Rooms.Gemstomes;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Gemstone.Types;
using Sh.Storage;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Gemstones.Carousel;
using Sh.UnityUI.Dialogs.Gemstones.PageTabs;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.ProgressBars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using static Sh.Settings.Resources.Types;
using Logger = Sh.Utils.Log.Logger;
using Resources = Sh.Settings.Resources;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones
{
    public partial class UpgradeGemstonePanel : GemstonesEnchantmentPanel, GemDustData.IStateChecker
    {
        internal override EnchantmentPanelType Type { get { return EnchantmentPanelType.UpgradeGemstone; } }

        [SerializeField] private EnchantmentPageControl _tabsControl;
        [SerializeField] private GemstoneSlot _gemstoneSlot;
        [SerializeField] private DustSlot[] _dustSlots;
        [SerializeField] private GameObject _gemstoneSlotEmpty;
        [SerializeField] private GameObject _gemstoneSlotNotEmpty;
        [SerializeField] private Text _levelText;
        [SerializeField] private GameObject _nextLevelArrow;
        [SerializeField] private Text _nextLevelText;
        [SerializeField] private ValueProgressBar _mainProgressBar;
        [SerializeField] private ValueProgressBar _mainProgressBarValue;

        [Header("Progressbar animation effect")] [SerializeField]
        private GemstoneAnimatedProgress _progressFxPrefab;

        [SerializeField] private RectTransform _progressFxHolder;
        [SerializeField] private RectTransform _progressDoneFxHolder;
        [SerializeField] private BaseProgressBar _fxProgressBar;
        
        [Header(" ")][SerializeField] private GemstoneStatValue _statView;
        [SerializeField] private PriceView _priceView;
        [SerializeField] private GameObject _upgradeButton;
        [SerializeField] private Text _setGemDustText;

        [SerializeField] private GemCarousel _gemCarousel;
        [SerializeField] private DragItemBase _rightPanel;
        [SerializeField] private GameObject _gemstoneGlow;
        [SerializeField] private Text _warningLabel;

        /// <summary>
        /// Text colour used for the prompt to add dust; the colour below replaces it once the
        /// gemstone is at maximum experience of its maximum level.
        /// </summary>
        private readonly Color _selectDustTextColor = Color.white;
        private readonly Color _maxDustLevelColor = UIUtils.HexToColor("#36F34CFF");
        /// <summary>
        /// Free dust per type: the current resource amount minus what is already assigned in
        /// _gemDustForUpgrade. OnGemDustAdd and OnGemDustRemove move counts between the two
        /// dictionaries, so their sum per type stays equal to the stored resource.
        /// </summary>
        private readonly Dictionary<ResourceType, int> _gemDustInStorage = new Dictionary<ResourceType, int>();
        /// <summary>
        /// Dust assigned to the pending upgrade, per type. ClearSelectedGemDust fills it with a
        /// zero entry for every dust type, so indexing by any dust type does not throw after Reset.
        /// </summary>
        private readonly Dictionary<ResourceType, int> _gemDustForUpgrade = new Dictionary<ResourceType, int>();
        /// <summary>
        /// Created once in Awake, so StopAnimation checks it for null in case OnDisable or
        /// UpdateView runs before Awake.
        /// </summary>
        private UpgradeAnimation _upgradeAnimation;
        private GemstoneData _selectedGemstone;

        /// <summary>
        /// Experience the assigned dust adds, capped at the room left below the last level's limit.
        /// With a limit of 1000, current experience 900 and dust worth 250, this returns min(250,
        /// 100) = 100.
        /// </summary>
        private int NewExperience
        {
            get
            {
                var e = _gemDustForUpgrade.Sum(s => DataHelper.Gemstones.GetExperienceForGemDust(s.Key, s.Value));
                return Math.Min(e, _selectedGemstone.Gemstone.Description.LevelsList.Last().ExperienceLimit - _selectedGemstone.Gemstone.Entry.Experience);
            }
        }

        /// <summary>
        /// Experience the gemstone would reach after the upgrade, never above the last level's
        /// limit; in the example above 900 + 100 = 1000.
        /// </summary>
        private int TargetExperience
        {
            get
            {
                var e = _selectedGemstone.Gemstone.Entry.Experience + NewExperience;
                return Math.Min(e, _selectedGemstone.Gemstone.Description.LevelsList.Last().ExperienceLimit);
            }
        }
        
        /// <summary>
        /// Wires slot and carousel events to the add and remove handlers. The inventory panel's
        /// drop action lets items dragged back out of the upgrade area be unselected.
        /// </summary>
        private void Awake()
        {
            _rightPanel.SetDropAction(DropGemObjectOnRightSlot);

            _gemstoneSlot.OnDropGemstone += SelectGemstone;
            for (int i = 0; i < _dustSlots.Length; i++)
            {
                _dustSlots[i].OnDropGemDust += AddGemDust;
                _dustSlots[i].OnRemoveGemDust += RemoveGemDust;
            }

            _tabsControl.OnTabChanged += OnTabChanged;
            _upgradeAnimation = new UpgradeAnimation(this);
        }

        /// <summary>
        /// The room argument is not used; every call restarts the panel from an empty selection.
        /// </summary>
        internal override void Init(GemstonesRoom gemstonesRoom)
        {
            Init();
        }

        /// <summary>
        /// Stops any running level-up coroutine and its effects when the panel is hidden.
        /// </summary>
        void OnDisable()
        {
            StopAnimation();
        }

        public override bool HasInfoAndBackButton()
        {
            return true;
        }

        public override void PrepareInfoTooltip(SimpleTooltipWithHeaderLeftAligned tooltip)
        {
            tooltip.Init(
                Localization.Get("LID.GemstonesDialog.GemstoneUpgrade.Tooltip.Caption"),
                Localization.Get("LID.GemstonesDialog.GemstoneUpgrade.Tooltip.Text"));
        }

        #region Initializing

        /// <summary>
        /// Order matters: Reset reloads dust counts from resources before InitGemstones rebuilds
        /// the gemstone list and UpdateView draws the empty state.
        /// </summary>
        private void Init()
        {
            Reset();
            InitGemstones();
            UpdateView();
            _tabsControl.ShowStonesTab();
        }

        /// <summary>
        /// Drops the selection and all assigned dust. ClearSelectedGemDust refills the free counts
        /// from current resources, so dust that was only assigned locally returns to stock.
        /// </summary>
        private void Reset()
        {
            _selectedGemstone = null;
            _gemstoneSlot.Clear();
            _gemDustInStorage.Clear();
            ClearSelectedGemDust();
            ClearDustSlots();
        }

        private void ClearDustSlots()
        {
            for (int i = 0; i < _dustSlots.Length; i++)
                _dustSlots[i].Reset();
        }

        /// <summary>
        /// Reads the resource amount for every dust type, including zeros, so both dictionaries
        /// always hold a key for each type.
        /// </summary>
        private void ClearSelectedGemDust()
        {
            _gemDustForUpgrade.Clear();

            var list = ResourceTypeExtensions.GetGemDustsCollection();
            for (int i = 0; i < list.Count; i++)
            {
                var type = list[i];
                _gemDustInStorage[type] = Game.Instance.Location.OurResources.Current[type];
                _gemDustForUpgrade[type] = 0;
            }
        }

        /// <summary>
        /// Each tab switch rebuilds the carousel from scratch and scrolls it to the start, and
        /// shows the warning label only when the list for that tab is empty.
        /// </summary>
        private void OnTabChanged(EnchantmentPageControl.InventoryTab tab)
        {
            if (tab == EnchantmentPageControl.InventoryTab.Gemstone)
            {
                _gemCarousel.RefreshWithNewData(GemstonesRows, CarouselRefreshStrategy.ScrollToBegin);
                _warningLabel.gameObject.SetActive(GemstonesRows.Count == 0);
                _warningLabel.text = Localization.Get("LID.ModificationGemstones.Gemstones.Empty");
            }
            else if (tab == EnchantmentPageControl.InventoryTab.GemDust)
            {
                InitGemDusts();
            }
        }

        /// <summary>
        /// Builds carousel rows of at most five dust items from free counts, skipping types with
        /// none left. Seven non-empty types give one row of five and one of two. Each item uses
        /// this panel as its state checker, so CanUseAndDrag decides whether it can be used.
        /// </summary>
        private void InitGemDusts()
        {
            List<GemCarouselRowData> rows = new List<GemCarouselRowData>();
            List<GemDragItemData> data = new List<GemDragItemData>();
            foreach (var pair in _gemDustInStorage)
            {
                if (pair.Value == 0) continue;
                var gemDust = new GemDustData(pair.Key, pair.Value);
                gemDust.SetStateChecker(this);
                gemDust.State = GemDustData.StateType.Active;
                gemDust.OnSelect += AddGemDust;
                gemDust.OnRemove += RemoveGemDust;
                data.Add(gemDust);
                if (data.Count == 5)
                {
                    rows.Add(new GemCarouselRowData(data));
                    data = new List<GemDragItemData>();
                }
            }

            if (data.Any())
            {
                rows.Add(new GemCarouselRowData(data));
            }

            _gemCarousel.RefreshWithNewData(rows, CarouselRefreshStrategy.ScrollToBegin);
            _warningLabel.gameObject.SetActive(rows.Count == 0);
            _warningLabel.text = Localization.Get("LID.GemstoneUpgrade.NoGemDust");
        }

        /// <summary>
        /// Carousel callbacks reach the panel through these overrides; the data is cast to
        /// GemstoneData with as.
        /// </summary>
        protected override void SelectGemstone(GemDragItemData gemstone)
        {
            SelectGemstone(gemstone as GemstoneData, _gemstoneSlot);
        }

        protected override void RemoveGemstone(GemDragItemData gemstone)
        {
            RemoveGemstone(gemstone as GemstoneData);
        }

        #endregion

        /// <summary>
        /// A gemstone is usable here while it is below the last level's experience limit, or while
        /// it is the one already selected so that it can still be dragged back out.
        /// </summary>
        private bool CheckActive(GemstoneData gemstone)
        {
            return gemstone.Gemstone.Description.LevelsList.Last().ExperienceLimit > gemstone.Gemstone.Entry.Experience || gemstone.IsSelected();
        }

        public override void RefreshBeforeRender(GemstoneData gemstone)
        {
        }

        /// <summary>
        /// Gemstones already at maximum experience are drawn transparent and get no use button.
        /// </summary>
        public override bool ShouldRenderTransparent(GemstoneData gem)
        {
            return !CheckActive(gem);
        }

        public override bool IsDraggable(GemstoneData gem)
        {
            return CheckActive(gem) || gem.IsSelected();
        }

        public override bool ShouldAddUseButton(GemstoneData gem)
        {
            return CheckActive(gem);
        }

        public override bool ShouldShowSimpleTooltipOnClick(GemstoneData gem)
        {
            return false;
        }

        /// <summary>
        /// Always returns an empty string, since ShouldShowSimpleTooltipOnClick above returns
        /// false.
        /// </summary>
        public override string GetLocalizedSimpleTooltipText(GemstoneData gem)
        {
            Logger.Error("UpgradeGemstonePanel.GetLocalizedSimpleTooltipText should not be called");
            return string.Empty;
        }

        /// <summary>
        /// Switching gemstones returns the previous one to Active before marking the new one
        /// Selected, so at most one is selected at a time.
        /// </summary>
        private void SelectGemstone(GemstoneData stone, GemstoneSlot slot)
        {
            if (_selectedGemstone != null)
                _selectedGemstone.SetState(GemstoneData.StateType.Active);
            _selectedGemstone = stone;
            _selectedGemstone.SetState(GemstoneData.StateType.Selected);
            _gemstoneSlot.SetGemstone(stone);
            // Assigned dust is kept when moving to another gemstone unless it would waste at least
            // one whole unit on the new stone, or its price would exceed the storage maximum; in
            // either case the whole assignment returns to stock.
            if (CheckCanRemoveOneDustSafely() || PriceForUpgradeExceedsMaximum())
            {
                ClearSelectedGemDust();
            }

            // After a gemstone is chosen the inventory moves to the dust tab so the player can
            // assign dust next.
            RecalculateGemDust();
            UpdateView();
            _tabsControl.ShowDustTab();
        }

        /// <summary>
        /// Compares the price of the already clamped NewExperience with the storage capacity (Max)
        /// of the price resource, not with the amount currently held.
        /// </summary>
        private bool PriceForUpgradeExceedsMaximum()
        {
            ResourceValue price = DataHelperGemstones.GetExperiencePriceForGemstone(_selectedGemstone.Gemstone.Description, NewExperience);
            return Game.Instance.Location.OurResources.Max[price.Type] < price.Value;
        }

        /// <summary>
        /// Returns true when, for some assigned dust type, one unit fewer would still reach past
        /// the last level's limit, meaning that unit adds nothing. With a limit of 1000, experience
        /// 800 and four units of 100, dropping one still gives 800 + 300 = 1100 &gt; 1000, so this
        /// returns true; with three units it gives 1000 and returns false.
        /// </summary>
        private bool CheckCanRemoveOneDustSafely()
        {
            int maxExperience = _selectedGemstone.Gemstone.Description.LevelsList.Last().ExperienceLimit;
            foreach (var pair in _gemDustForUpgrade)
            {
                if (pair.Value <= 0) continue;

                int e = _gemDustForUpgrade.Sum(s =>
                {
                    if (s.Value == 0) return 0;
                    int count = s.Key == pair.Key ? s.Value - 1 : s.Value;
                    return DataHelper.Gemstones.GetExperienceForGemDust(s.Key, count);
                });

                if (_selectedGemstone.Gemstone.Entry.Experience + e > maxExperience)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Accepts null, as used after a failed upgrade lookup, and then only clears the panel. The
        /// carousel keeps its scroll position.
        /// </summary>
        private void RemoveGemstone(GemstoneData stone)
        {
            if (stone != null)
                stone.SetState(GemstoneData.StateType.Active);
            _selectedGemstone = null;
            _gemstoneSlot.Clear();
            Reset();
            _gemCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            UpdateView();
            _tabsControl.ShowStonesTab();
        }

        /// <summary>
        /// Pushes the assigned counts into the dust slots and, when the dust tab is open, rebuilds
        /// the dust carousel so free counts match.
        /// </summary>
        private void RecalculateGemDust()
        {
            if (_selectedGemstone == null) return;
            for (int i = 0; i < _dustSlots.Length; i++)
                _dustSlots[i].SetGemDust(_gemDustForUpgrade[_dustSlots[i].Type]);
            if (_tabsControl.Tab == EnchantmentPageControl.InventoryTab.GemDust)
                InitGemDusts();
        }

        /// <summary>
        /// StopAnimation runs first so that a running level-up animation does not keep drawing over
        /// the new preview.
        /// </summary>
        private void UpdateView()
        {
            StopAnimation();
            _gemstoneSlotEmpty.SetActive(_selectedGemstone == null);
            _gemstoneSlotNotEmpty.SetActive(_selectedGemstone != null);
            _gemstoneGlow.SetActive(_selectedGemstone != null);
            if (_selectedGemstone == null) return;
            _levelText.text = string.Format("{0}/{1}", _selectedGemstone.Level.Level, _selectedGemstone.MaxLevel.Level);
            GemstoneLevel nextLevel = DataHelperGemstones.GetGemstoneLevel(
                _selectedGemstone.Gemstone.Description, TargetExperience);

            // A level change is previewed when the target experience falls in a higher level than
            // the current one.
            var showNextLevel = nextLevel.Level != _selectedGemstone.Level.Level;

            DataHelperGemstones.GemstoneExperienceForRender experienceForRender = _selectedGemstone.GetExperienceForRender();
            DataHelperGemstones.GemstoneExperienceForRender processedExperience = DataHelperGemstones.
                GetGemstoneExperienceForRender(_selectedGemstone.Gemstone.Description, TargetExperience);
            _mainProgressBar.SetText(string.Format("{0}/{1}", StringUtils.FormatInt(processedExperience.CurrentExperience),
                StringUtils.FormatInt(processedExperience.CurrentLevelExperienceLimit)));
            
            // When the level changes, the main bar shows progress inside the target level while
            // the value and effect bars are shown full. Otherwise the main bar keeps the current
            // experience and the value bar shows the target, so the gap between them shows the
            // gain.
            if (showNextLevel)
            {
                _mainProgressBar.SetProgress(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentExperience);
                _mainProgressBarValue.SetProgress(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentLevelExperienceLimit);
                _fxProgressBar.SetProgress(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentLevelExperienceLimit);
                _nextLevelText.text = string.Format("{0}/{1}", nextLevel.Level, _selectedGemstone.MaxLevel.Level);
                _nextLevelText.gameObject.SetActive(true);
                _nextLevelArrow.SetActive(true);
            }
            else
            {
                _mainProgressBar.SetProgress(processedExperience.CurrentLevelExperienceLimit, experienceForRender.CurrentExperience);
                _mainProgressBarValue.SetProgress(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentExperience);
                _fxProgressBar.SetProgress(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentExperience);
                _nextLevelText.gameObject.SetActive(false);
                _nextLevelArrow.SetActive(false);
            }

            var currentExperience = _selectedGemstone.Gemstone.Entry.Experience;
            // The upgrade button appears only when assigned dust adds experience; otherwise a text
            // prompts for dust, or reports maximum level in the green colour.
            var showUpgradeButton = TargetExperience > currentExperience;
            _upgradeButton.SetActive(showUpgradeButton);
            _setGemDustText.gameObject.SetActive(!showUpgradeButton);
            _setGemDustText.text =
                Localization.Get(_selectedGemstone.IsOnMaxExperienceForMaxLevel() ? "LID.ModificationGemstones.MaxLevel" : "LID.GemstoneUpgrade.SelectDust");
            _setGemDustText.color = _selectedGemstone.IsOnMaxExperienceForMaxLevel() ? _maxDustLevelColor : _selectDustTextColor;

            // Passes a candidate gemstone at the target experience so the stat view can show stats
            // after the upgrade; null leaves only the current stats.
            _statView.UpdateView(_selectedGemstone.Gemstone, showUpgradeButton ? StoredItemFactory.CreateGemstoneCandidate(new GemstoneEntry(_selectedGemstone.Gemstone.Entry.GemstoneId, TargetExperience), 1) : null);

            ResourceValue price = DataHelperGemstones.GetExperiencePriceForGemstone(_selectedGemstone.Gemstone.Description, NewExperience);

            _priceView.Init(price.Type, price.Value);
        }

        #region DragAndDrop

        /// <summary>
        /// Drop handler for the inventory panel: dropping the selected gemstone there unselects it
        /// and clears the assignment, and dropping assigned dust there starts removing it. Returns
        /// false when the drop is not handled.
        /// </summary>
        private bool DropGemObjectOnRightSlot(DragItemBase dropItem, DragItemBase itemBase)
        {
            GemDragItem gemDrag = dropItem as GemDragItem;
            if (gemDrag == null) return false;

            if (gemDrag.Type == GemDragItem.GemDragItemType.Gemstone)
            {
                var gemstone = gemDrag.GemstoneView.GemstoneData;
                if (_selectedGemstone == gemstone)
                {
                    RemoveGemstone(gemstone);
                    return true;
                }
            }
            else if (gemDrag.Type == GemDragItem.GemDragItemType.GemDust && gemDrag.GemDustView.DustData.State == GemDustData.StateType.Selected)
            {
                RemoveGemDust(gemDrag.GemDustView.DustData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A cap on how many units of one dust type can be added, with the tooltip reason shown
        /// when that cap is the limiting one.
        /// </summary>
        struct DustCapWithReason
        {
            public int Cap;
            public ReplaceGemDustDialog.TooltipCase Reason;

            /// <summary>
            /// Orders caps in ascending order, so after sorting the first element is the smallest
            /// cap.
            /// </summary>
            public static int Sort(DustCapWithReason x, DustCapWithReason y)
            {
                return x.Cap - y.Cap;
            }
        }

        /// <summary>
        /// Nothing happens without a selected gemstone or when the cap is zero. A cap of one adds
        /// the unit at once; larger caps open a dialog where the player picks a count up to the
        /// cap.
        /// </summary>
        private void AddGemDust(GemDragItemData data)
        {
            GemDustData dust = (GemDustData)data;
            if (_selectedGemstone == null)
                return;

            DustCapWithReason capWithReason = GetMaxgemDustItems(dust);

            if (capWithReason.Cap == 0) return;
            if (capWithReason.Cap == 1)
            {
                OnGemDustAdd(dust.GemDust.Type, 1);
                return;
            }

            ReplaceGemDustDialog replaceDialog = Main.Instance.GuiManager.ShowDialog<ReplaceGemDustDialog>();

            replaceDialog.InitAddDust(dust.GemDust.Type, capWithReason.Cap, OnGemDustAdd, capWithReason.Reason);
        }

        /// <summary>
        /// Takes the smallest of three limits: free stock of this type, what the price resource's
        /// storage capacity still allows, and how many units are needed to reach the maximum
        /// level's experience limit.
        /// </summary>
        private DustCapWithReason GetMaxgemDustItems(GemDustData data)
        {
            ResourceValue price = DataHelperGemstones.GetExperiencePriceForGemstone(_selectedGemstone.Gemstone.Description, NewExperience);
            ResourceValue smallestPrice = _selectedGemstone.Gemstone.Description.ExperiencePrice.ValuesList.First();
            int availableByPrice = Game.Instance.Location.OurResources.Max[price.Type] - price.Value;

            int experienceForDust = DataHelper.Gemstones.GetExperienceForGemDust(data.GemDust.Type, 1);
            // Assumes one experience point costs at least the first entry of the price list. With
            // capacity 10000, current price 4000, first price 2 and 100 experience per unit, 6000
            // / 200 gives a cap of 30.
            int dustCapByPrice = availableByPrice / (smallestPrice.Value * experienceForDust);
            int leftExperienceToMax = _selectedGemstone.MaxLevel.ExperienceLimit - TargetExperience;
            int dustCapByExperience = DataHelper.Gemstones.GetMaxDustCountForExperience(leftExperienceToMax, data.GemDust.Type);

            var list = new List<DustCapWithReason>
            {
                new DustCapWithReason() { Cap = _gemDustInStorage[data.GemDust.Type], Reason = ReplaceGemDustDialog.TooltipCase.AddMoreThanHas },
                new DustCapWithReason() { Cap = dustCapByPrice, Reason = ReplaceGemDustDialog.TooltipCase.AddMoreThanPriceAllows },
                new DustCapWithReason() { Cap = dustCapByExperience, Reason = ReplaceGemDustDialog.TooltipCase.AddMoreThanEnough }
            };
            // List.Sort is not stable, so when two caps are equal which of their reasons is
            // reported is not fixed.
            list.Sort(DustCapWithReason.Sort);
            return list[0];
        }

        /// <summary>
        /// Removing the last assigned unit of a type skips the dialog; otherwise the dialog lets
        /// the player choose up to the assigned count.
        /// </summary>
        private void RemoveGemDust(GemDragItemData data)
        {
            GemDustData dust = (GemDustData)data;
            if (_gemDustForUpgrade[dust.GemDust.Type] == 1)
            {
                OnGemDustRemove(dust.GemDust.Type, 1);
                return;
            }

            ReplaceGemDustDialog replaceDialog = Main.Instance.GuiManager.ShowDialog<ReplaceGemDustDialog>();

            int maxCount = _gemDustForUpgrade[dust.GemDust.Type];
            replaceDialog.InitRemoveDust(dust.GemDust.Type, maxCount, OnGemDustRemove);
        }

        /// <summary>
        /// Negative counts are ignored and larger counts are cut to free stock, so a count from the
        /// dialog can never make the free amount negative.
        /// </summary>
        private void OnGemDustAdd(ResourceType type, int count)
        {
            if (count < 0) return;
            if (_gemDustInStorage[type] < count)
                count = _gemDustInStorage[type];

            _gemDustInStorage[type] -= count;
            _gemDustForUpgrade[type] += count;
            RecalculateGemDust();
            UpdateView();
        }

        /// <summary>
        /// Mirror of OnGemDustAdd: counts above the assigned amount are cut to it before the move
        /// back to stock.
        /// </summary>
        private void OnGemDustRemove(ResourceType type, int count)
        {
            if (count < 0) return;
            if (_gemDustForUpgrade[type] < count)
                count = _gemDustForUpgrade[type];

            _gemDustInStorage[type] += count;
            _gemDustForUpgrade[type] -= count;
            RecalculateGemDust();
            UpdateView();
        }

        #endregion

        /// <summary>
        /// The resource check runs first; when it fails, the method passes itself as the callback
        /// to the dialog it shows and returns without changing anything.
        /// </summary>
        public void UpgradeButtonClick()
        {
            Resources price = new Resources(new List<ResourceValue>
            {
                DataHelperGemstones.GetExperiencePriceForGemstone(_selectedGemstone.Gemstone.Description, NewExperience)
            });

            ResourcesCollection costResourceValue = ResourcesCollection.CreateFromData(price);
            CheckerCase checkerCase = CheckerCaseFactory.CreateForHasEnoughResources(costResourceValue);
            if (!ComplexChecker.CheckAndShowDialog(checkerCase, UpgradeButtonClick)) return;

            Logger.Log("[STORAGE_OPERATION] upgrade gemstone");

            StopAnimation();
            // Snapshots the before and after experience now, while the selection and assigned dust
            // still exist; Reset below would clear both.
            _upgradeAnimation.RefreshData();

            Resources consumableResources = DataHelperGemstones.GetExperienceResources(_gemDustForUpgrade);
            // After sending the request, the spent dust and the price are deducted from local
            // resources straight away.
            GemstonesCommands.SendAddGemstoneExperienceRequest(_selectedGemstone, consumableResources, price);
            foreach (var pair in _gemDustForUpgrade)
            {
                if (pair.Value == 0) continue;
                Game.Instance.Location.OurResources.DeltaResources(pair.Key, -pair.Value);
            }

            Game.Instance.Location.OurResources.DeltaResources(costResourceValue.Invert());

            // The old gemstone and the target experience are read before Reset, because
            // TargetExperience depends on the assigned dust that Reset clears.
            GemstoneData previousGemstone = _selectedGemstone;
            var newExperience = TargetExperience;
            GemstoneEntry entry = new GemstoneEntry(_selectedGemstone.Gemstone.Entry.GemstoneId, newExperience);
            EquipmentEntry newEquipmentEntry;
            ReplaceGemstoneItem(_selectedGemstone, entry, out newEquipmentEntry);

            Reset();
            InitGemstones();
            // InitGemstones creates new gemstone objects, so the upgraded one is found by matching
            // the old id, the new experience and where it is equipped.
            GemstoneData data = Gemstones.FirstOrDefault(s => IsNewGemstoneAfterModification(s, previousGemstone, newExperience,
                newEquipmentEntry));
            if (data == null)
            {
                Logger.Error("UpgradeGemstonePanel.UpgradeButtonClick no new gemstone found");
                RemoveGemstone(null);
                return;
            }

            SelectGemstone(data, _gemstoneSlot);

            LocationResourcesCollection resources = Game.Instance.Location.OurResources;
            List<ResourceType> dustCollection = ResourceTypeExtensions.GetGemDustsCollection().ToList();
            // When the gemstone is maxed or no dust of any type remains, the stones tab is shown
            // 0.1 s later, after SelectGemstone has switched to the dust tab. Invoke finds
            // DelayedSelectTab by its name.
            if (data.IsOnMaxExperienceForMaxLevel() ||
                dustCollection.All(dust => resources.Current[dust] == 0))
            {
                Invoke("DelayedSelectTab", 0.1f);
            }

            // Started after SelectGemstone, whose UpdateView calls StopAnimation, so the new
            // animation is not cancelled right away.
            _upgradeAnimation.Start();
        }

        /// <summary>
        /// A candidate matches only with the same gemstone id, the new experience, the same
        /// equipped state and the same unit object. Equipped gemstones must also have an equipment
        /// entry equal to the one the replacement produced, and a missing equipment or entry is
        /// logged and rejects the candidate.
        /// </summary>
        private static bool IsNewGemstoneAfterModification(GemstoneData candidate, GemstoneData oldGemstone,
            int newExperience, EquipmentEntry newEquipmentEntry)
        {
            if (candidate.Gemstone.Entry.GemstoneId != oldGemstone.Gemstone.Entry.GemstoneId)
                return false;
            if (candidate.Gemstone.Entry.Experience != newExperience)
                return false;
            if (candidate.IsInEquipment() != oldGemstone.IsInEquipment())
                return false;
            if (candidate.Unit != oldGemstone.Unit) // object comparison via ==
                return false;

            if (!candidate.IsInEquipment())
                return true;

            if (candidate.Equipment == null)
            {
                Logger.Error("UpgradeGemstonePanel.IsNewGemstoneAfterModification IsInEquipment & Equipment == null");
                return false;
            }
            if (newEquipmentEntry == null)
            {
                Logger.Error("UpgradeGemstonePanel.IsNewGemstoneAfterModification gemstones in equipment but no newEquipmentEntry provided");
                return false;
            }

            return candidate.Equipment.Entry.Equals(newEquipmentEntry);
        }

        private void DelayedSelectTab()
        {
            _tabsControl.ShowStonesTab();
        }

        private void StopAnimation()
        {
            if (_upgradeAnimation != null)
                _upgradeAnimation.Stop();
        }


        /// <summary>
        /// State checker answers for dust items: dust is usable and draggable unless the selected
        /// gemstone is already at maximum experience of its maximum level; with no gemstone it
        /// stays usable.
        /// </summary>
        public bool ShouldRenderTransparent()
        {
            return !CanUseAndDrag();
        }

        public bool CanUseAndDrag()
        {
            if (_selectedGemstone == null) return true;
            return !_selectedGemstone.IsOnMaxExperienceForMaxLevel();
        }

        /// <summary>
        /// Plays the level-up animation. RefreshData must run before the upgrade so _current holds
        /// the old experience and _next the new one, and _animationRoutined being non-null marks a
        /// run in progress.
        /// </summary>
        class UpgradeAnimation
        {
            private UpgradeGemstonePanel _owner;

            private DataHelperGemstones.GemstoneExperienceForRender _current;
            private DataHelperGemstones.GemstoneExperienceForRender _next;

            private IEnumerator _animationRoutined;

            private GemstoneAnimatedProgress _progressFx;
            private GemstoneAnimatedProgress _progressDoneFx;

            public UpgradeAnimation(UpgradeGemstonePanel panel)
            {
                _owner = panel;
            }

            /// <summary>
            /// Does nothing without a selection, leaving the previous snapshots in place.
            /// </summary>
            public void RefreshData()
            {
                if (_owner._selectedGemstone == null) return;
                _current = _owner._selectedGemstone.GetExperienceForRender();
                _next = DataHelperGemstones.GetGemstoneExperienceForRender(
                    _owner._selectedGemstone.Gemstone.Description, _owner.TargetExperience);
            }

            private bool IsStarted()
            {
                return _animationRoutined != null;
            }

            /// <summary>
            /// A second Start while running is ignored, so only one coroutine drives the bars.
            /// </summary>
            public void Start()
            {
                if (IsStarted()) return;
                _animationRoutined = AnimationRoutined();
                _owner.StartCoroutine(_animationRoutined);
            }

            /// <summary>
            /// Fills the bar once per gained level and then fills the last partial level. The 2.6 s
            /// budget is split evenly over those segments: three level-ups give 2.6 / 4 = 0.65 s
            /// each.
            /// </summary>
            private IEnumerator AnimationRoutined()
            {
                _owner._upgradeButton.SetActive(false);
                _owner._setGemDustText.gameObject.SetActive(false);
                _owner._fxProgressBar.SetProgress(_current.CurrentLevelExperienceLimit, _current.CurrentExperience);
                _owner._mainProgressBar.SetProgress(_current.CurrentLevelExperienceLimit, _current.CurrentExperience);
                _owner._mainProgressBarValue.SetProgress(_current.CurrentLevelExperienceLimit, _current.CurrentExperience);

                // The stat view is shown with one experience point below the level's unclamped
                // limit, which is the last point of that level.
                var gemstone = StoredItemFactory.CreateGemstoneCandidate(new GemstoneEntry(_owner._selectedGemstone.Gemstone.Entry.GemstoneId, _current.ExperienceLimitUnclamped - 1), 1);
                _owner._statView.UpdateView(gemstone);

                _owner._levelText.text = $"{_current.CurrentLevel}/{_owner._selectedGemstone.MaxLevel.Level}";
                float additionalDuration = 0.25f;

                // Two effect instances are created from the same prefab in two holders: one
                // follows the filling bar and one plays when a level completes.
                _progressFx = UnityEngine.Object.Instantiate(_owner._progressFxPrefab, _owner._progressFxHolder, false);
                _progressDoneFx = UnityEngine.Object.Instantiate(_owner._progressFxPrefab, _owner._progressDoneFxHolder, false);
                _progressDoneFx.StopAnimation();
                bool lastFx = false;
                int diff = _next.CurrentLevel - _current.CurrentLevel;
                float diffDuration = 2.6f / (diff + 1);
                DataHelperGemstones.GemstoneExperienceForRender processedExperience = _current;
                for (int i = 0; i < diff; i++)
                {
                    lastFx = i == diff - 1;
                    _progressFx.StartAnimation();
                    _progressFx.SetRestartTrigger();
                    _owner._fxProgressBar.SetProgressAnimated(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentLevelExperienceLimit, diffDuration);
                    _owner._mainProgressBarValue.SetProgressAnimated(processedExperience.CurrentLevelExperienceLimit, processedExperience.CurrentLevelExperienceLimit, diffDuration);
                    // Each level segment waits 92% of its time, starts the completion effect, then
                    // waits the remaining 8% before moving on.
                    yield return new WaitForSeconds(diffDuration * 0.92f);
                    _progressDoneFx.StartAnimation();
                    _progressDoneFx.SetInterruptTreigger();
                    if (lastFx)
                    {
                        _progressFx.SetSlowAnimation();
                        _progressDoneFx.SetSlowAnimation();
                    }

                    yield return new WaitForSeconds(diffDuration * 0.08f);
                    
                    // Asking for render data at the level's unclamped limit yields the next level,
                    // whose bars restart from zero.
                    processedExperience = DataHelperGemstones.GetGemstoneExperienceForRender(
                        _owner._selectedGemstone.Gemstone.Description, processedExperience.ExperienceLimitUnclamped);
                    _owner._fxProgressBar.SetProgress(processedExperience.CurrentLevelExperienceLimit, 0);
                    _owner._mainProgressBar.SetProgress(processedExperience.CurrentLevelExperienceLimit, 0);
                    _owner._mainProgressBarValue.SetProgress(processedExperience.CurrentLevelExperienceLimit, 0);

                    gemstone = StoredItemFactory.CreateGemstoneCandidate(new GemstoneEntry(_owner._selectedGemstone.Gemstone.Entry.GemstoneId, processedExperience.ExperienceLimitUnclamped - 1), 1);
                    _owner._statView.UpdateView(gemstone);

                    _owner._levelText.text = $"{processedExperience.CurrentLevel}/{_owner._selectedGemstone.MaxLevel.Level}";
                }

                _owner._fxProgressBar.SetProgressAnimated(_next.CurrentLevelExperienceLimit, _next.CurrentExperience, diffDuration);
                _owner._mainProgressBarValue.SetProgressAnimated(_next.CurrentLevelExperienceLimit, _next.CurrentExperience, diffDuration);
                // lastFx is true only when at least one level was gained, in which case the final
                // wait lasts 2.6 s longer so the slowed effects can finish; with no level-up the
                // wait is 2.6 + 0.25 s.
                additionalDuration = lastFx ? 2.6f : additionalDuration;
                yield return new WaitForSeconds(diffDuration + additionalDuration);
                // Unity's boolean check on these objects is false once they are destroyed, so a
                // destroyed effect is not touched.
                if (_progressFx)
                    _progressFx.StopAnimation();
                if (_progressDoneFx)
                    _progressDoneFx.StopAnimation();
                // Cleared before UpdateView, whose StopAnimation would otherwise try to stop this
                // coroutine from inside itself.
                _animationRoutined = null;
                _owner.UpdateView();
            }

            /// <summary>
            /// The value bar is reset to the before state even when no animation is running; the
            /// coroutine and both effects are stopped only when one is.
            /// </summary>
            public void Stop()
            {
                _owner._mainProgressBarValue.SetProgress(_current.CurrentLevelExperienceLimit, _current.CurrentExperience);
                if (!IsStarted()) return;
                _owner.StopCoroutine(_animationRoutined);
                _animationRoutined = null;
                if (_progressFx != null)
                    _progressFx.StopAnimation();
                if (_progressDoneFx != null)
                    _progressDoneFx.StopAnimation();
            }
        }
    }
}
