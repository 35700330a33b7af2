/*
 * Fills the dialog that shows the outcome of a choose-modifier point: the buff and the debuff that
 * were picked, read from a history frame. It keeps the open dialog so that a map state change to
 * finishing can close it. It forgets the dialog when the dialog reports that it closed.
 */
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Presenters
{
    public class CoopChooseModifierResultPresenter
    {
        private readonly ICoopBattleMap _battleMap;
        
        private ICoopChooseModifierResultView _currentView;

        public CoopChooseModifierResultPresenter(ICoopBattleMap battleMap)
        {
            _battleMap = battleMap;

            _battleMap.OnStateChanged += HandleStateChanged;
        }

        public void Dispose()
        {
            _battleMap.OnStateChanged -= HandleStateChanged;
        }

        public void HandleStateChanged()
        {
            if (_battleMap.IsFinishing() && _currentView != null)
            {
                _currentView.Close();
            }
        }

        public void Prepare(ICoopChooseModifierResultView view, ICoopHistoryFrameChooseModifiers historyFrame)
        {
            // Without a frame there is nothing to show, so the dialog that was already opened is
            // closed at once and not tracked.
            if (historyFrame == null)
            {
                Logger.Error("CoopChooseModifierResultPresenter.Prepare: historyFrame == null");
                view.Close();
                return;
            }

            _currentView = view;

            // The close callback clears _currentView; the OK button only closes the view.
            view.SetCloseCallback(HandleCloseView);
            view.SetTitle(Localization.Get("LID.Coop.ChooseModifiersPoint.Result.Title"));
            view.SetCloseButton(Localization.Get("LID.Coop.ChooseModifiersPoint.Result.Ok"), view.Close);


            // Each participant's pick comes from the frame, not from the live point state.
            var leader = _battleMap.GetParticipants().GetLeader();
            var leaderModifier = historyFrame.GetSelectedModifier(leader);
            var follower = _battleMap.GetParticipants().GetFollower();
            var followerModifier = historyFrame.GetSelectedModifier(follower);

            // Slots are filled by the leader's pick. If it is a buff, the follower's pick fills
            // the debuff slot; otherwise the two swap. The follower's pick goes into the other
            // slot without its own IsBuff check, and both picks are dereferenced, so both must be
            // non-null.
            if (leaderModifier.IsBuff())
            {
                view.SetBuff(
                    Localization.Get(leaderModifier.GetNameLid()),
                    leaderModifier.GetIcon()
                );
                view.SetDebuff(
                    Localization.Get(followerModifier.GetNameLid()),
                    followerModifier.GetIcon()
                );
            }
            else
            {
                view.SetBuff(
                    Localization.Get(followerModifier.GetNameLid()),
                    followerModifier.GetIcon()
                );
                view.SetDebuff(
                    Localization.Get(leaderModifier.GetNameLid()),
                    leaderModifier.GetIcon()
                );
            }
        }

        private void HandleCloseView()
        {
            _currentView = null;
        }
    }
}
