/*
 * Asks the server to scout a player at a travel point and builds the handler that loads the
 * resulting location; once the scene is loaded, the game instance is set up and the camera moves
 * to the barracks.
 */
using System.Linq;
using Sh.Location;
using Sh.Rooms;
using static Sh.Settings.Room;

namespace Sh.ServerInteraction {
    public static class ScoutPlayerCommand {
        public static void ScoutPlayer(int pointId) {
            GameRequest request = new ExtendedGameRequest<TravelPointRequest>(
                BaseRequest.Types.Type.SCOUT_PLAYER, TravelPointRequest.Cmd,
                new TravelPointRequest(pointId));
            ServerConnector.Instance.Send(request);
        }

        public static IServerCommandHandler CreateHandler() {
            return new LoadLocationHandler(GetTimeFromResponse, AfterSceneLoaded);
        }

        private static int GetTimeFromResponse(BaseResponse response) {
            return response.GetExtension(ScoutPlayerResponse.Cmd).CurrentTime;
        }

        private static void AfterSceneLoaded(BaseResponse fullResponse, ILocationFactory factory, LocationData locationData,
                        CustomizeCastleManager customizeCastle) {
            // Game.Instance must be initialised here, before the room lookup and the camera tween
            // read it.
            Main.Instance.InitGameInstance(factory, locationData, customizeCastle);
            // First throws InvalidOperationException if the location has no barracks room.
            var barracks = Game.Instance.Location.Rooms.First(room => room.Room.Type == Types.Type.BARRACKS);
            Game.Instance.CameraNavigator.TweenTo(barracks.GetCenter(), 3.0f);
        }
    }
}
