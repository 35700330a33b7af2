/*
 * Drives the tourney dialog once the tourney has finished. OnEnter subscribes to the state's
 * finish-request changes and fills the panels once with the final place, battles, participants and
 * battle progress; OnExit only unsubscribes. Both the bottom button and the rewards click depend
 * on whether the player earned a reward and whether the finish confirmation is still awaiting its
 * response.
 */
using System.Linq;
using Sh.Tourney.States;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui;
using Sh.UnityUI.GuiSystem;
using Sh.Data;
using Sh.Tourney;
using Sh.UnityUI;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Controllers
{
    public class TourneyDialogFinishedController : ITourneyDialogController
    {
        private readonly TourneyStateFinished _state;
        private ITourneyDialogUi _ui;

        public TourneyDialogFinishedController(TourneyStateFinished state)
        {
            _state = state;
        }

        public void OnEnter(ITourneyDialogUi ui)
        {
            _ui = ui;
            _state.FinishRequestStateChanged += RefreshButton;
            Refresh();
        }

        public void OnExit()
        {
            _state.FinishRequestStateChanged -= RefreshButton;
        }

        private void RefreshButton()
        {
            _ui.ShowGetRewardsButton(_state.IsWaitingForFinishResponse(), IsRewardAvailable());
        }

        /// <summary>
        /// A reward exists if the battle count earns ticket rewards, or if the player's place lies
        /// inside any ranked award's inclusive place range. For example, a range of 4 to 10 covers
        /// place 7 but not place 11.
        /// </summary>
        private bool IsRewardAvailable()
        {
            var settings = _state.GetRewardSettings();
            
            if (settings.HasTicketRewardsForBattle(_state.GetInfo().GetPlayerBattlesCount()))
            {
                return true;
            }

            var playerPlace = _state.GetInfo().GetPlayerPlace();
            if (settings.RankedAwards.Any(f => f.PlacesRange.Max >= playerPlace && f.PlacesRange.Min <= playerPlace))
            {
                return true;
            }
            
            return false;
        }

        private void Refresh()
        {
            RefreshButton();
            _ui.GetStatePanel().SetFinished(_state.GetInfo().GetPlayerPlace());
            _ui.GetBattlesPanel().SetBattles(_state.GetInfo().GetUnsortedBattles());
            _ui.GetParticipants().Init(_state.GetInfo(), true, OnParticipantClick);
            _ui.GetBattlesProgressBar().Init(
                _state.GetRewardSettings(),
                _state.GetInfo().GetPlayerBattlesCount());
        }

        /// <summary>
        /// Neither the player nor a participant with an empty squad opens a battle dialog, and the
        /// dialog opened here is not tracked or closed by this controller.
        /// </summary>
        private void OnParticipantClick(TourneyParticipantInfo participant)
        {
            if (participant.IsMe())
            {
                return;
            }

            if (participant.GetSquad().IsEmpty())
            {
                return;
            }

            var battleInfoDialog = Main.Instance.GuiManager.ShowDialog<TourneyBattleInfoDialog>();
            battleInfoDialog.Init(
                new TourneyBattleInfoDialogDataProvider.Finished(_state, participant),
                _ui.GetStatePanel());
        }

        /// <summary>
        /// While the finish request is pending, a click only shows a wait message chosen by whether
        /// a reward is due. Otherwise ConfirmFinish runs whether or not there is a reward, with a
        /// message shown first when there is one.
        /// </summary>
        public void OnRewardsClick()
        {
            var withReward = IsRewardAvailable();
            if (_state.IsWaitingForFinishResponse())
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get(GetWaitingServerLid(withReward)));
                return;
            }

            if (withReward)
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get("LID.TourneyScreen.GetRewards.Click"));
            }

            _state.ConfirmFinish();
        }

        private static string GetWaitingServerLid(bool withReward)
        {
            return withReward ? 
                "LID.TourneyScreen.GetRewards.Wait" : 
                "LID.Wait.Server.Response";
        }
    }
}
