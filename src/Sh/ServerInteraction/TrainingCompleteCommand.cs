/*
 * Sends a training-complete request: a unit id, a stat cast to int and a stat value are wrapped in
 * an extended request of type TRAINING_COMPLETE and handed to the shared server connector.
 */
using System;

using Sh.Settings;


namespace Sh.ServerInteraction
{
    public static class TrainingCompleteCommand
    {
        public static void Send ( int unitId, UnitStat unitStat, int statValue )
        {
            IGameRequest request = new ExtendedGameRequest<TrainingCompleteRequest>(
                BaseRequest.Types.Type.TRAINING_COMPLETE,
                TrainingCompleteRequest.Cmd,
                new TrainingCompleteRequest ( unitId, (int) unitStat, statValue ) );


            ServerConnector.Instance.Send ( request );
        }


        /// <summary>
        /// Same path as the other overload, but the request also carries a diamond count.
        /// </summary>
        public static void Send ( int unitId, UnitStat unitStat, int statValue, int diamonds )
        {
            IGameRequest request = new ExtendedGameRequest<TrainingCompleteRequest>(
                BaseRequest.Types.Type.TRAINING_COMPLETE,
                TrainingCompleteRequest.Cmd,
                new TrainingCompleteRequest ( unitId, (int) unitStat, statValue, diamonds ) );


            ServerConnector.Instance.Send ( request );
        }


        /// <summary>
        /// The response is accepted but not read; nothing is done with it.
        /// </summary>
        public static void Process ( BaseResponse response )
        {
        }
    }
}
