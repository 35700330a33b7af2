/*
 * Shows one extracted clan-war squad as a carousel entry. Init copies the owner's name, power and
 * level, desaturates the place button when the squad cannot be placed, and rebuilds the slot grid.
 * RefreshSlots reuses the layout's existing children, keeping an optional hero slot at index 0
 * with unit slots after it, and instantiates only the slots it lacks. A unit click opens a single
 * UnitInfoDialog that is reused and hidden on destroy. The place button hands Data back to its own
 * callback.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarExtractedSquadCarouselItem : CarouselItem<ClanWarExtractedSquadItemInfo>
    {
        [SerializeField] private ClanWarSquadUnitSlot _slotPrefab;
        [SerializeField] private HeroSlotView _heroSlotPrefab;
        [SerializeField] private Text _characterNick;
        [SerializeField] private Text _powerValue;
        [SerializeField] private ShiftingGridLayoutGroup _slotsLayout;
        [SerializeField] private Text _levelText;
        [SerializeField] private RectTransform _button;

        /// <summary>
        /// The first unit click opens this dialog and later clicks reuse it. OnDestroy hides it so
        /// it does not outlive the item.
        /// </summary>
        private UnitInfoDialog _unitInfoDialog;

        public override ClanWarExtractedSquadItemInfo Data { get; protected set; }

        public override void Init(ClanWarExtractedSquadItemInfo info)
        {
            Data = info;
            _characterNick.text = Data.Player.Name;
            _powerValue.text = StringUtils.FormatInt(Data.GetPower());
            _levelText.text = Data.Player.Level.ToString();

            // The button is only desaturated, not disabled, so OnButtonClicked can still fire when
            // placing is not allowed.
            Desaturation.SetDesaturated(_button.gameObject, !Data.CanPlace);
            RefreshSlots();
        }

        protected void OnDestroy()
        {
            if (_unitInfoDialog != null)
            {
                _unitInfoDialog.Hide(true);
                _unitInfoDialog = null;
            }
        }

        private void RefreshSlots()
        {
            Transform parent = _slotsLayout.transform;
            // Every child is hidden first, so slots left over from a larger previous squad stay
            // hidden. Only the slots reused below are turned back on.
            for (int i = 0; i < parent.childCount; i++)
            {
                parent.GetChild(i).gameObject.SetActive(false);
            }
            
            int createdSlots = 0;

            // A hero slot, if one exists, is expected at child 0. When that child is a unit slot,
            // GetComponent returns null.
            HeroSlotView heroSlot = (parent.childCount > 0) ? parent.GetChild(0).GetComponent<HeroSlotView>() : null;
            if (Data.GetSquad().HasHero())
            {
                if (heroSlot == null)
                {
                    heroSlot = GameObject.Instantiate(_heroSlotPrefab);
                    heroSlot.transform.SetParent(parent, false);
                    // Placing the new hero slot first keeps it at index 0, where the next refresh
                    // looks for it.
                    heroSlot.transform.SetAsFirstSibling();
                }

                DefaultHeroSlotViewModel model = new DefaultHeroSlotViewModel(Data.GetSquad().GetHero(), HeroSlotGeometryType.ClanWarsExtracted)
                        .SetFontSize(HeroSlotFontSize.VeryLarge)
                        .SetNameVisible(false);

                // The local player's hero opens the friendly read-only view. Any other owner's
                // hero opens the enemy view, labelled with that owner's name and clan.
                if (Data.Player.Id == Game.Id)
                {
                    model.SetOpenFriendlyImmutableDialogOnClickHandler();
                }
                else
                {
                    model.SetOpenEnemyImmutableDialogOnClickHandler(HeroMainDialog.DefaultHeroDialogOwnerViewModel.Create(Data.Player.Name, Data.GetClan()));
                }
                

                heroSlot.SetViewModel(model);

                heroSlot.gameObject.SetActive(true);

                createdSlots++;
            }
            else if (heroSlot != null)
            {
                // A hero slot kept from an earlier squad is hidden but not destroyed.
                heroSlot.gameObject.SetActive(false);
            }

            // Unit slots start at child 1 whenever a hero slot object exists, even an inactive
            // one, so a unit never lands on the hero object. For example, with a leftover hero
            // slot, no hero and 5 units, the units use children 1 to 5.
            bool wasCreatedFirst = heroSlot != null;
            for (int i = 0; i < Data.GetSquad().GetUnitsCount(); i++)
            {
                int objIndex = wasCreatedFirst ? i + 1 : i;
                ClanWarSquadUnitSlot slot;

                // When the needed index is past the last child, a new slot is instantiated and
                // appended to the end.
                if (objIndex >= parent.childCount)
                {
                    slot = GameObject.Instantiate(_slotPrefab);
                    slot.transform.SetParent(parent, false);
                }
                else
                {
                    slot = parent.GetChild(objIndex).GetComponent<ClanWarSquadUnitSlot>();
                }

                slot.gameObject.SetActive(true);


                slot.Init(
                    Data.GetSquad().GetUnitAtIndex(i),
                    OnUnitClicked,
                    Data.Player.Id,
                    Data.Pool,
                    Data.GetSquad().CreateAppendingUnitStatsModifierContainer());
                createdSlots++;
            }

            // Counted slots include the hero. Fewer than 7 gives 3 as the constraint count, and 7
            // or more gives 4: for example, a hero plus 6 units makes 7, which gives 4.
            _slotsLayout.constraintCount = createdSlots < 7 ? 3 : 4;
        }

        /// <summary>
        /// Builds a fresh list on every click, taking units from the pool with the scaled modifier
        /// container. The slots use the appending container instead.
        /// </summary>
        private List<Unit> CreateUnits()
        {
            List<Unit> result = new List<Unit>();

            foreach (UnitEntry entry in Data.GetSquad().GetUnits())
            {
                result.Add(
                    Data.Pool.GetUnitOrCreateFor(
                        entry,
                        Data.GetSquad().CreateScaledUnitStatsModifierContainer(),
                        Data.Player.Id,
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

            // Each click passes the clicked unit along with the whole squad, so the dialog can
            // show any of them.
            _unitInfoDialog.InitOnlyView(unit, false, CreateUnits());
        }

        /// <summary>
        /// Clear does nothing here, so slots and the dialog persist until RefreshSlots or
        /// OnDestroy.
        /// </summary>
        public override void Clear()
        {
        }

        public void OnButtonClicked()
        {
            // The whole info is passed back, so the handler knows which squad to place.
            Data.OnPlaceClickAction.Invoke(Data);
        }
    }
}
