/*
 * Lays out a living room's workers as breeding pairs and keeps that layout in step with the room's
 * LivingRoomStateHolder. RecreatePairs destroys and rebuilds one BreedingPairView for every two
 * worker places. It fills them first with recorded breeder couples and then with single workers.
 * RefreshUnits hands the rebuilt list to the BreedingPairMaker, which handles drops between slots.
 * The dialog registers as a state listener in Init and unregisters in OnDestroy. Adding or
 * removing a breeder pair triggers a full rebuild, while kissing and pregnancy events are ignored.
 * Update refreshes every pair view each frame so the progress bars keep counting down.
 */
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.ProgressBars;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class LivingRoomInfoDialog : BaseRoomDialogWithUnitsPanel, ILivingRoomStateHolderListener
    {
        /// <summary>
        /// unitId is 0 for an empty slot; slotId is 1 or 2, and pairId starts at 1.
        /// </summary>
        public delegate void OnSlotCliked(int unitId, int slotId, int pairId);

        #region Inspector Fields
        
        [SerializeField]
        private BreedingPairView _breedersPrefab;
        [SerializeField]
        private RectTransform _breedersRectTransform;
        [SerializeField] 
        private ScrollRect _scroll;
        [SerializeField]
        private ValueProgressBar _capacityProgress;
        
        #endregion

        #region Private Variables

        private LivingRoomStateHolder _livingRoom;

        private BreedingPairMaker _breedingPairMaker;

        /// <summary>
        /// The same list instance is given to the BreedingPairMaker, which looks up pair views in
        /// it.
        /// </summary>
        private readonly IList<BreedingPairView> _breedingPairViews = new List<BreedingPairView>();
        
        #endregion

        protected override void Init()
        {
            _livingRoom = room.GetLivingRoom();
            _breedingPairMaker = new BreedingPairMaker(room);

            _unitsPanel.SetRoomDescription(Localization.Get(room.Room.LongDescription));
            
            SetCapacity();
            RefreshUnits();
            _scroll.horizontalNormalizedPosition = 0f;
            // With two or fewer pair views, scrolling stays switched off.
            _scroll.enabled = _breedingPairViews.Count > 2;

            // Registered after the first rebuild; OnDestroy removes the listener again.
            _livingRoom.AddListener(this);
        }
        
        protected void OnDestroy()
        {
            if (_livingRoom != null)
            {
                _livingRoom.RemoveListener(this);
            }
        }

        private void SetCapacity()
        {
           // The bar's maximum is the capacity at the room's top grade; the current grade's
           // capacity is both the filled amount and the label.
           int maxCapacity = DataHelper.GetRoomMaxGrade(room.Room).GetExtension<LivingRoomArticle>(LivingRoomArticle.Ext).Capacity;
           int currentCapacity = room.Room.GetExtension<LivingRoomArticle>(LivingRoomArticle.Ext).Capacity;
           _capacityProgress.SetProgress(maxCapacity, currentCapacity);
           _capacityProgress.SetText(StringUtils.FormatInt(currentCapacity));
        }

        private void RecreatePairs()
        {
            // Old views are destroyed and the list is emptied before new views are created.
            foreach (var breedingPairView in _breedingPairViews)
            {
                Destroy(breedingPairView.gameObject);
            }
            _breedingPairViews.Clear();
            
            // Integer division: 5 worker places give 2 pair views, and the odd place gets no view.
            int pairCount = room.Room.MaxWorkers / 2;
            for (var i = 0; i < pairCount; i++)
            {
                var breeder = Instantiate(_breedersPrefab);
                breeder.transform.SetParent(_breedersRectTransform, false);
                breeder.SetSlotClickedCallback(OnSlotClicked);
                breeder.SetUnitDropAction(OnUnitDrop);
                breeder.ShowSeparator(i>0);
                breeder.SetPairId(i+1);
                _breedingPairViews.Add(breeder);
            }

            // Recorded couples are placed first, shortest remaining time first, each into the
            // first empty view.
            var pairedUnits = _livingRoom.GetBreedersPairs().ToList();
            pairedUnits.Sort(SortBreedersByTIme);
            foreach (var breeders in pairedUnits)
            {
                GetFreePair().InitializePair(breeders);
            }

            // Counts open places after the couples are placed: each empty view offers 2 and a
            // half-filled view offers 1. With 3 views and 1 couple placed, this gives 2*2 + 0 = 4.
            var freeSlots = _breedingPairViews.Count(pair => pair.IsEmpty()) * 2
                + _breedingPairViews.Count(pair => !pair.IsEmpty() && !pair.IsFull());
            var males = new List<Unit>();
            var females = new List<Unit>();
            foreach (var unit in room.GetWorkers())
            {
                // Couples are already placed. Pairs are not filled during this loop, so
                // singles are only collected while free slots remain for them.
                if (_livingRoom.IsBreeder(unit) || !HasFreePair() || males.Count + females.Count >= freeSlots)
                {
                    continue;
                }

                if (unit.Sex == Sex.MALE)
                {
                    males.Add(unit);
                }
                else
                {
                    females.Add(unit);
                }
            }
            
            // Males are placed before females, so males take the empty views first and females are
            // then matched to them. For example, with 2 empty views, males A and B and female C: A
            // and B each get an empty view, and C joins A's view as the first half-filled view
            // holding the other sex.
            males.Sort(LivingRoomStateHolder.BreedersComparator);
            females.Sort(LivingRoomStateHolder.BreedersComparator);
            
            foreach (var unit in males)
            {
                GetFreePairForUnit(unit).AddSingleUnit(unit);
            }
            
            foreach (var unit in females)
            {
                GetFreePairForUnit(unit).AddSingleUnit(unit);
            }

            _unitsPanel.DeselectUnit();
        }

        /// <summary>
        /// Sorts in ascending order of remaining time. Equal times compare as 0, so List.Sort gives
        /// such pairs no fixed order.
        /// </summary>
        private static int SortBreedersByTIme(BreedersPair x, BreedersPair y)
        {
            if (x.GetLeftTime() != y.GetLeftTime())
            {
                if (x.GetLeftTime() > y.GetLeftTime())
                {
                    return 1;
                }
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Keeps progress bars and their remaining-time text current.
        /// </summary>
        private void Update()
        {
            foreach (var breedingPairView in _breedingPairViews)
            {
                breedingPairView.Refresh();
            }
        }

        private bool HasFreePair()
        {
            return _breedingPairViews.Any(pair => !pair.IsFull());
        }

        /// <summary>
        /// Prefers an empty view, then the first half-filled one; logs an error and returns null
        /// only when every view is full.
        /// </summary>
        private BreedingPairView GetFreePair()
        {
            foreach (var breedingPairView in _breedingPairViews)
            {
                if (breedingPairView.IsEmpty())
                {
                    return breedingPairView;
                }
            }

            foreach (var breedingPairView in _breedingPairViews)
            {
                if (!breedingPairView.IsFull())
                {
                    return breedingPairView;
                }
            }
            
            Logger.Error("unreachable State!");
            return null;
        }

        /// <summary>
        /// Prefers an empty view, then the first half-filled view whose unit has the other sex.
        /// Failing that, it takes the last half-filled view, even if its unit has the same sex. It
        /// logs an error and returns null only when every view is full.
        /// </summary>
        private BreedingPairView GetFreePairForUnit(Unit unit)
        {
            foreach (var breedingPairView in _breedingPairViews)
            {
                if (breedingPairView.IsEmpty())
                {
                    return breedingPairView;
                }
            }
            
            BreedingPairView lastFoundPair = null;
            foreach (var breedingPairView in _breedingPairViews)
            {
                if (!breedingPairView.IsFull())
                {
                    if (breedingPairView.GetSingleUnit().Sex != unit.Sex)
                    {
                        return breedingPairView;
                    }

                    lastFoundPair = breedingPairView;
                }
            }

            if (lastFoundPair == null)
            {
                Logger.Error("unreachable State!");
            }
            return lastFoundPair;
        }

        /// <summary>
        /// Selects only the slot whose unit id, slot id and pair id all match, and unselects every
        /// other slot in every view. It then opens the units panel on that unit.
        /// </summary>
        private void OnSlotClicked(int unitId, int slotId, int pairId)
        {
            foreach (var breedingPairView in _breedingPairViews)
            {
                var firstSlot = breedingPairView.GetFirstSlot();
                if (firstSlot.GetUnitId() == unitId && firstSlot.GetId() == slotId && breedingPairView.GetPairId() == pairId)
                {
                    firstSlot.SelectSlot();
                }
                else
                {
                    firstSlot.UnSelectSlot();
                }
                
                var secondSlot = breedingPairView.GetSecondSlot();
                if (secondSlot.GetUnitId() == unitId && secondSlot.GetId() == slotId && breedingPairView.GetPairId() == pairId)
                {
                    secondSlot.SelectSlot();
                }
                else
                {
                    secondSlot.UnSelectSlot();
                }
            }
            
            _unitsPanel.ShowUnits();
            _unitsPanel.SetSelectedUnit(unitId);
        }
        
        /// <summary>
        /// A true result from UnitDropper means it has asked the player, so onComplete runs only
        /// from its callback, and only when the answer is true. A false result means no question
        /// was needed, and onComplete runs at once.
        /// </summary>
        private void TryAskContinueProcessInRoom(Unit unit, Action onComplete)
        {
            var pairDurationNotEnough = UnitDropper.TryAskContinueProcessInRoom(unit, result =>
            {
                if (!result)
                {
                    return;
                }

                onComplete?.Invoke();
            });
            if (pairDurationNotEnough)
            {
                return;
            }
            onComplete?.Invoke();
        }

        /// <summary>
        /// After the base handling, the extra confirmation runs only when both units are working in
        /// the same room. The dragged unit is asked about first, and the interacted unit only after
        /// that answer is accepted.
        /// </summary>
        protected override void TrySwapWorkers(Unit draggedUnit, Unit interactedUnit, Action onComplete)
        {
            base.TrySwapWorkers(draggedUnit, interactedUnit, onComplete);
            if (draggedUnit == null || interactedUnit == null)
            {
                return;
            }
            if (!draggedUnit.GetWorker().Working || !interactedUnit.GetWorker().Working)
            {
                return;
            }
            if (draggedUnit.GetWorker().GetCurrentWorkingRoomBase().Id != interactedUnit.GetWorker().GetCurrentWorkingRoomBase().Id)
            {
                return;
            }
            TryAskContinueProcessInRoom(draggedUnit, () =>
            {
                TryAskContinueProcessInRoom(interactedUnit, onComplete);
            });
        }

        protected override void OnCompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
        {
            _breedingPairMaker.CompleteDrop(draggedSlot, interactedSlot);
        }

        protected override void RefreshUnits()
        {
            // Views are rebuilt before the list is handed to the maker and the units panel
            // refreshes.
            RecreatePairs();
            _breedingPairMaker.Init(_breedingPairViews);
            _unitsPanel.Refresh();
        }

        protected override void OnHideUnitsPanel()
        {
            // Clears slot selection in every pair once the units panel is hidden.
            foreach (var breedingPairView in _breedingPairViews)
            {
                breedingPairView.GetFirstSlot().UnSelectSlot();
                breedingPairView.GetSecondSlot().UnSelectSlot();
            }
        }
        
        public void Close()
        {
            Hide();
        }

        /// <summary>
        /// Any change to the set of breeder pairs rebuilds every view from the state holder.
        /// </summary>
        public void OnAddBreedersPair(BreedersPair breeders)
        {
            RefreshUnits();
        }

        public void OnBeginKissing(BreedersPair breeders)
        {
        }

        public void OnBeginPregnancy(Unit female)
        {
        }

        public void OnRemoveBreedersPair(BreedersPair breeders)
        {
            RefreshUnits();
        }
    }
}
