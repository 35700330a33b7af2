/*
 * Tracks one server-issued random event across rooms by mapping each room id to a
 * RoomEventController component on that room's game object. The constructor keeps the event id and
 * reward list, and looks up the event's settings by its random event id. AddOrRestoreRoomState
 * adds rooms, and Pause and Resume act on all of them at once. A room leaves the map through
 * RemoveRoomState, which cleans up and destroys its controller at once, or through ClearRoomState,
 * which grants rewards and starts the controller's fight sequence.
 */
using System.Collections.Generic;
using Sh.Settings;
using static Sh.Settings.RandomEvents.Types;
using Sh.Rooms;
using Sh.ServerInteraction;

namespace Sh
{
    class RandomEvent
    {
        public int Id { get; private set; }
        public Dictionary<int, RoomEventController> Rooms { get; private set; }
        public RandomRoomEvent RoomEvent { get; private set; }
        
        private readonly IList<Reward> _rewards;
        public bool Empty => Rooms.Count == 0;


        public RandomEvent(RandomEventResponse data)
        {
            Id = data.Id;
            RoomEvent = DataHelper.RandomEvents.GetRandomEvent(data.RandomEventId);
            Rooms = new Dictionary<int, RoomEventController>();
            _rewards = data.ResolveRewardsList;
        }


        /// <summary>
        /// Does nothing for a room that already has a controller. Otherwise it adds a new component
        /// and calls Init with this event's settings, which spawns the boss and effect in that
        /// room.
        /// </summary>
        public void AddOrRestoreRoomState(RoomBase roomBase)
        {
            RoomEventController roomEventController = Rooms.ContainsKey(roomBase.Id) ? Rooms[roomBase.Id] : null;
            if (roomEventController != null)
            {
                return;
            }
            roomEventController = roomBase.gameObject.AddComponent<RoomEventController>();
            roomEventController.Init(RoomEvent);
            Rooms[roomBase.Id] = roomEventController;
        }


        public bool ContainsRoom(int roomId)
        {
            return Rooms.ContainsKey(roomId);
        }

        public RoomEventController GetEventController(int roomId)
        {
            Rooms.TryGetValue(roomId, out RoomEventController controller);
            return controller;
        }


        public void Pause()
        {
            foreach (KeyValuePair<int, RoomEventController> keyValue in Rooms)
            {
                keyValue.Value.Pause();
            }
        }

        public void Resume()
        {
            foreach (KeyValuePair<int, RoomEventController> keyValue in Rooms)
            {
                keyValue.Value.Resume();
            }
        }

        public bool ContainsEventController(RoomEventController eventController)
        {
            foreach (KeyValuePair<int, RoomEventController> keyValue in Rooms)
            {
                if (keyValue.Value == eventController)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Throws KeyNotFoundException for an unregistered room id. Cleanup runs before Destroy so
        /// the boss, effect and attack object are removed along with the component.
        /// </summary>
        public void RemoveRoomState(int roomId)
        {
            Rooms[roomId].Cleanup();
            UnityEngine.Object.Destroy(Rooms[roomId]);
            Rooms.Remove(roomId);
        }

        /// <summary>
        /// Rewards are granted each time a room is cleared, and their effects play on that room's
        /// object. The controller leaves the map but is not destroyed here, because Finish plays
        /// the fight and the controller destroys itself when its coroutine ends.
        /// </summary>
        public void ClearRoomState(int roomId, bool fromUserAction)
        {
            if (_rewards != null)
            {
                RewardsManager.GiveWithoutCheck(_rewards);
                RewardsManager.PlayEffects(Rooms[roomId].gameObject, _rewards);
            }
            Rooms[roomId].Finish(fromUserAction);
            Rooms.Remove(roomId);
        }
    }
}
