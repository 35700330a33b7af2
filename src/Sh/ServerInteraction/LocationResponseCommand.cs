/*
 * Sends the RELOAD_GAME request and supplies the handler that loads the location from its
 * LocationResponse. AfterSceneLoaded runs once the scene and customization are ready. It
 * initializes the game instance, then camera, shop, audio, queued commands, statistics and offers,
 * and finally marks game init complete.
 */
using System;
using System.Linq;
using Sh.Audio;
using Sh.Rooms;
using Sh.UnityUI.GuiSystem;

namespace Sh.ServerInteraction
{
    public static class LocationResponseCommand
    {
        public static void Send(Action<BaseResponse> onSucces, Action<string> onError)
        {
            // Stamped with the current server time. Both success and error go to the caller's
            // delegates.
            var request = new EmptyGameRequest(BaseRequest.Types.Type.RELOAD_GAME, GameTime.ServerTime);
            request.SetAnyResponseCompleteDelegate(onSucces, onError);
            ServerConnector.Instance.Send(request);
        }

        public static IServerCommandHandler CreateHandler()
        {
            return new LoadLocationHandler(GetTimeFromResponse, AfterSceneLoaded);
        }

        private static int GetTimeFromResponse(BaseResponse response)
        {
            return response.GetExtension(LocationResponse.Cmd).CurrentTime;
        }

        private static void AfterSceneLoaded(BaseResponse fullResponse, ILocationFactory factory, LocationData locationData, Sh.Location.CustomizeCastleManager customizeCastle)
        {
            var response = fullResponse.GetExtension(LocationResponse.Cmd);
            Main.Instance.GuiFactory.PreloadGuiForLocation(response);
            Main.Instance.Session.ABTesting.LoadFromServerData(response.AbTests);
            // Must run before the Game.Instance uses below, which rely on the new location.
            Main.Instance.InitGameInstance(factory, locationData, customizeCastle);

            if (!Main.Instance.Session.Tutorial.IsUnderAnyTutorial())
            {
                // Expects at least one barracks room. First throws if there is none.
                RoomBase barracksRoom = Game.Instance.Location.Rooms.First(room => room.Room.Type == Settings.Room.Types.Type.BARRACKS);
                Game.Instance.CameraNavigator.LookAt(barracksRoom.GetCenter(), 4.5f);
            }

            // idle and new goods update should be init first
            // so idle stats on main screen are shown correctly
            ShopManager.NewGoods.InitWithLocation(Game.Instance.Location);
            Game.Instance.TryToUpdateStatsOnMainScreen();

            Main.Instance.Audio.SwitchOnMusic();
            Main.Instance.Audio.PlayMusic(MusicIds.MainTheme);

            // Runs commands queued for after location load, then empties the queue.
            AfterLocationLoadedCommands.Instance.PerformAndClear();

            Statistics.LocationIsShownToUser();
            Main.Instance.Session.Offers.ProcessAllLocationOffers(response.OffersList);

            NormalShop shop = ShopManager.GetShop<NormalShop>();
            shop.PeriodicChests.Init(response.ShopEntry.PeriodicGoodsCooldownsList);
            Main.Instance.SceneController.GameInitComplete();
        }
    }
}
