/*
 * Requests crusade state and finishes only on success; the error handler does nothing.
 */
using Sh.ServerInteraction.Commands;

namespace Sh.Crusade
{
    public class RequestCrusadeStateTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            CrusadeCommands.RequestState(r => { Finished(); }, e => { });
        }
    }
}
