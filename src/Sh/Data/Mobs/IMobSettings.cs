/*
 * Declares mob settings. Power is looked up by a zero-based level, so the first level is passed as
 * 0, and HasPowerForLevel can be checked before GetPowerAtLevel.
 */
using Sh.Settings;

namespace Sh.Data.Mobs
{
    public interface IMobSettings
    {
        int GetId();

        bool IsBoss();

        string GetDescription();

        string GetIconName();

        bool HasPowerForLevel(int zeroBasedLevel);

        int GetPowerAtLevel(int zeroBasedLevel);

        BattleClassType GetBattleClassType();
    }
}
