/*
 * Lets the player fill a tourney squad by dragging units into slots and sends the chosen unit ids
 * through the callback given to Init. The slot row holds the hero view, when there is a hero, plus
 * one drop slot per barracks worker place. RecreateUnits rebuilds the row from the current squad,
 * dropping units no longer in the location and falling back to the barracks workers when none
 * remain. Drops, slot refreshes and hero power changes all recompute the displayed squad power.
 * Init subscribes to the hero's PowerChanged, and Clear unsubscribes, both before a new Init and
 * on destroy.
 */
using System.Collections.Generic;
using System.Linq;

using Sh.Rooms;
using Sh.Settings;
using static Sh.Settings.Room;
using Sh.UI;
using Sh.Units;
using Sh.Units.Power;

using UnityEngine;
using UnityEngine.UI;

using System;

using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;

namespace Sh.UnityUI.Dialogs.Tourney
{
    public class CreateTourneySquadDialog : BaseDialog
    {

        [SerializeField] private PageControlUnits _units;
        [SerializeField] private TourneySquadWarriorSlot _slotPrefab;
        [SerializeField] private HeroSlotView _heroSlotPrefab;
        [SerializeField] private HorizontalLayoutGroup _slotsContainer;
        [SerializeField] private ScrollRect _scroll;
        [SerializeField] private Text _powerValue;
        [SerializeField] private RectTransform _powerInfoButton;

        private RoomBase _room;
        /// <summary>
        /// Drop slots only, without the hero view; GetUnits, AlreadyInSquad and the send check all
        /// read this list.
        /// </summary>
        private List<TourneySquadWarriorSlot> _slots;
        private Action<IList<int>> _createAction;
        private BaseLocation _location;

        public void Init(Action<IList<int>> createAction, BaseLocation location)
        {
            // Runs before _location is replaced, so a repeated Init removes the handler from the
            // previous location's hero.
            Clear();

            _location = location;
            _createAction = createAction;
            _room = _location.Rooms.GetRoomByType(Sh.Settings.Room.Types.Type.BARRACKS);
            _slots = new List<TourneySquadWarriorSlot>();

            RefreshUnits();

            var hero = _location.Heroes.GetHero();
            if (hero != null)
            {
                hero.PowerChanged += RefreshPower;
            }
        }

        protected void OnDestroy()
        {
            Clear();
        }

        private void Clear()
        {
            // Nothing has been subscribed before the first Init.
            if (_location == null)
            {
                return;
            }

            var hero = _location.Heroes.GetHero();
            if (hero != null)
            {
                hero.PowerChanged -= RefreshPower;
            }
        }
        
        private void RefreshUnits()
        {
            RecreateUnits();
            RefreshPower();

            _units.Refresh();
            _units.SetPreferredStat(UnitStat.FIGHTER);
        }

        private void RecreateUnits()
        {
            // The child count before the rebuild is compared with the count afterwards, which
            // tells the scroll helper whether the number of slots is unchanged.
            int currentChildCount = _slotsContainer.transform.childCount;
            // каждый раз берем существующие юниты и заполняем :(
            IList<Unit> units = new List<Unit>(GetUnits());
            UnitsManager gameCurrentUnits = _location.Units;
            // After RemoveAt the index steps back so the element that moved into the gap is
            // checked; e.g. removing b from [a,b,c] re-checks c at index 1.
            for (int i = 0; i < units.Count; ++i)
            {
                if (!gameCurrentUnits.Contains(units[i]))
                {
                    units.RemoveAt(i);
                    --i;
                }
            }
            if (units.Count == 0)
            {
                // An empty squad, whether on the first build or after all its units left, is
                // refilled from the barracks workers.
                units = _room.GetWorkers().ToList();
            }
            _slots.Clear();
            _slotsContainer.transform.DestroyChildren();
            if (_location.Heroes.HasHero())
            {
                HeroSlotView heroSlotView = Instantiate(_heroSlotPrefab);
                heroSlotView.SetViewModel(new DefaultHeroSlotViewModel(_location.Heroes.GetHero(), HeroSlotGeometryType.CreateSquad)
                    .SetOpenMutableDialogOnClickHandler(_location.Heroes));
                heroSlotView.transform.SetParent(_slotsContainer.transform, false);
            }

            // One slot per barracks worker place: slots beyond the unit count stay empty, and
            // units beyond MaxWorkers are not placed.
            for (int i = 0; i < _room.Room.MaxWorkers; ++i)
            {
                TourneySquadWarriorSlot newSlot = Instantiate(_slotPrefab);
                newSlot.SetDraggable(false);
                newSlot.SetDropAction(OnSlotDropped);

                if (i < units.Count)
                {
                    newSlot.InitWithUnit(units[i]);
                    newSlot.SetHpVisible(false);
                    // Each filled slot receives the whole squad list, not just its own unit.
                    newSlot.SetSquadUnits(units);
                }
                else
                {
                    newSlot.InitEmpty(false, null);
                }

                // A slot's refresh action rebuilds the whole row from the units currently in the
                // slots.
                newSlot.SetRefreshAction(RefreshUnits);
                _slots.Add(newSlot);
                newSlot.transform.SetParent(_slotsContainer.transform, false);

            }
            // Scrolling turns on past six children, with the hero view counted among them.
            UIUtils.SetScrollEnabledAndAligned(_slotsContainer.transform.childCount > 6, _scroll, _slotsContainer, currentChildCount == _slotsContainer.transform.childCount);
        }

        /// <summary>
        /// The return value tells the drag system whether the drop was accepted. A drop is rejected
        /// for unexpected slot types, for a unit already in another slot (matched by Id) and for a
        /// pregnant unit.
        /// </summary>
        private bool OnSlotDropped(DragItemBase draggedSlot, DragItemBase interractedSlot)
        {
            UnitSlot dragged = draggedSlot as UnitSlot;
            TourneySquadWarriorSlot interracted = interractedSlot as TourneySquadWarriorSlot;

            if (dragged == null || interracted == null)
            {
                Sh.Utils.Log.Logger.Error("CreateTourneySquadDialog.OnSlotDropped no dragged or interacted");
                return false;
            }

            if (AlreadyInSquad(dragged.GetUnit()))
            {
                return false;
            }

            if (dragged.GetUnit().IsPregnant())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.CreateTourneySquad.PregnantForbidden"), Color.red);
                return false;
            }

            // Replaces whatever unit the target slot held before.
            interracted.InitWithUnit(dragged.GetUnit());
            interracted.SetHpVisible(false);
            // The squad list is rebuilt after the change, so every filled slot receives the new
            // set.
            IList<Unit> squadUnits = GetUnits();
            foreach (TourneySquadWarriorSlot slot in _slots)
            {
                if (slot.IsEmpty())
                {
                    continue;
                }

                slot.SetSquadUnits(squadUnits);
            }

            RefreshPower();

            return true;
        }

        private bool AlreadyInSquad(Unit unit)
        {
            return _slots.Any(item => !item.IsEmpty() && item.GetUnit().Id == unit.Id);
        }

        private void RefreshPower()
        {
            IList<Unit> units = GetUnits();
            // Combines the units in the filled slots with the hero, which may be null.
            int power = PowerHelper.FromUnits(units, _location.Heroes.GetHero());
            _powerValue.text = StringUtils.FormatInt(power);
        }

        private IList<Unit> GetUnits()
        {
            return _slots.Where(item => !item.IsEmpty()).Select(item => item.GetUnit()).ToList();
        }

        public void PowerButtonClicked()
        {
            var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _powerInfoButton.position);
            tooltip.Init(Localization.Get("LID.SquadPowerHint"), SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Transparent);
        }

        public void OnSendSquadClicked()
        {
            // Sends only when every drop slot holds a unit; the ids follow slot order.
            if (_slots.Any(item => item.IsEmpty()))
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Window.CreateTourneySquad.SquadNotFull"));
                return;
            }

            // Without a callback the dialog stays open.
            if (_createAction != null)
            {
                _createAction(_slots.Select(item => item.GetUnit().Id).ToList());
                Hide(false);
            }
            
        }

        public void OnCancelClicked()
        {
            Hide(false);
        }

    }
}
