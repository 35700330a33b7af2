namespace BattleEmulation
{
    /// <summary>
    /// Receives dead units through StoreUnit and gets an OnFightReady notification when the fight
    /// is ready.
    /// </summary>
    public interface IDeadUnitManagementStrategy
    {
        void StoreUnit(BattleUnit unit);

        void OnFightReady();
    }
}
