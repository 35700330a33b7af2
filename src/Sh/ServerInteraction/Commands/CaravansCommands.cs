
/*
 * Takes the caravan-state extension from a server response and passes it to the current location's
 * caravan manager, ignoring it when no game exists.
 */
namespace Sh.ServerInteraction.Commands
{
	public class CaravansCommands
    {
        public static void Process(BaseResponse response)
        {
            CaravanStateResponse caravansResponse = response.GetExtension(CaravanStateResponse.Cmd);
            
            Game game = Game.Instance;
            
            if (game != null)
            {
                game.Location.CaravanManager.InitState(caravansResponse);
            }
        }
    }
}
