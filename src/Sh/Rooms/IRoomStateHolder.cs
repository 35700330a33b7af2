/*
 * Room state that loads from and saves to a server room entry, and initializes from a room proto.
 */
namespace Sh.Rooms
{
    public interface IRoomStateHolder
    {
        void Load(ServerInteraction.RoomEntry roomEntry);
        void Save(ServerInteraction.RoomEntry builder);
        void InitWithRoomProto(Settings.Room roomProto);
    }
}
