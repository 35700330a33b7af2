/*
 * Declares upgrade timing: whether it is upgrading or complete, the left, completed and full times
 * as ints, and start and complete events.
 */
namespace Sh.Defence
{
    public interface IUpgradeState
    {
        event VoidDelegate OnUpgradeComplete;

        event VoidDelegate OnUpgradeStart;

        bool IsUpgrading();

        int GetLeftUpdateTime();

        int GetCompletedUpgradeTime();

        int GetFullUpgradeTime();

        bool IsUpgradeComplete();
    }
}
