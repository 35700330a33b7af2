/*
 * Sends the server a MANAGE_BREEDERS_PAIR request for one room, listing each given pair as its
 * male id and female id, in the given order.
 */
using System.Collections.Generic;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.ServerInteraction.Commands
{
    public static class BreedersPairCommands
    {
        public static void ManagePairs(int roomId, IList<Rooms.BreedersPair> newPairs)
        {
            IList<ManageBreedersPairRequest.Types.CreatedPair> createdPairList = new List<ManageBreedersPairRequest.Types.CreatedPair>();
            // An empty newPairs still sends a request, with an empty pair list.
            foreach (var createdPair in newPairs)
            {
                var resultCraetedPair = new ManageBreedersPairRequest.Types.CreatedPair(createdPair.Male.Id, createdPair.Female.Id);
                createdPairList.Add(resultCraetedPair);
            }

            var requestCreatePair = new ExtendedGameRequest<ManageBreedersPairRequest>(BaseRequest.Types.Type.MANAGE_BREEDERS_PAIR
                , ManageBreedersPairRequest.Cmd
                , new ManageBreedersPairRequest(roomId, createdPairList));

            Log.Logger.Log("Send Command to SetPair!");

            ServerConnector.Instance.Send(requestCreatePair);
        }
    }
}
