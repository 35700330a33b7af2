/*
 * Renders a carousel entry for a squad that has already been placed: owner name, power, a hero
 * slot and one slot per unit. A tooltip button shows only for the local player's own squad while
 * the clan war isn't finished. Unit slots are recycled through an internal stack between
 * refreshes, and the hero slot view is created once and then kept. Clicking a unit opens one unit
 * info dialog that this item holds and hides again when it is disabled or destroyed. Refresh must
 * run first, because every handler reads the stored item info.
 */
using System.Collections.Generic;
using Sh.Heroes;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI.Dialogs.ClanWars.Components;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarSquadItemPlaced : ClanWarSquadCarouselItemContent
    {
        [SerializeField]
        private ClanWarSquadUnitSlot _slotPrefab;
        
        [SerializeField]
        private HeroSlotView _heroSlotPrefab;
        
        [SerializeField]
        private Text _characterNick;
        
        [SerializeField]
        private Text _powerValue;
        
        [SerializeField]
        private HorizontalLayoutGroup _slotsLayout;

        [SerializeField]
        private RectTransform _tooltipButton;
        
        [SerializeField]
        private ScrollRect _unitsScroll;

        /// <summary>
        /// Unit slots currently shown, in squad order.
        /// </summary>
        private readonly IList<ClanWarSquadUnitSlot> _slots = new List<ClanWarSquadUnitSlot>();
        /// <summary>
        /// Inactive unit slots kept for reuse; Refresh moves every shown slot here and pops from it
        /// before it instantiates new ones.
        /// </summary>
        private readonly Stack<ClanWarSquadUnitSlot> _slotsPull = new Stack<ClanWarSquadUnitSlot>();

        private IClanWarSquadCarouselItemInfo _info;
        /// <summary>
        /// Hero slot view created on first need and afterwards only hidden or re-shown.
        /// </summary>
        private HeroSlotView _heroSlot;
        /// <summary>
        /// Unit info dialog opened by this item, kept so repeat clicks reuse it and so disabling or
        /// destroying the item can hide it.
        /// </summary>
        private UnitInfoDialog _unitInfoDialog;

        public override ClanWarSquadsCarousel.ClanWarSquadCarouselItemType GetItemType()
        {
            return ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Filled;
        }

        public override void Refresh(IClanWarSquadCarouselItemInfo info)
        {
            _info = info;
            _characterNick.text = info.SquadOwner.Name;
            _powerValue.text = info.GetPower().FormatInt();
            RefreshSlots();
            // The tooltip button leads to the remove action, so it shows only for the local
            // player's own squad and only while the war isn't finished.
            _tooltipButton.gameObject.SetActive(_info.SquadOwner.Id == Game.Id && !_info.IsFinishedClanWar);
        }

        protected void OnDestroy()
        {
            ClearUnitInfo();
        }

        /// <summary>
        /// Hides the held dialog and forgets it, so the next unit click opens a new one.
        /// </summary>
        private void ClearUnitInfo()
        {
            if (_unitInfoDialog != null)
            {
                _unitInfoDialog.Hide(true);
                _unitInfoDialog = null;
            }
        }

        /// <summary>
        /// Closing on disable keeps a unit dialog from outliving a hidden carousel item.
        /// </summary>
        private void OnDisable()
        {
            ClearUnitInfo();
        }

        public override void SetReplaceContentVisible(bool replaceContentVisible)
        {
            
        }

        private void RefreshSlots()
        {
            int totalSlots = 0;
            // Walking backwards leaves the first slot on top of the stack, so the next refresh
            // pops slots back in their earlier order.
            for(int i = _slots.Count - 1; i >= 0; --i)
            {
                _slots[i].gameObject.SetActive(false);
                _slotsPull.Push(_slots[i]);
            }
            _slots.Clear();
            if (_info.Squad.HasHero())
            {
                if (_heroSlot == null)
                {
                    _heroSlot = Instantiate(_heroSlotPrefab);
                }
                    
                var isFriendly = _info.SquadOwner.Id == Game.Id;

                var viewModel = new DefaultHeroSlotViewModel(_info.Squad.GetHero(), HeroSlotGeometryType.ClanWarsDefault);
                if (isFriendly)
                {
                    viewModel.SetOpenFriendlyImmutableDialogOnClickHandler();
                }
                else
                {
                    viewModel.SetOpenEnemyImmutableDialogOnClickHandler(HeroMainDialog.DefaultHeroDialogOwnerViewModel.Create(_info.SquadOwner.Name, _info.GetClan()));
                } 
                _heroSlot.SetViewModel(viewModel);
                _heroSlot.transform.SetParent(_slotsLayout.transform, false);
                // The hero view may already sit under the layout from an earlier refresh, so it is
                // moved to the front to stay ahead of the unit slots.
                _heroSlot.transform.SetAsFirstSibling();
                _heroSlot.gameObject.SetActive(true);
                // The hero counts toward totalSlots, so the scroll threshold below sees every
                // visible slot.
                ++totalSlots;
            }
            else if (_heroSlot != null)
            {
                // Without a hero the kept view is hidden rather than destroyed, ready for a later
                // squad that has one.
                _heroSlot.gameObject.SetActive(false);
            }
            
            foreach (var unitEntry in _info.Squad.GetUnits())
            {
                ClanWarSquadUnitSlot slot;
                // Pooled slots are used first; a new one is instantiated only when the pool is
                // empty.
                if (_slotsPull.Count > 0)
                {
                    slot = _slotsPull.Pop();
                }
                else
                {
                    slot = Instantiate(_slotPrefab);
                }

                slot.gameObject.SetActive(true);
                // Each slot gets the unit entry, the click callback, the owner id, the units pool
                // and a fresh appending stats-modifier container from the squad.
                slot.Init(unitEntry, OnUnitClicked, _info.SquadOwner.Id, _info.GetUnitsPool(), _info.Squad.CreateAppendingUnitStatsModifierContainer());
                // Reparenting appends at the end, so slots line up after the hero in squad order.
                slot.transform.SetParent(_slotsLayout.transform, false);
                _slots.Add(slot);
                ++totalSlots;
            }

            // Scrolling is enabled only above six slots; for example a hero plus six units is
            // seven and scrolls, while six units without a hero do not.
            UIUtils.SetScrollEnabledAndAlignedAndPreservePosition(totalSlots > 6, _unitsScroll, _slotsLayout);
        }

        private void OnUnitClicked(Unit unit)
        {
            if(_unitInfoDialog == null)
            {
                _unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
            }

            // The paging list is rebuilt from the current squad on every click; it uses the scaled
            // stats container, unlike the appending one given to the slots.
            var units = new List<Unit>();
            
            foreach (var unitEntry in _info.Squad.GetUnits())
            {
                // Чтобы вкладка в UnitInfoDialog перелистывала только юнитов из отряда, создаем для них отдельные обьекты с ID, которые стоят в отряде.
                units.Add(_info.GetUnitsPool().GetUnitOrCreateFor(unitEntry, _info.Squad.CreateScaledUnitStatsModifierContainer(), _info.SquadOwner.Id, true));
            }
            
            // Shows the clicked unit view-only, with the squad's units as the list to page
            // through.
            _unitInfoDialog.InitOnlyView(unit, false, units);
        }

        public void OnTooltipButtonClicked()
        {
            // The tooltip is placed at the button's world position under the nearest GuiBase above
            // this item and receives the remove callback from the item info.
            var tooltip = Main.Instance.GuiManager.ShowTooltip<ClanWarSquadPlacedTooltip>(GetComponentInParent<GuiBase>(), _tooltipButton.position);
            tooltip.Init(_info.OnRemoveAction);
        }
    }
}
