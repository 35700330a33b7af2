/*
 * Sends obstacle requests to the server, always identifying the obstacle by the id of the
 * ObstacleBase on the given object. Plain removal, completion and any other type go out as a
 * process-obstacle request. Forcing sends the diamond amount as well. Handle passes the rewards
 * from a removal response to the obstacle's remove state holder.
 */
using UnityEngine;
using Sh.Rooms;
using Sh.Settings;


namespace Sh.ServerInteraction.Commands
{
    public static class RemoveObstacleCommand
    {
        /// <summary>
        /// The object must carry an ObstacleBase, because only its id and the diamond amount are
        /// sent.
        /// </summary>
        public static void SendForce(GameObject room, int diamondsToForce)
        {
            var obstacle = room.GetComponent<ObstacleBase>();
            GameRequest gameRequest = new ExtendedGameRequest<ForceEntryRequest>(
                BaseRequest.Types.Type.FORCE_REMOVE,
                ForceEntryRequest.Cmd,
                new ForceEntryRequest(obstacle.Id, diamondsToForce));


            ServerConnector.Instance.Send(gameRequest);
        }

        public static void Send(GameObject obstacle)
        {
            Send(obstacle, BaseRequest.Types.Type.REMOVE_OBSTACLE);
        }

        public static void Send(GameObject obstacle, BaseRequest.Types.Type type)
        {
            var obstacleComponent = obstacle.GetComponent<ObstacleBase>();
            GameRequest gameRequest = new ExtendedGameRequest<ProcessObstacleRequest>(
                type,
                ProcessObstacleRequest.Cmd,
                new ProcessObstacleRequest(obstacleComponent.Id));

            ServerConnector.Instance.Send(gameRequest);
        }

        /// <summary>
        /// The response is dropped when no Game instance exists or when no obstacle in the location
        /// has the returned id.
        /// </summary>
        public static void Handle(BaseResponse response)
        {
            RemoveObstacleResponse removeResponse = response.GetExtension(RemoveObstacleResponse.Cmd);
            if (Game.Instance == null) 
                return;

            GameObject obstacle = Game.Instance.Location.Obstacles.GetById(removeResponse.ObstacleId);
            if (obstacle == null)
            {
                return;
            }

            RemoveStateHolder stateHolder = obstacle.GetComponent<RemoveStateHolder>();
            stateHolder.SetRewards(removeResponse.RewardsList);
        }

        public static void CompleteRemoving(GameObject obstacle)
        {
            Send(obstacle, BaseRequest.Types.Type.REMOVING_OBSTACLE_COMPLETE);
        }
    }
}
