using Sh.ServerInteraction;

namespace Sh
{
    /// <summary>
    /// Authorizes the current account on the server; AuthorizeCommand's handler starts the
    /// session. A reload keeps a live session unless authorization was forced for the next time
    /// (another account, a refund, a concurrent login). Error and fail responses have their own
    /// handlers, so the task then stays unfinished.
    /// </summary>
    public class AuthorizeTask : LoadingBaseTask
    {
        private static bool _forcedNextTime;
        private bool _aborted;

        public static void SetForcedAuthorizationNextTime()
        {
            _forcedNextTime = true;
        }

        protected override void Perform()
        {
            bool authorized = Main.Instance.Session != null && !string.IsNullOrEmpty(ServerConnector.Instance.GetSessionId());
            if (authorized && !_forcedNextTime)
            {
                Finished();
                return;
            }
            _forcedNextTime = false;
            AuthorizeCommand.Send(OnResponse, OnError);
        }

        private void OnResponse(BaseResponse response)
        {
            if (!_aborted && response.Type == BaseResponse.Types.Type.AUTHORIZE)
            {
                Finished();
            }
        }

        private void OnError(string error)
        {
            if (!_aborted)
            {
                ErrorHandler.CriticalError(ErrorType.ServerConnectorNetworkError, "AuthorizeTask failed: " + error);
            }
        }

        protected override void OnAbort()
        {
            _aborted = true;
        }
    }
}
