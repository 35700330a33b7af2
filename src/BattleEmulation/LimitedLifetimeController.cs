/*
 * Counts a lifetime down by each processed delta and reports expiry once the time left is at or
 * below MathUtils.TimeTolerance.
 */
using Sh;

namespace BattleEmulation
{
    public class LimitedLifetimeController : ILifetimeController
    {
        double _lifetime;

        public LimitedLifetimeController(double lifetime)
        {
            _lifetime = lifetime;
        }

        public bool IsExpired()
        {
            return _lifetime <= MathUtils.TimeTolerance;
        }

        public void Process(double deltaTime)
        {
            _lifetime -= deltaTime;
        }
    }
}
