/*
 * Finishes only when the network check reports no bad state; otherwise the task stays unfinished.
 */
namespace Sh
{
    internal class CheckNetworkTask : LoadingBaseTask
    {
        protected override void Perform()
        {
            if (ErrorHandler.CheckAndReportBadNetworkState())
            {
                return;
            }
            Finished();
        }
    }
}
