/*
 * Gives a unit the not-accepted AI both when moved and when loaded; the unit walks nowhere, and
 * reaching a room does nothing.
 */
namespace Sh.Units
{
    public class NotAcceptedStrategy : UnitMovementStrategy
    {
        public override void Move(Unit unit)
        {
            SetIdleAnimation(unit);
        }

        public override void InitFromLoad(Unit unit)
        {
            SetIdleAnimation(unit);
        }

        private void SetIdleAnimation(Unit unit)
        {
            SetMovementAI<NotAcceptedAi>(unit);
        }

        protected override void SetRoomMovement(Unit unit)
        {
        }
    }
}
