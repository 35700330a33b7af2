using Sh.Settings;

namespace BattleEmulation
{
    /// <summary>
    /// Minimal read-only view of a unit: its id, side, weapon role and whether it can move.
    /// </summary>
    public interface IBattleUnit
    {
        int Id { get; }

        bool CanMove { get; }

        Side Side { get; }

        WeaponRole Role { get; }
    }
}
