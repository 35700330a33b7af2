/*
 * Checks the client version with the server when ClientVersionCommand asks for a reload, and
 * otherwise finishes at once. Only a CLIENT_VERSION_INFO reply finishes the task. After OnAbort
 * sets _aborted, a late CLIENT_VERSION_INFO reply no longer finishes it, and a late error no
 * longer raises a critical error.
 */
using System;
using Sh.ServerInteraction;
using Sh.Utils.Log;

namespace Sh
{
    public class CheckClientVersionTask : LoadingBaseTask
    {
        private bool _aborted;

        protected override void Perform()
        {
            if (ClientVersionCommand.ShouldReload())
            {
                ClientVersionCommand.Send(OnResponse, OnError);
            }
            else
            {
                Finished();
            }
        }

        private void OnResponse(BaseResponse response)
        {
            // Any other reply type returns without finishing; ERROR and SHOW_MAINTENANCE are the
            // two types that skip the critical error here.
            if (response.Type != BaseResponse.Types.Type.CLIENT_VERSION_INFO)
            {
                if (response.Type != BaseResponse.Types.Type.ERROR && response.Type != BaseResponse.Types.Type.SHOW_MAINTENANCE)
                {
                    ErrorHandler.CriticalError(ErrorType.CheckClientVersionError, "CheckClientVersionTask wrong response: " + response.Type);
                }
                return;
            }

            if (!_aborted)
            {
                Finished();
            }
        }

        private void OnError(string error)
        {
            // Once the task is aborted, a late error is only logged.
            if (_aborted)
            {
                Logger.Warning("CheckClientVersionTask.OnError task already aborted");
                return;
            }

            ErrorHandler.CriticalError(ErrorType.CheckClientVersionError, "CheckClientVersionTask failed: " + error);
        }

        protected override void OnAbort()
        {
            _aborted = true;
            base.OnAbort();
        }
    }
}
