/*
 * Prepare-step presenter for a point where a modifier is chosen. Such a point counts as ready to
 * complete once the local participant has picked a modifier, and completing it is handed to the
 * point itself.
 */
using Sh.Coop.BattleMap.Points;

namespace Sh.Coop.BattleMap.Presenters
{
    public class CoopPrepareChooseModifierPointPresenter : CoopPreparePointPresenterBase
    {
        private readonly ICoopChooseModifierPoint _point;

        public CoopPrepareChooseModifierPointPresenter(ICoopChooseModifierPoint point, ICoopBattleMap battleMap)
            : base(point, battleMap)
        {
            _point = point;
        }

        protected override bool IsPointReadyToComplete()
        {
            // Only the local participant's choice is checked here; readiness of the other
            // participants is checked separately by IsAllReadyToComplete in the base class.
            return _point.GetSelectedModifier(BattleMap.GetParticipants().GetLocal()) != null;
        }

        protected override void HandleCompletePoint()
        {
            _point.PerformCompletePoint();
        }
    }
}
