namespace BattleEmulation
{
    /// <summary>
    /// Tracks a lifetime: Process receives a delta time and IsExpired reports whether the lifetime
    /// has ended.
    /// </summary>
    public interface ILifetimeController
    {
        bool IsExpired();

        void Process(double deltaTime);
    }
}
