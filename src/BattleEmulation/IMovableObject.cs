namespace BattleEmulation
{
    /// <summary>
    /// Movable object exposing move speed and current position; callers query movement, and set its
    /// state and position directly.
    /// </summary>
    public interface IMovableObject
    {
        double MoveSpeed { get; }

        Vector2d CurPos { get; }

        bool IsMoving();

        void SetCurState(BattleObjectState state);

        void SetPos(Vector2d targetPos);
    }
}
