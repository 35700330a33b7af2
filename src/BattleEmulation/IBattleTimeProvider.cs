namespace BattleEmulation
{
    /// <summary>
    /// Supplies the current battle time, as a double, to any consumer that holds this provider.
    /// </summary>
    public interface IBattleTimeProvider
    {
        double BattleTime { get; }
    }
}
