/*
 * Renders a squad carousel entry that holds no squad. Each Refresh rebuilds a row of placeholder
 * slots and sets the place and move buttons from the stored item info. The click handlers read
 * that same stored info, so Refresh must run before any button is clicked. Each click checks
 * participation, restrictions and the editor lock in that order. It shows a red message for the
 * first check that fails, and only if all pass does it invoke the info's place or move callback
 * with the slot index.
 */
using Sh.UI;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarSquadItemEmpty : ClanWarSquadCarouselItemContent
    {
        [SerializeField]
        private GameObject _slotImage;

        [SerializeField]
        private HeroSlotView _heroSlotPrefab;

        [SerializeField]
        private HorizontalLayoutGroup _slotsLayout;

        [SerializeField]
        private ScrollRect _unitsScroll;

        [SerializeField]
        private RectTransform _placeSquadButton;

        [SerializeField]
        private RectTransform _moveSquadButton;

        /// <summary>
        /// Item info from the last Refresh; the button handlers and refresh steps all read it, so
        /// it stays null until Refresh has been called.
        /// </summary>
        private IClanWarSquadCarouselItemInfo _info;

        public override ClanWarSquadsCarousel.ClanWarSquadCarouselItemType GetItemType()
        {
            return ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Empty;
        }

        public override void Refresh(IClanWarSquadCarouselItemInfo info)
        {
            _info = info;
            RefreshSlots();
            RefreshButtons();
        }

        public override void SetReplaceContentVisible(bool replaceContentVisible)
        {
            
        }

        private void RefreshButtons()
        {
            // Outside edit mode exactly one of the two buttons shows: place before the squad was
            // placed, move after; in edit mode both are hidden.
            _placeSquadButton.gameObject.SetActive(!_info.SquadWasPlaced && !_info.ForEdit);
            _moveSquadButton.gameObject.SetActive(_info.SquadWasPlaced && !_info.ForEdit);
            // Both buttons look greyed unless restrictions pass, the editor lock is off and the
            // player can participate; the click handlers re-check the same three conditions and
            // say which one failed.
            Desaturation.SetEnabled(_placeSquadButton.gameObject, !(_info.RestrictionsPassed && !_info.LockedByEditor && _info.CanParticipateInClanWar));
            Desaturation.SetEnabled(_moveSquadButton.gameObject,  !(_info.RestrictionsPassed && !_info.LockedByEditor && _info.CanParticipateInClanWar));
        }

        private void RefreshSlots()
        {
            // Slots are destroyed and recreated on every refresh instead of being reused, so
            // nothing from an earlier item stays in the layout.
            UIUtils.DestroyChildren(_slotsLayout.transform);
            if (_info.ShouldShowEmptyHeroSlots())
            {
                var heroSlot = Instantiate(_heroSlotPrefab);
                heroSlot.SetViewModel(new EmptyHeroSlotViewModel(HeroSlotFrameType.PaleGreen, HeroSlotGeometryType.ClanWarsEmpty));
                heroSlot.transform.SetParent(_slotsLayout.transform, false);
            }
            // One placeholder image per allowed unit; a MaxUnitCount of zero or less adds none.
            for (int i = 0; i < _info.MaxUnitCount; ++i)
            {
                var slot = Instantiate(_slotImage);
                slot.transform.SetParent(_slotsLayout.transform, false);
                // Copies are activated explicitly so they show even when the template object
                // itself is inactive.
                slot.gameObject.SetActive(true);
            }
           
            // Scrolling turns on only above six children; for example a hero slot plus five
            // placeholders is six and stays fixed, while a hero plus six placeholders is seven and
            // scrolls.
            UIUtils.SetScrollEnabledAndAlignedAndPreservePosition(_slotsLayout.transform.childCount > 6, _unitsScroll, _slotsLayout);
        }

        public void OnPlaceSquadClicked()
        {
            // Checks run in a fixed order, so when several fail the player sees only the
            // participation message.
            if (!_info.CanParticipateInClanWar)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarPoint.CantParticipate"), Color.red);
                return;
            }

            if (!_info.RestrictionsPassed)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarPoint.PlaceSquad.RestrictionsNotPassed"), Color.red);
                return;
            }

            if (_info.LockedByEditor)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWar.MapUi.IsEditedByDesc"), Color.red);
                return;
            }

            // With a null callback the click does nothing once all checks pass.
            if (_info.OnPlaceAction != null)
            {
                _info.OnPlaceAction(_info.SlotIndex);
            }
        }

        public void OnMoveSquadClicked()
        {
            // Same check order and messages as the place handler; only the invoked callback
            // differs.
            if (!_info.CanParticipateInClanWar)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarPoint.CantParticipate"), Color.red);
                return;
            }
            
            if (!_info.RestrictionsPassed)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarPoint.PlaceSquad.RestrictionsNotPassed"), Color.red);
                return;
            }
            
            if (_info.LockedByEditor)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWar.MapUi.IsEditedByDesc"), Color.red);
                return;
            }
            
            if (_info.OnMoveAction != null)
            {
                _info.OnMoveAction(_info.SlotIndex);
            }
        }
    }
}
