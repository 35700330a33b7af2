/*
 * A lifetime controller that never reports expiry; Process ignores the elapsed time.
 */
namespace BattleEmulation
{
    public class InfiniteLifetimeController : ILifetimeController
    {
        public InfiniteLifetimeController()
        {
        }

        public bool IsExpired()
        {
            return false;
        }

        public void Process(double deltaTime)
        {
        }
    }
}
