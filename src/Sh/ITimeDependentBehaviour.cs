/*
 * Behaviour that is updated with game time and is identified by a time-dependent type and an id.
 */
namespace Sh
{
    public interface ITimeDependentBehaviour
    {
        void UpdateGameTime();

        TimeDependentType GetTimeDependentType();

        int GetTimeDependentId();
    }
}
