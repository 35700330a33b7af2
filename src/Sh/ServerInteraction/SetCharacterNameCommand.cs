/*
 * Sends a request to the server to rename the player's character, stamped with the current server
 * time.
 */
#region

using Google.ProtocolBuffers;

#endregion

namespace Sh.ServerInteraction
{
    public static class SetCharacterNameCommand
    {
        public static void Send(string newName)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<SetCharacterNameRequest>(
                BaseRequest.Types.Type.SET_CHARACTER_NAME,
                GameTime.ServerTime,
                SetCharacterNameRequest.Cmd,
                new SetCharacterNameRequest(newName)));
        }
    }
}
