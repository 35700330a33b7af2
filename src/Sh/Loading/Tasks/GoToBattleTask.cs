/*
 * Abstract base for battle-entry loading tasks that must report whether they are time-crucial.
 */
namespace Sh.Loading.Tasks
{
    public abstract class GoToBattleTask : LoadingBaseTask
    {
        public abstract bool IsTimeCrucial();
    }
}
