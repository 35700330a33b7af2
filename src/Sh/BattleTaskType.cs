/*
 * Battle task kinds Pve and Pvp, with None as value zero and so the enum's default.
 */
namespace Sh
{
    public enum BattleTaskType
    {
        None,
        Pve,
        Pvp
    }
}
