/*
 * Runs the modification screen, where two gemstones placed in two slots, plus an optional gem
 * scroll, are sent for modification. Awake wires the drag-and-drop, tab and insert events. Init
 * clears the slots, rebuilds the gemstone and scroll lists and redraws the screen. The slot
 * contents are the shared state. CheckActive and the tooltip rules treat the first filled slot as
 * the target, and every add or remove path ends in UpdateView, which rebuilds the panels and the
 * chance text. Scroll counts in _gemScrolls change locally as a scroll enters or leaves its slot.
 * The insert button takes resources locally, sends the request and opens the result dialog, whose
 * close runs Init again.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Checkers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.Gemstones.Carousel;
using Sh.UnityUI.Dialogs.Gemstones.PageTabs;
using Sh.UnityUI.Dialogs.Tourney;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone
{
    public class ModificationGemstonePanel : GemstonesEnchantmentPanel
    {
        [SerializeField] private EnchantmentPageControl _tabsControl;
        [SerializeField] private GemCarousel _gemCarousel;
        [SerializeField] private GemstoneSlot _firstGemstoneSlot;
        [SerializeField] private GemstoneSlot _secondGemstoneSlot;
        [SerializeField] private GemScrollSlot _gemScrollSlot;
        [SerializeField] private GameObject _chanceInfo;
        [SerializeField] private Text _baseChanceValue;
        [SerializeField] private Text _newChanceValue;
        [SerializeField] private GameObject _newChanceArrow;
        [SerializeField] private GameObject _selectGemstonePanel;
        [SerializeField] private Text _secondTargetGemstoneNotFound;

        [SerializeField] private NewGemstonePanel _newGemstonePanel;
        [SerializeField] private DragItemBase _rightPanel;

        [SerializeField] private Text _warningLabel;
        [SerializeField] private GameObject _buyGemScrollsButton;

        /// <summary>
        /// Holds one entry per scroll type the player owns, with its count. These counts drop and
        /// rise as scrolls go into and come out of the slot. _gemScrollsRows groups the same
        /// objects, five to a row, for the carousel.
        /// </summary>
        private readonly List<GemScrollData> _gemScrolls = new List<GemScrollData>();
        private readonly IList<GemCarouselRowData> _gemScrollsRows = new List<GemCarouselRowData>();

        /// <summary>
        /// Gemstones at or above this rarity cannot be modified, so CheckActive,
        /// RefreshBeforeRender and the tooltip rules all rule them out first.
        /// </summary>
        private static readonly Rarity MAX_GEMSTONE_RARITY = Rarity.LEGENDARY;

        internal override EnchantmentPanelType Type { get { return EnchantmentPanelType.ModificationGemstone; } }

        private void Awake()
        {
            // Dropping on the right panel takes a gemstone or scroll back out of its slot.
            _rightPanel.SetDropAction(DropGemObjectOnRightSlot);
            // A drop is sent by slot, so a drop on the first slot always fills the first slot,
            // even if it is already taken.
            _firstGemstoneSlot.OnDropGemstone += (data, slot) => SelectGemstone(data, true);
            _secondGemstoneSlot.OnDropGemstone += (data, slot) => SelectGemstone(data, false);
            _gemScrollSlot.OnDropGemScroll += AddGemScrollInSlot;
            _gemScrollSlot.OnRemoveGemScroll += RemoveGemScrollFromSlot;
            _tabsControl.OnTabChanged += OnTabChanged;
            _newGemstonePanel.OnInsertButtonClick += OnInsertButtonClick;
        }

        internal override void Init(Rooms.Gemstomes.GemstonesRoom gemstonesRoom)
        {
            Init();
        }

        public override bool HasInfoAndBackButton()
        {
            return true;
        }

        public override void PrepareInfoTooltip(SimpleTooltipWithHeaderLeftAligned tooltip)
        {
            tooltip.Init(Localization.Get("LID.GemstonesDialog.ModificationGemstones.Tooltip.Caption"),
                Localization.Get("LID.GemstonesDialog.ModificationGemstones.Tooltip.Text"));
        }

        private void Init()
        {
            // The slots are cleared before the lists and the view are rebuilt, so no stale target
            // affects their active or transparent states.
            Reset();
            InitGemstones();
            InitGemScrolls();
            UpdateView();
            _tabsControl.ShowStonesTab();
        }

        private void Reset()
        {
            _firstGemstoneSlot.Clear();
            _secondGemstoneSlot.Clear();
            _gemScrollSlot.SetGemScroll(null);            
        }

        /// <summary>
        /// The target is the first slot's gemstone, otherwise the second slot's, or null when both
        /// are empty. Every compatibility rule compares against it.
        /// </summary>
        private GemstoneData GetTargetData()
        {
            if (_firstGemstoneSlot.Data != null)
                return _firstGemstoneSlot.Data;
            if(_secondGemstoneSlot.Data != null)
                return _secondGemstoneSlot.Data;
            return null;
        }

        /// <summary>
        /// The checks run in order. Maximum rarity and not-full experience rule a gemstone out
        /// first. One already in a slot, or marked selected, passes whatever its kind, and with no
        /// target every remaining gemstone passes. When excludeIfSecondStoneFromEquipment is true,
        /// a gemstone from equipment is refused if the target is also from equipment.
        /// ShouldAddUseButton passes false, so the use button still appears and SelectGemstone
        /// shows the warning instead.
        /// </summary>
        private bool CheckActive(GemstoneData gemstone, bool excludeIfSecondStoneFromEquipment)
        {
            //can't modify gemstone, rarity is the maximum
            if (gemstone.Gemstone.GetRarity() >= MAX_GEMSTONE_RARITY)
                return false;

            var targetGemstoneData = GetTargetData();

            if (!gemstone.IsOnMaxExperienceForCurrentLevel())
                //"filler" gemstone must be maximum by experience for current level
                return false;

            if (_firstGemstoneSlot.Data == gemstone ||
                _secondGemstoneSlot.Data == gemstone)
                return true;

            if (targetGemstoneData == null)
                return true;

            if (gemstone.IsSelected())
                return true;

            if (targetGemstoneData.Gemstone.Description.Id != gemstone.Gemstone.Description.Id)
                return false;

            return !excludeIfSecondStoneFromEquipment ||
                   !(targetGemstoneData.IsInEquipment() && gemstone.IsInEquipment());
        }

        public override void RefreshBeforeRender(GemstoneData gemstone)
        {
            // The flag is reset first, so gemstones at maximum rarity return with it false.
            gemstone.ShouldShowOutlineAndLevelValue = false;
            //can't modify gemstone, rarity is the maximum
            if (gemstone.Gemstone.GetRarity() >= MAX_GEMSTONE_RARITY)
                return;

            var targetGemstoneData = GetTargetData();
            // The outline and level appear only on gemstones of the target's type that still lack
            // experience. Example: a target with id 7 and a same-id gemstone at half experience is
            // outlined, while a full one or one with another id is not.
            gemstone.ShouldShowOutlineAndLevelValue = !gemstone.IsOnMaxExperienceForCurrentLevel() &&
                                                      targetGemstoneData != null &&
                                                      gemstone.Gemstone.Entry.GemstoneId ==
                                                      targetGemstoneData.Gemstone.Entry.GemstoneId;
        }

        public override bool ShouldRenderTransparent(GemstoneData gem)
        {
            // Gemstones that fail the strict check, which also rejects two from equipment, are
            // drawn transparent.
            return !CheckActive(gem, true);
        }

        public override bool IsDraggable(GemstoneData gem)
        {
            // A selected gemstone stays draggable even when the check fails, so it can still be
            // dragged back out.
            return CheckActive(gem, true) || gem.IsSelected();
        }

        public override bool ShouldAddUseButton(GemstoneData gem)
        {
            return CheckActive(gem, false);
        }

        public override bool ShouldShowSimpleTooltipOnClick(GemstoneData gemstone)
        {
            return GetLocalizedSimpleTooltipState(gemstone) != null;
        }

        public override string GetLocalizedSimpleTooltipText(GemstoneData gemstone)
        {
            return GetLocalizedSimpleTooltipState(gemstone);
        }

        /// <summary>
        /// Gives the reason a gemstone cannot be used. A different type comes before too little
        /// experience. It returns null, meaning no tooltip, for maximum rarity or when neither
        /// reason applies.
        /// </summary>
        [CanBeNull]
        private string GetLocalizedSimpleTooltipState(GemstoneData gemstone)
        {
            //can't modify gemstone, rarity is the maximum
            if (gemstone.Gemstone.GetRarity() >= MAX_GEMSTONE_RARITY)
                return null;

            var targetGemstoneData = GetTargetData();
            if (targetGemstoneData != null && gemstone.Gemstone.Entry.GemstoneId != targetGemstoneData.Gemstone.Entry.GemstoneId)
                return Localization.Get("LID.GemstoneView.AnotherTypeGemstoneTooltip");
            if (!gemstone.IsOnMaxExperienceForCurrentLevel())
                return Localization.Get("LID.GemstoneView.UpgradeGemstoneTooltip");
            return null;
        }

        /// <summary>
        /// Rebuilds the scroll list from the player's current resources and skips types with a
        /// count of 0. Each rebuild makes new objects and subscribes the select and remove handlers
        /// on them.
        /// </summary>
        private void InitGemScrolls()
        {
            _gemScrolls.Clear();
            _gemScrollsRows.Clear();

            var gemScrolls = new List<GemDragItemData>();

            IList<ResourceType> resources = ResourceTypeExtensions.GetGemScrollsCollection();
            foreach (var resource in resources)
            {
                var count = Game.Instance.Location.OurResources.Current[resource];
                if (count == 0) continue;

                var gemscroll = new GemScrollData(resource, count);
                gemscroll.State = GemScrollData.StateType.Active;
                gemscroll.OnSelect += AddGemScrollInSlot;
                gemscroll.OnRemove += RemoveGemScrollFromSlot;
                _gemScrolls.Add(gemscroll);

                gemScrolls.Add(gemscroll);

                // Rows are cut at five items. For example, 7 owned types give one row of 5 here
                // and a row of 2 after the loop.
                if (gemScrolls.Count == 5)
                {
                    _gemScrollsRows.Add(new GemCarouselRowData(gemScrolls));
                    gemScrolls = new List<GemDragItemData>();
                }
            }

            // Adds the last, partly filled row, if there is one.
            if (gemScrolls.Any())
                _gemScrollsRows.Add(new GemCarouselRowData(gemScrolls));
        }

        private void OnTabChanged(EnchantmentPageControl.InventoryTab tab)
        {
            if (tab == EnchantmentPageControl.InventoryTab.Gemstone)
            {
                _gemCarousel.RefreshWithNewData(GemstonesRows, CarouselRefreshStrategy.ScrollToBegin);
                // The empty-list warning shows only when the chosen tab has no rows. Its text is
                // set either way.
                _warningLabel.gameObject.SetActive(GemstonesRows.Count == 0);
                _warningLabel.text = Localization.Get("LID.ModificationGemstones.Gemstones.Empty");
            }
            else if (tab == EnchantmentPageControl.InventoryTab.GemScroll)
            {
                _gemCarousel.RefreshWithNewData(_gemScrollsRows, CarouselRefreshStrategy.ScrollToBegin);
                _warningLabel.gameObject.SetActive(_gemScrollsRows.Count == 0);
                _warningLabel.text = Localization.Get("LID.ModificationGemstones.GemScrolls.Empty");
            }
        }

        /// <summary>
        /// Hides every optional panel first, then shows only those for the current slots. With no
        /// gemstone it shows the selection prompt. With one it shows the chance and the
        /// missing-second-gemstone note. With two it shows the new gemstone preview. The buy-scroll
        /// button shows only while the scroll slot is empty.
        /// </summary>
        private void UpdateView()
        {
            _gemCarousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
            _chanceInfo.SetActive(false);
            _selectGemstonePanel.SetActive(false);
            _newGemstonePanel.gameObject.SetActive(false);
            _secondTargetGemstoneNotFound.gameObject.SetActive(false);
            _buyGemScrollsButton.SetActive(_gemScrollSlot.Data == null);

            if (_firstGemstoneSlot.Data == null && _secondGemstoneSlot.Data == null)
            {
                _selectGemstonePanel.SetActive(true);
                return;
            }
            _chanceInfo.SetActive(true);

            // The base chance comes from the first slot's description, otherwise the second's, as
            // a whole percent. For example, 0.35 gives 35.
            var chance = _firstGemstoneSlot.Data != null ?
                MathUtils.RoundToInt(_firstGemstoneSlot.Data.Gemstone.Description.BaseModifyChance * 100f) :
                    _secondGemstoneSlot.Data != null ? MathUtils.RoundToInt(_secondGemstoneSlot.Data.Gemstone.Description.BaseModifyChance * 100f) : 0;

            _baseChanceValue.text = string.Format("{0}%", StringUtils.FormatInt(chance));
            _newChanceArrow.SetActive(_gemScrollSlot.Data != null);
            _newChanceValue.gameObject.SetActive(_gemScrollSlot.Data != null);

            if (_gemScrollSlot.Data != null)
            {
                var gemscrollChance = DataHelper.Gemstones.GetGemScrollChance(_gemScrollSlot.Data.GemScroll.Type);
                // The scroll bonus is added and capped at 100. For example, a base of 80 plus a
                // scroll chance of 0.3 gives 110, shown as 100%.
                var newChance = Mathf.Min(100, chance + MathUtils.RoundToInt(gemscrollChance.Chance * 100f));
                _newChanceValue.text = string.Format("{0}%", StringUtils.FormatInt(newChance));
            }

            // Either single-slot case shows the same note asking for a second gemstone.
            if (_firstGemstoneSlot.Data != null &&
                _secondGemstoneSlot.Data == null)
            {
                _secondTargetGemstoneNotFound.gameObject.SetActive(true);
            }
            else if (_firstGemstoneSlot.Data == null &&
                     _secondGemstoneSlot.Data != null)
            {
                _secondTargetGemstoneNotFound.gameObject.SetActive(true);
            }

            if (_firstGemstoneSlot.Data != null &&
                _secondGemstoneSlot.Data != null)
            {
                _newGemstonePanel.gameObject.SetActive(true);
                // The preview uses the first slot's description to find the next rarity.
                var nextRarity = DataHelper.Gemstones.GetNextGemstoneRarity(_firstGemstoneSlot.Data.Gemstone.Description);
                _newGemstonePanel.Init(_firstGemstoneSlot.Data, nextRarity);
            }
        }

        /// <summary>
        /// A scroll goes into the slot only when both gemstones are placed; otherwise the view is
        /// just redrawn. A scroll already there is returned first so its count is restored. The
        /// slot gets a new item with a count of 1, and the matching list entry loses one.
        /// </summary>
        private void AddGemScrollInSlot(GemDragItemData data)
        {
            var gemScroll = (GemScrollData)data;
            if (_firstGemstoneSlot.Data != null && _secondGemstoneSlot.Data != null)
            {
                if (_gemScrollSlot.Data != null)
                {
                    RemoveGemScrollFromSlot(_gemScrollSlot.Data);
                }
                var sendGemScroll = _gemScrolls.FirstOrDefault(s => s.GemScroll.Type == gemScroll.GemScroll.Type);
                if (sendGemScroll != null) sendGemScroll.GemScroll.Count--;
                _gemScrollSlot.SetGemScroll(new GemScrollData(gemScroll.GemScroll.Type, 1));
            }
            UpdateView();
        }

        /// <summary>
        /// Puts one back on the list entry of the same type as the scroll removed. Nothing changes
        /// if the slot is already empty.
        /// </summary>
        private void RemoveGemScrollFromSlot(GemDragItemData data)
        {
            var gemScrollData = (GemScrollData)data;
            if (_gemScrollSlot.Data != null)
            {
                var sendGemScroll = _gemScrolls.FirstOrDefault(s => s.GemScroll.Type == gemScrollData.GemScroll.Type);
                if (sendGemScroll != null) sendGemScroll.GemScroll.Count++;
                _gemScrollSlot.SetGemScroll(null);
            }
            UpdateView();
        }

        /// <summary>
        /// Fills the first empty slot. If both slots are full, the selection is ignored.
        /// </summary>
        protected override void SelectGemstone(GemDragItemData data)
        {
            var gemstoneData = (GemstoneData)data;
            if (_firstGemstoneSlot.Data == null)
            {
                SelectGemstone(gemstoneData, true);
            }
            else if (_secondGemstoneSlot.Data == null)
            {
                SelectGemstone(gemstoneData, false);
            }
        }

        protected override void RemoveGemstone(GemDragItemData data)
        {
            var gemstoneData = (GemstoneData)data;
            if (_firstGemstoneSlot.Data == gemstoneData)
            {
                RemoveGemstone(gemstoneData, _firstGemstoneSlot);
            }
            else if (_secondGemstoneSlot.Data == gemstoneData)
            {
                RemoveGemstone(gemstoneData, _secondGemstoneSlot);    
            }
        }

        private void SelectGemstone(GemstoneData gemstoneData, bool toFirstSlot)
        {
            // The other slot is used both for the two-from-equipment check and for moving a
            // gemstone from one slot to the other.
            var targetSlot = toFirstSlot ? _firstGemstoneSlot : _secondGemstoneSlot;
            var notTargetSlot = toFirstSlot ? _secondGemstoneSlot : _firstGemstoneSlot;
            // Two gemstones from equipment cannot be paired, so a warning is shown. The same
            // gemstone moving between slots is allowed.
            if (gemstoneData.IsInEquipment() && notTargetSlot.Data != null && notTargetSlot.Data.IsInEquipment() && !ReferenceEquals(notTargetSlot.Data, gemstoneData))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ModificationGemstones.StoneFromEquipmentWarning2"));
                return;
            }
            // The gemstone being replaced goes back to the active state before the new one takes
            // the slot.
            if (targetSlot.Data != null)
            {
                var dropItem = targetSlot.Data;
                RemoveGemstone(dropItem, targetSlot);
            }
            // If the gemstone is already in the other slot it is moved, so it never sits in both.
            if (notTargetSlot.Data == gemstoneData)
            {
                RemoveGemstone(gemstoneData, notTargetSlot);
            }

            gemstoneData.SetState(GemstoneData.StateType.Selected);
            targetSlot.SetGemstone(gemstoneData);
            UpdateView();
            // Once both slots are full, the scrolls tab opens as the next step.
            if (_firstGemstoneSlot.Data != null && _secondGemstoneSlot.Data != null)
            {
                _tabsControl.ShowScrollsTab();
            }
        }

        /// <summary>
        /// Returns the gemstone to the active state and empties its slot. When both slots end up
        /// empty, the scroll slot is emptied too. Going from two gemstones to one switches back to
        /// the stones tab.
        /// </summary>
        private void RemoveGemstone(GemstoneData gemstoneData, GemstoneSlot slot)
        {
            gemstoneData.SetState(GemstoneData.StateType.Active);
            // This is read before the slot is cleared, so the later check can tell that the screen
            // went from two gemstones to fewer.
            var selectAllStones = _firstGemstoneSlot.Data != null && _secondGemstoneSlot.Data != null;
            slot.Clear();

            if (_firstGemstoneSlot.Data == null && _secondGemstoneSlot.Data == null)
            {
                _gemScrollSlot.SetGemScroll(null);
            }      
            if (selectAllStones)
            {
                if (_firstGemstoneSlot.Data == null || _secondGemstoneSlot.Data == null)
                {
                    _tabsControl.ShowStonesTab();
                }
            }
            UpdateView();
        }

        /// <summary>
        /// Handles drops on the right panel. A gemstone that sits in a slot is removed from it, and
        /// a scroll is removed only if it is in the selected state. It returns true only when
        /// something was removed.
        /// </summary>
        private bool DropGemObjectOnRightSlot(DragItemBase dropItem, DragItemBase itemBase)
        {
            var dragItem = dropItem as GemDragItem;
            if (dragItem == null) return false;

            if (dragItem.Type == GemDragItem.GemDragItemType.Gemstone)
            {
                var gemstoneData = dragItem.GemstoneView.GemstoneData;
                if (_firstGemstoneSlot.Data == gemstoneData)
                {
                    RemoveGemstone(gemstoneData, _firstGemstoneSlot);
                    return true;
                }
                if (_secondGemstoneSlot.Data == gemstoneData)
                {
                    RemoveGemstone(gemstoneData, _secondGemstoneSlot);
                    return true;
                }
            }
            else if (dragItem.Type == GemDragItem.GemDragItemType.GemScroll &&
                     dragItem.GemScrollView.ScrollData.State == GemScrollData.StateType.Selected)
            {
                RemoveGemScrollFromSlot(dragItem.GemScrollView.ScrollData);
                _gemScrollSlot.SetGemScroll(null);
                return true;
            }
            return false;
        }

        private void OnInsertButtonClick()
        {
            // The gemstone that is kept is the second slot's if that one is in equipment,
            // otherwise the first's. The other one is the gemstone consumed and sent by storage
            // index.
            var ourGemstone = _secondGemstoneSlot.Data.IsInEquipment() ? _secondGemstoneSlot.Data : _firstGemstoneSlot.Data;
            var foreignGemstone = _secondGemstoneSlot.Data.IsInEquipment() ? _firstGemstoneSlot.Data : _secondGemstoneSlot.Data;

            if (ourGemstone.IsInEquipment() && foreignGemstone.IsInEquipment())
            {
                Logger.Error("ModificationGemstonePanel.OnInsertButtonClick both gemstones is from equipment");
                return;
            }

            // Only the first value of the kept gemstone's modification price is checked and
            // deducted.
            var resources = new Sh.Settings.Resources(new List<Sh.Settings.Resources.Types.ResourceValue>() { ourGemstone.Gemstone.Description.ModifyPrice.ValuesList[0] });
            // This method is handed to the checker as well. When resources are short, the method
            // stops here.
            if(!ComplexChecker.CheckAndShowDialog(CheckerCaseFactory.CreateForHasEnoughResources(ResourcesCollection.CreateFromData(resources)), OnInsertButtonClick))
                return;
            // The scroll and the price are taken from local resources before the request is sent.
            ResourceType? gemScrollType = null;
            if (_gemScrollSlot.Data != null)
            {
                gemScrollType = _gemScrollSlot.Data.GemScroll.Type;
                Game.Instance.Location.OurResources.DeltaResources(gemScrollType.Value, -1);
            }
            foreach (var resourceValue in resources.ValuesList)
            {
                Game.Instance.Location.OurResources.DeltaResources(resourceValue.Type, -resourceValue.Value);
            }

            GemstonesCommands.SendGemstoneModificationRequest(ourGemstone, foreignGemstone.Gemstone.Index, gemScrollType);
            var dialog = Main.Instance.GuiManager.ShowDialog<ModificationGemstoneResultDialog>();
            dialog.Init(ourGemstone, foreignGemstone, ProccessGemstoneModificationResult);
            // Closing the result dialog runs Init, which rebuilds the slots and lists from the new
            // resources.
            dialog.OnClose += Init;
        }

        /// <summary>
        /// Applies a result to storage. The consumed second gemstone is removed, and the first is
        /// replaced by gemstonesList[0]. A second entry, which a failed result supplies, is added
        /// as a new stored gemstone.
        /// </summary>
        private void ProccessGemstoneModificationResult(GemstoneData firstGemstone, GemstoneData secondGemstone, IList<GemstoneEntry> gemstonesList)
        {
            Logger.Log("[STORAGE_OPERATION] gemstone modification result");
            Game.Instance.Location.Storage.Remove(secondGemstone.Gemstone.Index, 1);
            EquipmentEntry itemEntry;
            ReplaceGemstoneItem(firstGemstone, gemstonesList[0], out itemEntry);
            if (gemstonesList.Count == 2)
            {
                var storedGemstone = StoredItemFactory.CreateGemstoneCandidate(gemstonesList[1], 1);
                Game.Instance.Location.Storage.Add(storedGemstone);
            }
        }
        
        /// <summary>
        /// After a purchase, the scroll list is rebuilt to take in the new count. If both gemstones
        /// are placed, the bought scroll type goes straight into the scroll slot.
        /// </summary>
        public void OnBuyGemScrollClicked()
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<GemScrollPurchaseDialog>();
            dialog.OnBuyComplete += gemscroll =>
            {
                InitGemScrolls();
                UpdateView();

                var newGemScrollData = _gemScrolls.FirstOrDefault(element => element.GemScroll.Type == gemscroll);
                if (_firstGemstoneSlot.Data != null && _secondGemstoneSlot.Data != null && newGemScrollData != null)
                {
                    AddGemScrollInSlot(newGemScrollData);
                }
            };
        }
    }
}
