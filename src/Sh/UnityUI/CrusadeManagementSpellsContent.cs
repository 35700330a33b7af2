/*
 * Builds and manages a spell loadout panel with two rows. The active row is sized by prepared plus
 * purchased slot counts, and the reserve row holds substitute spells. Init creates two callback
 * sets and builds both rows from the crusade's spell data, and the rows are rebuilt whenever that
 * data reports an update while this component is enabled. Drops, tooltip actions and a
 * click-to-place mode first ask the crusade spell manager to move a spell. Only when the manager
 * accepts do they re-initialise the affected slot views in place, instead of rebuilding.
 * Purchased-spell slots and regular ones are kept apart, and a mismatched swap shows a localized
 * message instead.
 */
namespace Sh.UnityUI
{
	using System;
	using System.Collections.Generic;
	using Sh.Crusade;
	using Sh.ServerInteraction;
	using Sh.UI;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using UnityEngine.UI;
	using Sh.UnityUI.GuiSystem;
	using Sh.UnityUI.Dialogs.SpellFactories;

	public class CrusadeManagementSpellsContent : MonoBehaviour
	{
		[SerializeField]
		private CrusadeManagementSpellSlot _spellSlotPrefab;
		[SerializeField]
		private RectTransform _spellContainer;
		[SerializeField]
		private RectTransform _substitutionsContainer;
		[SerializeField]
		private GameObject _noSubsLabel;
        [SerializeField]
        private CrusadeManagementClickInterceptor _clickInterceptor;
		[SerializeField]
		private ScrollRect _scrollRect;
		[SerializeField]
		private GameObject _promoFreeLabel;

		/// <summary>
		/// Set by Init. UpdateView and every swap read it, so Init must run before an update event
		/// or a drop reaches this view.
		/// </summary>
		private CrusadeEntityManager _crusade;

		/// <summary>
		/// Filled slots get the full set. Empty active slots get a set without click and drag-start
		/// handlers, so clicking them does nothing.
		/// </summary>
		private CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot> DefaultSlotCallbacks { get; set; }
		private CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot> EmptySlotCallbacks { get; set; }

		/// <summary>
		/// These lists track the slot objects under the two containers, and each rebuild clears and
		/// refills the lists together with their containers.
		/// </summary>
		private readonly List<CrusadeManagementSpellSlot> _activeSlots = new List<CrusadeManagementSpellSlot>();
		private readonly List<CrusadeManagementSpellSlot> _reserveSlots = new List<CrusadeManagementSpellSlot>();
		/// <summary>
		/// The reserve slot waiting for a target while the click-to-place mode started by
		/// MakeReserveItemActive is on; it is null otherwise.
		/// </summary>
		private CrusadeManagementSpellSlot _reservedItemToActivate;

        private void OnEnable()
		{
			// Subscribes to the session's active crusade rather than the manager passed to Init.
			// OnDisable removes the same handlers.
			Main.Instance.Session.CrusadeManager.Active.Shop.SpellBought += UpdatePromoContent;
			Main.Instance.Session.CrusadeManager.Active.Spells.Updated += UpdateView;
		}

		private void OnDisable()
		{
			Main.Instance.Session.CrusadeManager.Active.Shop.SpellBought -= UpdatePromoContent;
			Main.Instance.Session.CrusadeManager.Active.Spells.Updated -= UpdateView;
		}

		public void Init(CrusadeEntityManager activeCrusade)
        {
            DefaultSlotCallbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot>(OnItemClicked, OnStartDrag, OnEndDrag, OnItemDropFailed);
            EmptySlotCallbacks = new CrusadeManagementSlotCallbacks<CrusadeManagementSpellSlot>(null, null, OnEndDrag, OnItemDropFailed);

			_crusade = activeCrusade;

			InitScrollState();
			UpdateView();
        }

        private void OnStartDrag(CrusadeManagementSpellSlot slot)
        {
            // A drag from a reserve slot flags the active row, and a drag from an active slot
            // flags the reserve row. In both cases only slots with the same purchased flag are
            // flagged.
            var list = slot.IsSubstitution ? _activeSlots : _reserveSlots;
            foreach (var item in list)
            {
                if (item == slot || slot.IsPurchased != item.IsPurchased)
                {
                    continue;
                }

                item.SetTroubledAnimation(true);
            }
        }

        private void OnEndDrag(CrusadeManagementSpellSlot slot)
        {
            // Highlights on both rows are cleared whatever the drag result.
            foreach (var item in _activeSlots)
            {
                item.SetTroubledAnimation(false);
            }

            foreach (var item in _reserveSlots)
            {
                item.SetTroubledAnimation(false);
            }
        }

        private void UpdateView()
        {
            // Every slot in both rows is destroyed and recreated from the current spell data.
            _spellContainer.DestroyChildren();
            _activeSlots.Clear();
            var spells = _crusade.Spells.GetActiveCrusadeSpells();
            // Indexes from PreparedSpellSlotCount upward are the purchased slots. For example,
            // with 4 prepared and 2 purchased slots, empty slots 4 and 5 get the purchased frame.
            var slotCount = _crusade.Spells.PreparedSpellSlotCount + _crusade.Spells.PurchasedSpellSlotCount;
            for (var i = 0; i < slotCount; i++)
            {
                var slot = Instantiate(_spellSlotPrefab);
                slot.transform.SetParent(_spellContainer);
                slot.transform.localScale = Vector3.one;

                // Active spells are keyed by slot index. A missing key gives an empty,
                // non-draggable slot, which still receives a drop action.
                if (spells.ContainsKey(i))
                {
                    var spell = spells[i];
                    slot.SetDraggable(true);
                    slot.Init(i, spell, false, spell.IsPurchased, DefaultSlotCallbacks);
                }
                else
                {
                    slot.SetDraggable(false);
                    slot.Init(i, null, false, i >= _crusade.Spells.PreparedSpellSlotCount, EmptySlotCallbacks);
                }

                slot.SetDropAction(OnItemDrop);
                _activeSlots.Add(slot);
            }

            _substitutionsContainer.DestroyChildren();
            _reserveSlots.Clear();

            var reserveSpells = _crusade.Spells.GetReserveCrusadeSpells();
            foreach (var kvp in reserveSpells)
            {
                var slot = Instantiate(_spellSlotPrefab);
                slot.transform.SetParent(_substitutionsContainer);
                slot.transform.localScale = Vector3.one;
                slot.SetDraggable(true);
                slot.SetDropAction(OnItemDrop);
                // Reserve slots keep the dictionary key as their index, which is later passed to
                // the manager for reserve swaps.
                slot.Init(kvp.Key, kvp.Value, true, kvp.Value.IsPurchased, DefaultSlotCallbacks);
                _reserveSlots.Add(slot);
            }

            UpdateLayout();
            // Resets any scroll offset left over in the rebuilt reserve row.
            _substitutionsContainer.anchoredPosition = Vector2.zero;

            UpdateNoSubsLabel();
			UpdatePromoContent();
		}

		private void UpdatePromoContent()
		{
			_promoFreeLabel.SetActive(_crusade.Shop.HasPromoSpellsAvailable());
        }

		private void UpdateLayout()
		{
            // With more than six reserve slots, the row is anchored at its left edge; with six or
            // fewer, it is centred.
            if (_reserveSlots.Count > 6)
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

		private void InitScrollState()
		{
            // The same six-slot threshold applies to the active row. This runs only from Init, so
            // later changes in slot count are not re-evaluated here.
            var hasArrows = _crusade.Spells.PreparedSpellSlotCount +
                _crusade.Spells.PurchasedSpellSlotCount > 6;

			if (!hasArrows)
			{
				_scrollRect.content.pivot = new Vector2(0.5f, 0.5f);
				_scrollRect.content.anchorMin = _scrollRect.content.anchorMax = new Vector2(0.5f, 0.5f);
				_scrollRect.content.anchoredPosition = Vector2.zero;
			}

			_scrollRect.enabled = hasArrows;
		}

		private void OnItemDropFailed(CrusadeManagementSpellSlot slotItem)
		{
			// An active spell whose drop fails is moved to the reserve row. A reserve spell whose
			// drop fails stays where it is.
			if (!slotItem.IsSubstitution)
				RemoveActiveSlotItem(slotItem);
		}

		private void UpdateNoSubsLabel()
		{
			_noSubsLabel.SetActive(_substitutionsContainer.childCount == 0);
        }

		private void OnItemClicked(CrusadeManagementSpellSlot slotItem)
		{
            // Empty slots get no tooltip. Reserve spells get Use, active spells get Remove, and
            // every filled slot gets Info.
            if (slotItem.Spell == null)
            {
                return;
            }

			//Open tooltip menu
			var tooltip = slotItem.ShowTooltip();
			if (slotItem.IsSubstitution)
			{
				tooltip.AddUseHandler(() => MakeReserveItemActive(slotItem));
			}
			else
			{
				tooltip.AddRemoveHandler(() => RemoveActiveSlotItem(slotItem), Localization.Get("LID.SpellFactoryDialog.Remove"));
			}
			tooltip.AddInfoHandler(() => ShowInfoDialog(slotItem));
		}

		private void ShowInfoDialog(CrusadeManagementSpellSlot slotItem)
		{
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BaseDialog>(d =>
            {
                var tooltip = Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(d, Vector3.zero);
                // Purchased spells are described from crusade data, and other spells from general
                // spell data, with an extra false argument.
                if (slotItem.IsPurchased)
                {
                    tooltip.InitAsInfo(DataHelper.Crusade.GetSpell(slotItem.Spell.SpellId), slotItem.Spell.Grade);
                }
                else
                {
                    tooltip.InitAsInfo(DataHelper.Spells.GetSpell(slotItem.Spell.SpellId), slotItem.Spell.Grade, false);
                }

                tooltip.SetBackgroundColor(new Color(0f, 0f, 0f, 0.75f));
            });
		}

		private bool OnItemDrop(DragItemBase draggedItem, DragItemBase interactedItem)
		{
			var draggedSlot = draggedItem as CrusadeManagementSpellSlot;
			var interactedSlot = interactedItem as CrusadeManagementSpellSlot;

			// Non-spell items, drops onto the dragged slot itself, and reserve-onto-reserve drops
			// are refused. Active-onto-active drops swap within the row, and any mix of active and
			// reserve goes to the active-reserve swap.
			if (draggedSlot == null
				|| interactedSlot == null
				|| draggedSlot == interactedSlot
				|| (draggedSlot.IsSubstitution && interactedSlot.IsSubstitution))
			{
				return false;
			}

			return !draggedSlot.IsSubstitution && !interactedSlot.IsSubstitution
				? TrySwapActiveSpells(draggedSlot, interactedSlot)
				: TrySwapActiveAndReserveSpells(draggedSlot, interactedSlot);
		}

		private bool TrySwapActiveSpells(CrusadeManagementSpellSlot draggedSlot, CrusadeManagementSpellSlot interactedSlot)
		{
            // Both slots must be the same kind, purchased or regular, judged by index. The message
            // names the kind of the target slot.
            if (_crusade.Spells.IsSlotForPurchased(draggedSlot.Index) != _crusade.Spells.IsSlotForPurchased(interactedSlot.Index))
            {
                ShowIncompatibleSlotsMessage(interactedSlot);
                return false;
            }

			// The manager swaps first, and the views change only when it accepts.
			if (_crusade.Spells.TrySwapActiveSpells(draggedSlot.Index, interactedSlot.Index))
			{
				// A drop onto an empty slot leaves the source empty and no longer draggable.
				// Otherwise the two spells trade places.
				if (interactedSlot.Spell == null)
				{
				    interactedSlot.SetDraggable(true);
				    interactedSlot.Init(interactedSlot.Index, draggedSlot.Spell, false, draggedSlot.IsPurchased, DefaultSlotCallbacks);
                    
				    draggedSlot.SetDraggable(false);
                    draggedSlot.Init(draggedSlot.Index, null, false, draggedSlot.IsPurchased, EmptySlotCallbacks);
				}
				else
				{
                    var tmpSpell = interactedSlot.Spell;
                    interactedSlot.SetDraggable(true);
				    interactedSlot.Init(interactedSlot.Index, draggedSlot.Spell, false, draggedSlot.IsPurchased, DefaultSlotCallbacks);
				    
                    draggedSlot.SetDraggable(true);
					draggedSlot.Init(draggedSlot.Index, tmpSpell, false, draggedSlot.IsPurchased, DefaultSlotCallbacks);
				}

				return true;
			}

			return false;
		}

		private bool TrySwapActiveAndReserveSpells(CrusadeManagementSpellSlot draggedSlot, CrusadeManagementSpellSlot interactedSlot)
		{
			// activeSpellSlot holds whichever argument came from the reserve row, and
			// reservedSpellSlot holds the one from the active row.
			var activeSpellSlot = draggedSlot.IsSubstitution ? draggedSlot : interactedSlot;
			var reservedSpellSlot = draggedSlot.IsSubstitution ? interactedSlot : draggedSlot;

			// The active-row slot's kind, taken from its index, must match the reserve slot's
			// purchased flag.
			if (_crusade.Spells.IsSlotForPurchased(reservedSpellSlot.Index) != activeSpellSlot.IsPurchased)
			{
                ShowIncompatibleSlotsMessage(interactedSlot);
				return false;
			}

			if (_crusade.Spells.TrySwapActiveAndReserveSpells(reservedSpellSlot.Index, activeSpellSlot.Index))
			{
				// The active-row slot takes the reserve spell. If the active-row slot was empty,
				// the reserve slot is destroyed; otherwise it receives the former active spell and
				// keeps its reserve index.
				var tmpSpell = reservedSpellSlot.Spell;
				reservedSpellSlot.SetDraggable(true);
				reservedSpellSlot.Init(reservedSpellSlot.Index, activeSpellSlot.Spell, false, activeSpellSlot.Spell.IsPurchased, DefaultSlotCallbacks);
				if (tmpSpell == null)
				{
					_reserveSlots.Remove(activeSpellSlot);
                    UpdateLayout();

					// Destroy only takes effect at the end of the frame. Detaching first updates
					// the container's childCount immediately, so UpdateNoSubsLabel sees the new
					// count.
					activeSpellSlot.transform.SetParent(null);
					Destroy(activeSpellSlot.gameObject);

					UpdateNoSubsLabel();
				}
				else
				{
					activeSpellSlot.SetDraggable(true);
					activeSpellSlot.Init(activeSpellSlot.Index, tmpSpell, true, tmpSpell.IsPurchased, DefaultSlotCallbacks);
				}

				return true;
			}

			return false;
		}

		private void RemoveActiveSlotItem(CrusadeManagementSpellSlot slotItem)
		{
			int reservedIndex;
			// The manager returns the reserve index the spell moves to. If it refuses, nothing
			// changes on screen.
			if (!_crusade.Spells.TryRemoveActiveSpell(slotItem.Index, out reservedIndex))
			{
				return;
			}

			// The spell is kept before Init clears the slot, because the new reserve slot needs
			// it.
			var spell = slotItem.Spell;
            slotItem.SetDraggable(false);
			slotItem.Init(slotItem.Index, null, false, slotItem.IsPurchased, EmptySlotCallbacks);

			var addedSlot = Instantiate(_spellSlotPrefab);
			// The slot is added before UpdateLayout, so the six-slot threshold counts it.
			_reserveSlots.Add(addedSlot);
			UpdateLayout();

			addedSlot.transform.SetParent(_substitutionsContainer);
			addedSlot.transform.localScale = Vector3.one;
			addedSlot.SetDraggable(true);
			addedSlot.SetDropAction(OnItemDrop);
			addedSlot.Init(reservedIndex, spell, true, spell.IsPurchased, DefaultSlotCallbacks);

			UpdateNoSubsLabel();
        }

        private void ShowIncompatibleSlotsMessage(CrusadeManagementSpellSlot interactedSlot)
        {
            // The message key depends on whether the target slot is a purchased or a regular slot.
            var key = _crusade.Spells.IsSlotForPurchased(interactedSlot.Index)
                ? "LID.Crusade.Management.PurchasedSpellSlot"
                : "LID.Crusade.Management.RegularSpellSlot";

            var message = Localization.Get(key);
            Main.Instance.GuiManager.ShowMessage(message);
        }

        private void MakeReserveItemActive(CrusadeManagementSpellSlot slotItem)
        {
            // The spell first goes straight into the first empty active slot of matching kind. For
            // example, a purchased reserve spell goes to the first empty slot whose index is at
            // least PreparedSpellSlotCount.
            foreach (var activeItem in _activeSlots)
            {
                if (activeItem.Spell == null && slotItem.IsPurchased == _crusade.Spells.IsSlotForPurchased(activeItem.Index))
                {
                    TrySwapActiveAndReserveSpells(slotItem, activeItem);
                    return;
                }
            }

            // When no such slot exists, a selection mode starts: matching active slots and the
            // chosen reserve slot are flagged, and the interceptor waits for the next click.
            foreach (var activeItem in _activeSlots)
            {
                if (activeItem.IsPurchased != slotItem.IsPurchased)
                {
                    continue;
                }

                activeItem.SetTroubledAnimation(true);
            }

            slotItem.SetTroubledAnimation(true);
            _clickInterceptor.Activate(OnClickIntercepted);
            _reservedItemToActivate = slotItem;

			UpdateNoSubsLabel();
        }

        private void OnClickIntercepted(BaseEventData eventData)
        {
            // The reserve slot is checked before the raycast. If it is null, the click only
            // cancels the mode.
            if (_reservedItemToActivate == null)
            {
                ResetItemToActivateState();
                return;
            }

            var pointerData = eventData as PointerEventData;
            var raycastResults = new List<RaycastResult>();
            UIUtils.MainCanvas.GetComponent<GraphicRaycaster>().Raycast(pointerData, raycastResults);

            // The first raycast hit that is an active-row spell slot becomes the target. The mode
            // is reset before the swap, so highlights and the interceptor clear whatever the
            // swap's result.
            foreach (var raycastResult in raycastResults)
            {
                var slot = raycastResult.gameObject.GetComponent<CrusadeManagementSpellSlot>();
                if (slot == null || slot.IsSubstitution)
                {
                    continue;
                }

                var slotToSwap = _reservedItemToActivate;
                ResetItemToActivateState();
                if (TrySwapActiveAndReserveSpells(slotToSwap, slot))
                {
                    slot.PlaySelectedAnimation();
                }

                return;
            }

            // A click that hits no active-row slot cancels the mode.
            ResetItemToActivateState();
        }

        private void ResetItemToActivateState()
        {
            // Highlights are cleared on the active row and on the waiting reserve slot only, and
            // the interceptor is turned off.
            foreach (var activeItem in _activeSlots)
            {
                activeItem.SetTroubledAnimation(false);
            }

            _clickInterceptor.Deactivate();
            if (_reservedItemToActivate != null)
            {
                _reservedItemToActivate.SetTroubledAnimation(false);
            }
            _reservedItemToActivate = null;
        }

        public void EnableUi(bool enable)
		{
			// This affects only slots that exist now; slots created by a later rebuild are not
			// changed by this call.
			foreach (var activeSlot in _activeSlots)
			{
				activeSlot.enabled = enable;
			}

			foreach (var reserveSlot in _reserveSlots)
			{
				reserveSlot.enabled = enable;
			}
		}
	}
}
