using Sh.ServerInteraction;

namespace Sh
{
    /// <summary>
    /// Asks the server for the player's location; the LOCATION handler builds and shows it, and
    /// the task finishes after that. Error responses have their own handler.
    /// </summary>
    public class LocationTask : LoadingBaseTask
    {
        private bool _aborted;

        protected override void Perform()
        {
            LocationResponseCommand.Send(OnResponse, OnError);
        }

        private void OnResponse(BaseResponse response)
        {
            if (!_aborted && response.Type == BaseResponse.Types.Type.LOCATION)
            {
                Finished();
            }
        }

        private void OnError(string error)
        {
            if (!_aborted)
            {
                ErrorHandler.CriticalError(ErrorType.ServerConnectorNetworkError, "LocationTask failed: " + error);
            }
        }

        protected override void OnAbort()
        {
            _aborted = true;
        }
    }
}
