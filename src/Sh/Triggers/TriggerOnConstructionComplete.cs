/*
 * Location-dependent trigger that checks the location's rooms for a finished room matching the
 * configured type, id and minimum grade. Init subscribes it to the room-completed event so it
 * re-checks at once when a room finishes. OnDestroyLocation removes that subscription when the
 * location goes away.
 */
using Sh.Settings;

namespace Sh.Triggers
{
    /// <summary>
    /// Fires when a room of the given type (and id and grade, when set) stands built.
    /// </summary>
    public class TriggerOnConstructionComplete : BaseTrigger
    {
        private readonly TriggerConstructionComplete _data;

        public TriggerOnConstructionComplete(Trigger trigger, TriggerSystem triggerSystem) : base(trigger, triggerSystem)
        {
            IsLocationDepended = true;
            _data = trigger.GetExtension(TriggerConstructionComplete.Ext);
        }

        public override void Init()
        {
            // Needs a location to exist; OnDestroyLocation removes this handler again.
            Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
        }

        public override void OnDestroyLocation()
        {
            if (Game.LocationExists())
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
            }
        }

        public override bool IsTriggered()
        {
            // Grade is a minimum: with RoomGrade 2, a finished grade-3 room matches. Rooms still
            // under construction never count.
            return Game.LocationExists() && Game.Instance.Location.Rooms.FindAll(room =>
                room.Room.Type == _data.RoomType &&
                (!_data.HasRoomId || room.Room.Id == _data.RoomId) &&
                (!_data.HasRoomGrade || room.Room.Grade >= _data.RoomGrade) &&
                !room.IsUnderConstruction()).Count > 0;
        }

        private void OnRoomConstructionComplete(Rooms.RoomBase room)
        {
            CheckTrigger();
        }
    }
}
