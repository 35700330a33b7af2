/*
 * Carries out a drag-and-drop between living-room slots of two different pair views, so that the
 * dragged unit takes the place of the unit it was dropped on in a full breeding pair. CompleteDrop
 * filters out drops that do not qualify. TryReplaceUnit then checks the new couple with
 * CanMakePair, asks the LivingRoomStateHolder to rebuild the couples through ReplaceBreeders, and
 * updates the affected views from the pairs it returns. Pair views are looked up by pair id in the
 * list passed to Init, so Init must run before any drop.
 */
using Sh.Rooms;
using Sh.Units;
using UnityEngine;

namespace Sh.UnityUI
{
    public class BreedingPairMaker
    {
        private readonly RoomBase _roomBase;
        private readonly LivingRoomStateHolder _livingRoom;

        public BreedingPairMaker(RoomBase room)
        {
            _roomBase = room;
            _livingRoom = _roomBase.GetLivingRoom();
        }

        /// <summary>
        /// Holds the dialog's own list instance; the dialog passes it in again after each rebuild.
        /// </summary>
        private System.Collections.Generic.IList<BreedingPairView> _pairs;

        public void Init(System.Collections.Generic.IList<BreedingPairView> pairs)
        {
            _pairs = pairs;
        }

        public void CompleteDrop(UnitSlot draggedSlot, UnitSlot interactedSlot)
        {
            var draggedUnitSlot = draggedSlot as UnitSlotLivingRoom;
            var interactedUnitSlot = interactedSlot as UnitSlotLivingRoom;
            if (draggedUnitSlot == null || interactedUnitSlot == null)
            {
                return;
            }
            
            BreedingPairView pair = GetPairFromSlot(interactedUnitSlot);
            BreedingPairView draggedPair = GetPairFromSlot(draggedUnitSlot);
            if (pair == null || draggedPair == null)
            {
                return;
            }

            // A drop onto a slot of the dragged unit's own pair does nothing.
            if (pair.GetPairId() == draggedPair.GetPairId())
            {
                return;
            }

            // Only a full pair that already has a BreedersPair record accepts a replacement;
            // half-filled pairs, or full pairs without a record, are left unchanged.
            if (!pair.IsFull() || pair.GetBreeders() == null)
            {
                return;
            }

            TryReplaceUnit(draggedUnitSlot, interactedUnitSlot, pair);
        }

        private BreedingPairView GetPairFromSlot(UnitSlotLivingRoom slot)
        {
            foreach (var pairView in _pairs)
            {
                if (pairView.GetPairId() == slot.GetPairId())
                {
                    return pairView;
                }
            }
            return null;
        }

        private static bool IsUnitReadyToBreeding(Unit unit)
        {
            return !unit.IsPregnant() && unit.IsBreedingAvailable();
        }
        
        /// <summary>
        /// Both units must exist and must be different units of opposite sex, and neither may be
        /// pregnant or unavailable for breeding.
        /// </summary>
        private static bool CanMakePair(Unit first, Unit second)
        {
            return
                first != null && second != null && 
                first.Id != second.Id &&
                first.Sex != second.Sex && 
                IsUnitReadyToBreeding(first) && IsUnitReadyToBreeding(second);
        }
        
        private void TryReplaceUnit(UnitSlotLivingRoom draggedSlot, UnitSlotLivingRoom interactedSlot, BreedingPairView interactedPair)
        {
            if (draggedSlot.GetUnit() == null || interactedSlot.GetUnit() == null)
            {
                return;
            }
            // pairedUnit is the partner that stays in the target pair and will form the new couple
            // with the dragged unit.
            Unit pairedUnit = interactedPair.GetOppositeUnit(interactedSlot.GetUnit());

            if (!CanMakePair(pairedUnit, draggedSlot.GetUnit()))
            {
                return;
            }

            // A dragged unit that is not one of the room's workers leaves no pair behind, so only
            // the target pair is updated at the end.
            bool isDraggedUnitWorking = _roomBase.GetWorkers().Contains(draggedSlot.GetUnit());
            BreedersPair replaceFromBreeders, replaceToBreeders;
            Unit replaceFromUnit = null;
            if (isDraggedUnitWorking)
            {
                BreedingPairView draggedPair = GetPairFromSlot(draggedSlot);
                if (draggedPair.IsFull())
                {
                    // The dragged unit's old partner is handed to ReplaceBreeders so that pair can
                    // be rebuilt as well; a half-filled source pair passes null.
                    replaceFromUnit = draggedPair.GetOppositeUnit(draggedSlot.GetUnit());
                }
            }

            _livingRoom.ReplaceBreeders(draggedSlot.GetUnit(), replaceFromUnit, interactedSlot.GetUnit(), pairedUnit, out replaceToBreeders, out replaceFromBreeders);
            
            // When the state holder returns a new pair for the source side, that view shows it.
            // Otherwise the interacted unit takes the dragged unit's place: swapped in if the view
            // is full, or left alone at the dragged unit's slot position if it is not.
            if (isDraggedUnitWorking)
            {
                BreedingPairView draggedPair = GetPairFromSlot(draggedSlot);
                if (replaceFromBreeders != null)
                {
                    draggedPair.InitializePair(replaceFromBreeders);
                }
                else
                {
                    if (draggedPair.IsFull())
                    {
                        draggedPair.Replace(draggedSlot.GetUnit(), interactedSlot.GetUnit());
                    }
                    else
                    {
                        draggedPair.Reset(interactedSlot.GetUnit(), draggedSlot.GetId());
                    }
                }
            }

            interactedPair.InitializePair(replaceToBreeders);
        }
    }
}
