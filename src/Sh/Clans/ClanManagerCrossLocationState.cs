/*
 * Caches the clan hall room data for the player's own normal location and keeps that cache current
 * as locations load. The constructor subscribes to the location-loaded and before-destruction
 * events and then runs the loaded handler once, so a location already present is captured. While
 * such a location exists, a room-construction handler on its rooms refreshes the cache whenever a
 * clan hall finishes. Dispose removes both event subscriptions and detaches the room handler.
 */
using Sh.Rooms;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Clans
{
    public class ClanManagerCrossLocationState
    {
        /// <summary>
        /// This is null when there is no clan hall or when the hall is still at its first grade of
        /// building. It is not cleared when a location is destroyed.
        /// </summary>
        private Room _lastClanRoomArticle;

        public ClanManagerCrossLocationState()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded += OnOurLocationCreated;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction += OnBeforeLocationDestroyed;
            OnOurLocationCreated();
        }

        public void Dispose()
        {
            AfterLocationLoadedCommands.Instance.AfterOurLocationLoaded -= OnOurLocationCreated;
            AfterLocationLoadedCommands.Instance.BeforeLocationDestruction -= OnBeforeLocationDestroyed;
            OnBeforeLocationDestroyed();
        }

        private void OnOurLocationCreated()
        {
            if (Game.IsOurNormalLocation())
            {
                UpdateClanRoomArticle();
                Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
            }
        }

        private void OnBeforeLocationDestroyed()
        {
            // Detaching uses the same condition as attaching, so the handler is removed only from
            // rooms it was added to.
            if (Game.IsOurNormalLocation())
            {
                Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
            }
        }

        private void OnRoomConstructionComplete(RoomBase room)
        {
            // Completions of other room types leave the cache unchanged.
            if(room.Room.Type == Settings.Room.Types.Type.CLAN_HALL)
            {
                UpdateClanRoomArticle();
            }
        }

        public Room GetClanRoomArticle()
        {
            return _lastClanRoomArticle;
        }

        private void UpdateClanRoomArticle()
        {
            if (!Game.IsOurNormalLocation())
            {
                Logger.Error("ClanManager.UpdateClanRoomArticle no our location");
                return;
            }
            RoomBase roomBase = Game.Instance.Location.Rooms.GetRoomByType(Room.Types.Type.CLAN_HALL);
            // A hall still building its first grade counts as absent, so the getter returns null
            // until that completes.
            if (roomBase == null || roomBase.IsBuildingFirstGrade())
            {
                _lastClanRoomArticle = null;
            }
            else
            {
                _lastClanRoomArticle = roomBase.Room;
            }
        }
    }
}
