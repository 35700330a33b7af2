/*
 * Handles a server response, reports when handling is complete, and can be aborted.
 */
namespace Sh.ServerInteraction
{
    public interface IServerCommandHandler
    {
        void Handle(BaseResponse response);
        bool IsHandlingComplete();
        void Abort();
    }
}
