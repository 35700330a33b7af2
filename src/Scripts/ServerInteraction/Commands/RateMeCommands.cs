/*
 * Bridges the rate-me state between server and client: incoming responses are unpacked and raised
 * through OnStateInit, and SendState wraps a state in a SET_RATE_ME_STATE request.
 */
using Sh.ServerInteraction;

namespace Scripts.ServerInteraction.Commands {
    public static class RateMeCommands {
        public static event RateMeStateInit OnStateInit;
        public delegate void RateMeStateInit(RateMeState state);

        public static void ProcessResponse(BaseResponse response) {
            RateMeState state = response.GetExtension(RateMeStateResponse.Cmd).State;
            // With no subscribers the event is null, and invoking it would throw.
            if (OnStateInit != null) {
                OnStateInit(state);
            }
        }

        public static void SendState(RateMeState state) {
            var request = new ExtendedGameRequest<SetRateMeStateRequest>(BaseRequest.Types.Type.SET_RATE_ME_STATE, 
                SetRateMeStateRequest.Cmd, 
                new SetRateMeStateRequest(state));
            ServerConnector.Instance.Send(request);
        }
    }
}
