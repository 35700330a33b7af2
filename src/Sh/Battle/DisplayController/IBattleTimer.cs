/*
 * Declares a battle clock that reports elapsed and remaining time as floats.
 */
namespace Sh.Battle.DisplayController
{
    public interface IBattleTimer
    {
        float GetTimeFromStart();
        float GetLeftTime();
    }
}
