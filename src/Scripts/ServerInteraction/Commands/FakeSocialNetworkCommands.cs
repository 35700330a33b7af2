using Sh.ServerInteraction;

namespace Scripts.ServerInteraction.Commands {
    /// <summary>
    /// The fake social network's wall: its state and its changes both carry the wall posts and
    /// go to OnStateChanged.
    /// </summary>
    public static class FakeSocialNetworkCommands {
        public delegate void StateChanged(FakeSocialNetworkStateResponse response);

        public static event StateChanged OnStateChanged;

        public static void ProcessState(BaseResponse response) {
            Raise(response.GetExtension(FakeSocialNetworkStateResponse.Cmd));
        }

        public static void ProcessChange(BaseResponse response) {
            Raise(response.GetExtension(FakeSocialNetworkStateResponse.Cmd));
        }

        private static void Raise(FakeSocialNetworkStateResponse state) {
            if (OnStateChanged != null) {
                OnStateChanged(state);
            }
        }
    }
}
