using System;
using Sh.Rooms.HelpingComponents;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Units;
using UnityEngine;

namespace Sh.Rooms
{
    /// <summary>
    /// Puts a dragged unit to work in the room it is dropped on (a unit from the queue at the gate
    /// is accepted into the castle). A full room sends its least suited worker to the unit's former
    /// room (or out of work); leaving a training or a breeding half done is confirmed by the player
    /// first.
    /// </summary>
    public static class UnitDropper
    {
        private const string ContinueTrainingLid = "LID.TrainRoom.Leave.Notification";
        private const string ContinueBreedingLid = "LID.LivingRoom.Leave.Notification";

        public static bool CanDrop(Unit unit, RoomBase room)
        {
            return unit != null && room != null && room.GetWorkers() != null &&
                   room.Room.Type != Room.Types.Type.ELEVATOR &&
                   !unit.IsChild();
        }

        public static bool TryDrop(Unit unit, Vector3 worldPosition)
        {
            var room = Game.Instance.Location.Rooms.GetInPosition(worldPosition);
            if (!CanDrop(unit, room) || room.GetWorkers().Contains(unit))
            {
                return false;
            }

            if (!TryAskContinueProcessInRoom(unit, result =>
            {
                if (result)
                {
                    MoveToRoom(unit, room);
                }
            }))
            {
                MoveToRoom(unit, room);
            }

            return true;
        }

        private static void MoveToRoom(Unit unit, RoomBase room)
        {
            var workers = room.GetWorkers();
            var sourceRoom = unit.GetWorker().GetCurrentWorkingRoomBase();
            if (workers.Full())
            {
                var displaced = workers.GetLeastAppropriateWorker(unit, sourceRoom);
                if (displaced == null)
                {
                    return;
                }

                if (sourceRoom != null && CanDrop(displaced, sourceRoom))
                {
                    unit.GetWorker().RemoveFromWork();
                    displaced.GetWorker().AssignNewWork(sourceRoom.GetWorkers());
                }
                else
                {
                    displaced.GetWorker().RemoveFromWork();
                }
            }

            if (unit.InQueue)
            {
                Game.Instance.Location.Units.TakeFromQueue(unit);
            }

            unit.GetWorker().AssignNewWork(workers);
        }

        /// <summary>
        /// True when the unit is in the middle of its room's process and a confirmation was asked;
        /// the answer then comes to onAskResult. False when the unit can leave at once.
        /// </summary>
        public static bool TryAskContinueProcessInRoom(Unit unit, Action<bool> onAskResult)
        {
            if (unit == null || !unit.GetWorker().Working)
            {
                return false;
            }

            return TryAskContinueTraining(unit, onAskResult, ContinueTrainingLid) ||
                   TryAskContinueBreeding(unit, onAskResult, ContinueBreedingLid);
        }

        public static bool TryAskContinueTraining(Unit unit, Action<bool> onAskResult, string messageLid)
        {
            if (unit == null || !unit.IsTraining() || !unit.TrainInfo.CanTrainUnitInRoom())
            {
                return false;
            }

            Ask(messageLid, onAskResult);
            return true;
        }

        public static bool TryAskContinueBreeding(Unit unit, Action<bool> onAskResult, string messageLid)
        {
            var worker = unit == null ? null : unit.GetWorker();
            var livingRoom = worker != null && worker.CurrentWorkingRoomTypeIs(Room.Types.Type.LIVING_ROOM)
                ? worker.GetCurrentWorkingRoomBase().GetLivingRoom()
                : null;
            var pair = livingRoom == null ? null : livingRoom.GetBreedersByUnit(unit);
            if (pair == null || pair.IsFinished())
            {
                return false;
            }

            Ask(messageLid, onAskResult);
            return true;
        }

        private static void Ask(string messageLid, Action<bool> onAskResult)
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitYesNoDialog(Localization.Get("LID.Attention"), Localization.Get(messageLid),
                Localization.Get("LID.Yes"), Localization.Get("LID.No"));
            dialog.OnYesNo = value =>
            {
                dialog.Hide();
                if (onAskResult != null)
                {
                    onAskResult(value);
                }
            };
        }
    }
}
