/*
 * Declares a single handler for a co-op state ping.
 */
namespace Sh.Coop
{
    public interface ICoopStatePingHolder
    {
        void HandlePing();
    }
}
