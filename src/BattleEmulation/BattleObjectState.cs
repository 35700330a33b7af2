/*
 * Enumerates the states a battle object can be in; IMovableObject.SetCurState takes one of these
 * values.
 */
namespace BattleEmulation
{
    public enum BattleObjectState
    {
        Idle,
        Move,
        AbilityUse,
        Disabled,
        Dead,
        Revive,
        Teleport,
    }
}
