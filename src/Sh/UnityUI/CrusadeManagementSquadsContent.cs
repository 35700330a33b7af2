/*
 * Builds and maintains the crusade management squad screen: a row with the hero view and one slot
 * per squad position, and a reserve column of substitute units. UpdateView rebuilds both from the
 * crusade's unit collections on Init and whenever Units.Updated fires. Drags, drops, tooltip
 * actions and a two-step "use" selection always ask the crusade model first through its Try
 * methods. Only when the model accepts is each affected slot re-initialised in place, and power,
 * layout and labels are refreshed. Each slot gets one of three callback sets by state: filled,
 * dead reserve, or empty squad position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Crusade;
using Sh.Heroes;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class CrusadeManagementSquadsContent : MonoBehaviour
    {
        [SerializeField]
        private CrusadeManagementSquadUnitSlot _unitSlotPrefab = null;
        [SerializeField]
        private HeroSlotView _heroSlotPrefab = null;
        [SerializeField]
        private HorizontalLayoutGroup _squadContainer = null;
        [SerializeField]
        private ScrollRect _squadContainerScroll = null;
        [SerializeField]
        private RectTransform _substitutionsContainer = null;
        [SerializeField]
        private GameObject _noSubsLabel = null;
        [SerializeField]
        private CrusadeManagementPlayerInfo _ourInfo = null;
        [SerializeField]
        private CrusadeManagementClickInterceptor _clickInterceptor = null;
        [SerializeField]
        private GameObject _promoFreeLabel = null;
        /// <summary>
        /// Filled in index order by UpdateView, so _activeSlots[i] is the slot whose Index is i.
        /// </summary>
        private readonly List<CrusadeManagementSquadUnitSlot> _activeSlots = new List<CrusadeManagementSquadUnitSlot>();
        /// <summary>
        /// How many reserve slots fit in one column before the container is pinned to the left.
        /// </summary>
        [SerializeField]
        private int _reserveColumnLimit = 4;

        /// <summary>
        /// List order is the order slots were added; display order comes from sibling order, which
        /// SortReserveItems sets.
        /// </summary>
        private readonly List<CrusadeManagementSquadUnitSlot> _reserveSlots = new List<CrusadeManagementSquadUnitSlot>();
        /// <summary>
        /// Set only while waiting for the player to click a squad slot after choosing "use" on a
        /// reserve unit with no free squad position; null otherwise.
        /// </summary>
        private CrusadeManagementSquadUnitSlot _reservedItemToActivate;
        private CrusadeEntityManager _crusade;

        private UnitsPool _unitsPool;
        private BattleUnitsPool _battleUnitsPool;
        /// <summary>
        /// Used for filled slots: a click opens the tooltip, and dragging highlights possible
        /// targets.
        /// </summary>
        private CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot> DefaultSlotCallbacks { get; set; }
        /// <summary>
        /// Used for dead reserve units: a click goes straight to the info dialog and dragging is
        /// not wired to start.
        /// </summary>
        private CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot> InactiveSlotCallbacks { get; set; }
        /// <summary>
        /// Used for empty squad positions: a click does nothing, but drag end and drop failure are
        /// still handled.
        /// </summary>
        private CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot> EmptySlotCallbacks { get; set; }

        private void OnEnable()
        {
            Main.Instance.Session.CrusadeManager.Active.Shop.MercenaryBought += UpdatePromoContent;
            // UpdateView reads _crusade, so Init has to have run before the first Units.Updated
            // event arrives.
            Main.Instance.Session.CrusadeManager.Active.Units.Updated += UpdateView;
        }

        private void OnDisable()
        {
            Main.Instance.Session.CrusadeManager.Active.Shop.MercenaryBought -= UpdatePromoContent;
            Main.Instance.Session.CrusadeManager.Active.Units.Updated -= UpdateView;
        }

        public void Init(CrusadeEntityManager activeCrusade, UnitsPool unitsPool, BattleUnitsPool battleUnitsPool)
        {
            // Callback sets are created before UpdateView, because every slot built there is given
            // one of them.
            DefaultSlotCallbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot>(OnItemClicked, OnStartDrag, OnEndDrag, OnItemDropFailed);
            InactiveSlotCallbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot>(ShowInfoDialog, null, OnEndDrag, OnItemDropFailed);
            EmptySlotCallbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSquadUnitSlot>(null, null, OnEndDrag, OnItemDropFailed);
            _crusade = activeCrusade;
            _unitsPool = unitsPool;
            _battleUnitsPool = battleUnitsPool;
            UpdateView();
        }

        private void UpdateView()
        {
            // The child count before the rebuild is kept, so the scroll helper can be told whether
            // the row size changed.
            int previousCount = _squadContainer.transform.childCount;
            UIUtils.DestroyChildren(_squadContainer.transform);
            _activeSlots.Clear();
            if (_crusade.Units.GetHero() != null)
            {
                HeroSlotView heroSlotView = Instantiate(_heroSlotPrefab);
                heroSlotView.transform.SetParent(_squadContainer.transform);
                heroSlotView.transform.localScale = Vector3.one;
                heroSlotView.SetViewModel(new DefaultHeroSlotViewModel(
                    _crusade.Units.GetHero(),
                    HeroSlotGeometryType.CrusadeManagementPlayer)
                    .SetDesaturated(_crusade.Units.AllUnitsDead())
                    .SetNameVisible(false)
                    .SetOpenFriendlyImmutableDialogOnClickHandler());
            }

            var activeUnits = _crusade.Units.GetActiveCrusadeUnits();
            for (int i = 0; i < _crusade.Units.ActiveUnitSlotCount; i++)
            {
                var slotItem = Instantiate(_unitSlotPrefab);
                slotItem.transform.SetParent(_squadContainer.transform);
                slotItem.transform.localScale = Vector3.one;
                slotItem.SetDropAction(OnItemDrop);
                if (activeUnits.ContainsKey(i))
                {
                    slotItem.SetDraggable(true);
                    slotItem.Init(i, activeUnits[i], _crusade.Units.GetHero(), false, false, DefaultSlotCallbacks);
                }
                else
                {
                    slotItem.SetDraggable(false);
                    slotItem.Init(i, null, null, false, false, EmptySlotCallbacks);
                }
                _activeSlots.Add(slotItem);
            }
            // The hero view counts as a child, so scrolling turns on past five children: a hero
            // plus five squad slots gives six children and enables it.
            UIUtils.SetScrollEnabledAndAligned(_squadContainer.transform.childCount > 5,
                _squadContainerScroll, _squadContainer, previousCount == _squadContainer.transform.childCount);

            UIUtils.DestroyChildren(_substitutionsContainer);
            _reserveSlots.Clear();
            var reserveUnits = _crusade.Units.GetReserveCrusadeUnits();
            foreach (var item in reserveUnits)
            {
                var slotItem = Instantiate(_unitSlotPrefab);
                slotItem.transform.SetParent(_substitutionsContainer);
                slotItem.transform.localScale = Vector3.one;
                var isDead = item.Value.IsDead;
                slotItem.SetDropAction(OnItemDrop);
                slotItem.SetDraggable(!isDead);
                // Dead reserve units can't be dragged and get the inactive callbacks, so clicking
                // them only opens the info dialog.
                slotItem.Init(item.Key, item.Value, _crusade.Units.GetHero(), true, false, isDead ? InactiveSlotCallbacks : DefaultSlotCallbacks);
                _reserveSlots.Add(slotItem);
            }
            SortReserveItems();
            UpdateLayout();
            // The reserve container is moved back to its anchor after the pivot and anchors may
            // have been changed by UpdateLayout.
            _substitutionsContainer.anchoredPosition = Vector2.zero;
            UpdateNoSubsLabel();
            _ourInfo.UpdatePower(_crusade.Units.CalculateActiveUnitsPower());
            UpdatePromoContent();
        }

        private void UpdatePromoContent()
        {
            _promoFreeLabel.SetActive(_crusade.Shop.HasPromoMercenaryAvailable());
        }

        private void UpdateLayout()
        {
            // With the default limit of 4, five reserve slots pin the container to the left middle
            // edge; four or fewer keep it centered.
            if (_reserveSlots.Count > _reserveColumnLimit)
            {
                _substitutionsContainer.pivot = new Vector2(0, 0.5f);
                _substitutionsContainer.anchorMin = _substitutionsContainer.anchorMax = new Vector2(0, 0.5f);
            }
            else
            {
                _substitutionsContainer.pivot = new Vector2(0.5f, 0.5f);
                _substitutionsContainer.anchorMin = _substitutionsContainer.anchorMax = new Vector2(0.5f, 0.5f);
            }
        }

        private void OnItemDropFailed(CrusadeManagementSquadUnitSlot slotItem)
        {
            // Only squad units react to a failed drop: dropping one outside any valid target sends
            // it to the reserve, while a reserve slot dropped nowhere stays put.
            if (!slotItem.IsSubstitution)
                RemoveActiveSlotItem(slotItem);
        }

        private void OnStartDrag(CrusadeManagementSquadUnitSlot slot)
        {
            // Dragging a reserve unit highlights squad slots and dragging a squad unit highlights
            // reserve slots; empty squad positions are included, dead units are skipped.
            var slotsToCompare = slot.IsSubstitution ? _activeSlots : _reserveSlots;
            foreach (var item in slotsToCompare)
            {
                if (item == slot || (item.Unit != null && item.Unit.IsDead))
                    continue;

                item.SetTroubledAnimation(true);
            }
        }

        private void OnEndDrag(CrusadeManagementSquadUnitSlot slot)
        {
            // Every slot in both groups is cleared, whichever group the drag started from.
            foreach (var item in _activeSlots)
            {
                item.SetTroubledAnimation(false);
            }

            foreach (var item in _reserveSlots)
            {
                item.SetTroubledAnimation(false);
            }
        }

        private void SortReserveItems()
        {
            // Every reserve slot holds a unit, so Unit and Id are never null here; each slot is
            // matched back to its sorted unit by Id, which assumes Ids are unique.
            var sortedSlots = _reserveSlots.Select(s => s.Unit).ToList();
            sortedSlots.Sort(SortReserveUnits);
            foreach (var unit in sortedSlots)
            {
                // Moving each slot to the end in sorted order leaves the siblings in exactly the
                // sorted order.
                _reserveSlots.First(r => r.Unit.Id == unit.Id).transform.SetAsLastSibling();
            }
        }

        /// <summary>
        /// Order is living mercenaries, living non-mercenaries, dead non-mercenaries, then dead
        /// mercenaries, with Id breaking ties. Example: living merc Id 7, living unit Id 2, dead
        /// merc Id 1, dead unit Id 3 sort to 7, 2, 3, 1.
        /// </summary>
        private int SortReserveUnits(CrusadeUnitWrapper x, CrusadeUnitWrapper y)
        {
            if (x.IsDead && y.IsDead)
            {
                if (x.IsMercenary && y.IsMercenary)
                    return CompareById(x, y);

                if (x.IsMercenary)
                    return 1;

                if (y.IsMercenary)
                    return -1;

                return CompareById(x, y);
            }

            if (x.IsDead)
                return 1;

            if (y.IsDead)
                return -1;

            if (x.IsMercenary && y.IsMercenary)
                return CompareById(x, y);

            if (x.IsMercenary)
                return -1;

            if (y.IsMercenary)
                return 1;

            return CompareById(x, y);
        }

        private int CompareById(CrusadeUnitWrapper x, CrusadeUnitWrapper y)
        {
            return x.Id.CompareTo(y.Id);
        }

        private void OnItemClicked(CrusadeManagementSquadUnitSlot slotItem)
        {
            if (slotItem.Unit == null)
                return;

            // Reserve units get a "use" action and squad units get a "remove" action; both get an
            // info action.
            var tooltip = slotItem.ShowTooltip();
            if (slotItem.IsSubstitution)
            {
                tooltip.AddUseHandler(() =>
                {
                    MakeReserveItemActive(slotItem);
                });
            }
            else
            {
                tooltip.AddRemoveHandler(() =>
                {
                    RemoveActiveSlotItem(slotItem);
                }, Localization.Get("LID.SpellFactoryDialog.Remove"));
            }
            tooltip.AddInfoHandler(() =>
            {
                ShowInfoDialog(slotItem);
            });
        }

        private void ShowInfoDialog(CrusadeManagementSquadUnitSlot slotItem)
        {
            // The crusade style is popped while the unit dialog is open and pushed back by its
            // close callback, so the two calls stay paired for each dialog shown.
            Main.Instance.GuiManager.Styles.PopStyle(StyleType.Crusade);
            var dialog = Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>();
            dialog.AddCloseCallback(() =>
            {
                Main.Instance.GuiManager.Styles.PushStyle(StyleType.Crusade);
            });
            dialog.InitForCrusade(slotItem.Unit, slotItem.Hero, GetNeighborUnits(slotItem), _unitsPool, _battleUnitsPool, _crusade);
        }

        private List<CrusadeUnitWrapper> GetNeighborUnits(CrusadeManagementSquadUnitSlot slotItem)
        {
            // Builds the ordered list of units the dialog can step through: reserve units in
            // living-first then key order, or squad units in slot order.
            List<KeyValuePair<int, CrusadeUnitWrapper>> dictionary;
            if (slotItem.IsSubstitution)
            {
                dictionary = _crusade.Units.GetReserveCrusadeUnits().ToList();
                dictionary.Sort(SortReserveItems);
            }
            else
            {
                dictionary = _crusade.Units.GetActiveCrusadeUnits().ToList();
                dictionary.Sort(SortByIndex);
            }

            return dictionary.Select(kvp => kvp.Value).ToList();
        }

        private int SortByIndex(KeyValuePair<int, CrusadeUnitWrapper> u1, KeyValuePair<int, CrusadeUnitWrapper> u2)
        {
            return u1.Key.CompareTo(u2.Key);
        }

        private int SortReserveItems(KeyValuePair<int, CrusadeUnitWrapper> u1, KeyValuePair<int, CrusadeUnitWrapper> u2)
        {
            // Units that are both alive or both dead are ordered by key, and living units come
            // before dead ones. This differs from SortReserveUnits, which also orders by mercenary
            // status and Id.
            if (u1.Value.IsDead && u2.Value.IsDead || !u1.Value.IsDead && !u2.Value.IsDead)
                return SortByIndex(u1, u2);

            if (u1.Value.IsDead)
                return 1;

            if (u2.Value.IsDead)
                return -1;

            return 0;
        }

        private bool OnItemDrop(DragItemBase draggedItem, DragItemBase interactedItem)
        {
            var draggedSlot = draggedItem as CrusadeManagementSquadUnitSlot;
            var interactedSlot = interactedItem as CrusadeManagementSquadUnitSlot;
            if (draggedSlot == null || interactedSlot == null)
                return false;

            // Same-slot drops and reserve-to-reserve drops are refused, so the dragged slot
            // reports a failed drop.
            if (draggedSlot == interactedSlot || (draggedSlot.IsSubstitution && interactedSlot.IsSubstitution))
                return false;

            // Dropping a squad unit onto a dead reserve unit sends the squad unit to the reserve
            // rather than swapping with the dead one.
            if (interactedSlot.IsSubstitution && interactedSlot.Unit.IsDead)
            {
                if (draggedSlot.IsSubstitution)
                    return false;

                RemoveActiveSlotItem(draggedSlot);
                return true;
            }

            if (!draggedSlot.IsSubstitution && !interactedSlot.IsSubstitution)
                return TrySwapActiveUnits(draggedSlot, interactedSlot);

            return TrySwapActiveAndReserveUnits(draggedSlot, interactedSlot);
        }

        private bool TrySwapActiveUnits(CrusadeManagementSquadUnitSlot draggedSlot, CrusadeManagementSquadUnitSlot interactedSlot)
        {
            IHeroData hero = _crusade.Units.GetHero();
            // The view changes only if the model accepts the swap; on refusal both slots keep
            // their units and false marks the drop as failed.
            if (_crusade.Units.TrySwapActiveUnits(draggedSlot.Index, interactedSlot.Index))
            {
                if (interactedSlot.Unit == null)
                {
                    interactedSlot.SetDraggable(true);
                    interactedSlot.Init(interactedSlot.Index, draggedSlot.Unit, hero, false, false, DefaultSlotCallbacks);
                    draggedSlot.SetDraggable(false);
                    draggedSlot.Init(draggedSlot.Index, null, null, false, false, EmptySlotCallbacks);
                }
                else
                {
                    // The target's unit is saved first, because re-initialising the target
                    // overwrites its Unit property.
                    var interactedUnit = interactedSlot.Unit;
                    interactedSlot.SetDraggable(true);
                    interactedSlot.Init(interactedSlot.Index, draggedSlot.Unit, hero, false, false, DefaultSlotCallbacks);
                    draggedSlot.SetDraggable(true);
                    draggedSlot.Init(draggedSlot.Index, interactedUnit, hero, false, false, DefaultSlotCallbacks);
                }

                return true;
            }
            return false;
        }

        private bool TrySwapActiveAndReserveUnits(CrusadeManagementSquadUnitSlot draggedSlot, CrusadeManagementSquadUnitSlot interactedSlot)
        {
            IHeroData hero = _crusade.Units.GetHero();
            // Works for either drag direction: whichever of the two slots is in the reserve is the
            // substitution side.
            var substitutionSlot = draggedSlot.IsSubstitution ? draggedSlot : interactedSlot;
            var activeSlot = draggedSlot.IsSubstitution ? interactedSlot : draggedSlot;
            if (_crusade.Units.TrySwapActiveAndReserveUnits(activeSlot.Index, substitutionSlot.Index))
            {
                var activeUnit = activeSlot.Unit;
                activeSlot.SetDraggable(true);
                activeSlot.Init(activeSlot.Index, substitutionSlot.Unit, hero, false, false, DefaultSlotCallbacks);
                // If the squad position was empty, the reserve unit moved out with nothing coming
                // back, so its reserve slot is removed instead of refilled.
                if (activeUnit == null)
                {
                    _reserveSlots.Remove(substitutionSlot);
                    UpdateLayout();
                    // Detaching before Destroy matters because Unity destroys the object only at
                    // the end of the frame; otherwise UpdateNoSubsLabel would still count it as a
                    // child.
                    substitutionSlot.transform.SetParent(null);
                    Destroy(substitutionSlot.gameObject);
                    SortReserveItems();
                    UpdateNoSubsLabel();
                }
                else
                {
                    substitutionSlot.SetDraggable(true);
                    substitutionSlot.Init(substitutionSlot.Index, activeUnit, hero, true, false, DefaultSlotCallbacks);
                }

                _ourInfo.UpdatePower(_crusade.Units.CalculateActiveUnitsPower());
                return true;
            }
            return false;
        }

        private void RemoveActiveSlotItem(CrusadeManagementSquadUnitSlot slotItem)
        {
            int destinationIndex;
            // The model picks the reserve key the unit will use; if it refuses, nothing on screen
            // changes.
            if (!_crusade.Units.TryRemoveActiveUnit(slotItem.Index, out destinationIndex))
                return;

            // The unit is captured before Init empties the slot, then shown in a new reserve slot
            // under the key the model returned.
            var unitToMove = slotItem.Unit;
            slotItem.SetDraggable(false);
            slotItem.SetDropAction(OnItemDrop);
            slotItem.Init(slotItem.Index, null, null, false, false, EmptySlotCallbacks);

            var slotItemToAdd = Instantiate(_unitSlotPrefab);
            slotItemToAdd.transform.SetParent(_substitutionsContainer);
            slotItemToAdd.transform.localScale = Vector3.one;
            slotItemToAdd.SetDraggable(true);
            slotItemToAdd.SetDropAction(OnItemDrop);
            slotItemToAdd.Init(destinationIndex, unitToMove, _crusade.Units.GetHero(), true, false, DefaultSlotCallbacks);
            _reserveSlots.Add(slotItemToAdd);
            UpdateLayout();
            SortReserveItems();
            UpdateNoSubsLabel();
            _ourInfo.UpdatePower(_crusade.Units.CalculateActiveUnitsPower());
        }

        private void MakeReserveItemActive(CrusadeManagementSquadUnitSlot slotItem)
        {
            // The reserve unit goes to the first empty squad position, in slot order; only if none
            // is empty does selection mode start.
            foreach (var item in _activeSlots)
            {
                if (item.Unit == null)
                {
                    TrySwapActiveAndReserveUnits(slotItem, item);
                    return;
                }
            }

            foreach (var item in _activeSlots)
            {
                item.SetTroubledAnimation(true);
            }
            slotItem.SetTroubledAnimation(true);
            // Selection mode: all squad slots and the chosen reserve slot shake, and the
            // interceptor routes the next click to OnClickIntercepted.
            _clickInterceptor.Activate(OnClickIntercepted);
            _reservedItemToActivate = slotItem;
            UpdateNoSubsLabel();
            _ourInfo.UpdatePower(_crusade.Units.CalculateActiveUnitsPower());
        }

        private void UpdateNoSubsLabel()
        {
            _noSubsLabel.SetActive(_substitutionsContainer.childCount == 0);
        }

        private void OnClickIntercepted(UnityEngine.EventSystems.BaseEventData eventData)
        {
            if (_reservedItemToActivate == null)
            {
                ResetItemToActivateState();
                return;
            }
            var pointerData = eventData as UnityEngine.EventSystems.PointerEventData;
            var raycastResults = new List<UnityEngine.EventSystems.RaycastResult>();
            // The main canvas is raycast by hand, because the interceptor receives the click
            // instead of the slots under it.
            UIUtils.MainCanvas.GetComponent<GraphicRaycaster>().Raycast(pointerData, raycastResults);
            foreach (var item in raycastResults)
            {
                var clickedSlot = item.gameObject.GetComponent<CrusadeManagementSquadUnitSlot>();
                // Enemy slots and reserve slots are skipped; the first squad slot hit is the
                // target, and a click on anything else cancels the selection.
                if (clickedSlot == null || clickedSlot.IsEnemy || clickedSlot.IsSubstitution)
                    continue;

                var slotToActivate = _reservedItemToActivate;
                // State is reset before the swap, which clears the shaking and the interceptor
                // whether or not the model accepts the swap.
                ResetItemToActivateState();
                if (TrySwapActiveAndReserveUnits(slotToActivate, clickedSlot))
                    clickedSlot.PlaySelectedAnimation();
                return;
            }
            ResetItemToActivateState();
        }

        private void ResetItemToActivateState()
        {
            foreach (var item in _activeSlots)
            {
                item.SetTroubledAnimation(false);
            }
            _clickInterceptor.Deactivate();
            if (_reservedItemToActivate != null)
                _reservedItemToActivate.SetTroubledAnimation(false);
            _reservedItemToActivate = null;
        }

        /// <summary>
        /// Disable or enable actions with squad in diifferent cases.
        /// </summary>
        public void EnableUi(bool enable)
        {
            // Only the enabled flag of each slot component is toggled; the hero view in the squad
            // row is not affected.
            foreach (var item in _activeSlots)
            {
                item.enabled = enable;
            }
            foreach (var item in _reserveSlots)
            {
                item.enabled = enable;
            }
        }
    }
}
