using Sh.Rooms;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// A room finished building: the server's rewards for it are given and shown over the room.
    /// </summary>
    public static class RoomConstructedCommand
    {
        public static void Process(BaseResponse response)
        {
            RoomConstructedResponse constructed = response.GetExtension(RoomConstructedResponse.Cmd);
            if (Game.Instance == null || constructed.RewardsList.Count == 0)
            {
                return;
            }
            RewardsManager.Give(constructed.RewardsList);
            RoomBase room = Game.Instance.Location.Rooms.GetRoomById(constructed.RoomId);
            if (room != null)
            {
                RewardsManager.PlayEffects(room.gameObject, constructed.RewardsList);
            }
        }
    }
}
