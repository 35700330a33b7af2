namespace BattleEmulation
{
    /// <summary>
    /// Single query telling callers whether this resurrector should now be invalidated.
    /// </summary>
    public interface IResurrector
    {
        bool ShouldInvalidateResurrector();
    }
}
