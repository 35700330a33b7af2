/*
 * Shows a placed squad that can be edited. Refresh stores the info, shows the owner's name and
 * power, rebuilds the slot row with the hero first when present and then one slot per unit, and
 * reveals the menu button. That button opens an edit tooltip wired to the info's extract and
 * replace handlers, and it is hidden while the replace overlay is visible. Unit clicks reuse a
 * single UnitInfoDialog.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.ClanWars.Components;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarSquadItemEditable : ClanWarSquadCarouselItemContent
    {
        [SerializeField] private ClanWarSquadUnitSlot _slotPrefab;
        [SerializeField] private HeroSlotView _heroSlotPrefab;
        [SerializeField] private Text _characterNick;
        [SerializeField] private Text _powerValue;
        [SerializeField] private HorizontalLayoutGroup _slotsLayout;
        [SerializeField] private RectTransform _tooltipButton;
        [SerializeField] private ScrollRect _unitsScroll;

        /// <summary>
        /// This holds the info from the last Refresh. Clicks and the menu read it, so Refresh must
        /// come first.
        /// </summary>
        private IClanWarSquadCarouselItemInfo _info;
        private UnitInfoDialog _unitInfoDialog;

        protected void OnDestroy()
        {
            if (_unitInfoDialog != null)
            {
                _unitInfoDialog.Hide(true);
                _unitInfoDialog = null;
            }
        }

        public override ClanWarSquadsCarousel.ClanWarSquadCarouselItemType GetItemType()
        {
            return ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Editable;
        }

        public override void Refresh(IClanWarSquadCarouselItemInfo info)
        {
            _info = info;
            _characterNick.text = info.SquadOwner.Name;
            _powerValue.text = StringUtils.FormatInt(info.GetPower());

            RefreshSlots();

            // Refresh always shows the button. The carousel item re-hides it afterwards through
            // SetReplaceContentVisible while the overlay is up.
            _tooltipButton.gameObject.SetActive(true);
        }

        public override void SetReplaceContentVisible(bool replaceContentVisible)
        {
            _tooltipButton.gameObject.SetActive(!replaceContentVisible);
        }

        private void RefreshSlots()
        {
            // Every refresh destroys and recreates all slots instead of reusing them.
            UIUtils.DestroyChildren(_slotsLayout.transform);

            if (_info.Squad.HasHero())
            {
                HeroSlotView heroSlot = Instantiate(_heroSlotPrefab);
                // The hero always opens the friendly read-only view, whoever owns the squad.
                heroSlot.SetViewModel(new DefaultHeroSlotViewModel(_info.Squad.GetHero(), HeroSlotGeometryType.ClanWarsDefault).SetOpenFriendlyImmutableDialogOnClickHandler());
                heroSlot.transform.SetParent(_slotsLayout.transform, false);
            }

            foreach (UnitEntry unitEntry in _info.Squad.GetUnits())
            {
                ClanWarSquadUnitSlot emptySlot = Instantiate(_slotPrefab);
                // The slots receive the appending modifier container, while the dialog's units in
                // CreateUnits get the scaled one.
                emptySlot.Init(unitEntry, OnUnitClicked, _info.SquadOwner.Id, _info.GetUnitsPool(), _info.Squad.CreateAppendingUnitStatsModifierContainer());
                emptySlot.transform.SetParent(_slotsLayout.transform, false);
            }

            // The hero slot counts toward the limit: a hero plus 6 units makes 7 children, which
            // is more than 6, so the row scrolls.
            var roundVisible = _slotsLayout.transform.childCount > 6;
            UIUtils.SetScrollEnabledAndAlignedAndPreservePosition(roundVisible, _unitsScroll, _slotsLayout);
        }

        /// <summary>
        /// A new list is drawn from the pool on each click.
        /// </summary>
        private List<Unit> CreateUnits()
        {
            List<Unit> result = new List<Unit>();

            foreach (var entry in _info.Squad.GetUnits())
            {
                result.Add(_info.GetUnitsPool().GetUnitOrCreateFor(entry,
                    _info.Squad.CreateScaledUnitStatsModifierContainer(),
                    _info.SquadOwner.Id,
                    true));
            }

            return result;
        }

        private void OnUnitClicked(Unit unit)
        {
            if (_unitInfoDialog == null)
            {
                _unitInfoDialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
            }

            _unitInfoDialog.InitOnlyView(unit, false, CreateUnits());
        }

        public void OnMenuButtonClicked()
        {
            // The tooltip opens at the button's position, under the nearest GuiBase ancestor.
            ClanWarSquadEditTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<ClanWarSquadEditTooltip>(
                GetComponentInParent<GuiBase>(),
                _tooltipButton.transform.position);
            
            // The tooltip receives the slot index together with the extract and replace handlers,
            // so it can act on this slot.
            tooltip.Init(_info.SlotIndex, _info.OnExtractAction, _info.OnReplaceAction);
        }
    }
}
