using Sh.Rooms;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Buys a room of the shop, built where the player placed it (its logical cell).
    /// </summary>
    public static class BuyRoomCommand
    {
        public static void Send(IShopGoodEntity shopGood, RoomBase room)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<BuyRoomRequest>(BaseRequest.Types.Type.BUY_ROOM, BuyRoomRequest.Cmd,
                new BuyRoomRequest(room.Id, shopGood.GetId().AsInt(),
                    LocationUtils.GetLogicalX(room.transform.position.x), LocationUtils.GetLogicalY(room.transform.position.y))));
        }
    }
}
