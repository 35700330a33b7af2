/*
 * Supplies TourneyBattleInfoDialog with data and actions for one selected opponent. The base class
 * holds the tourney info and the current selection, builds a snapshot on each GetData call, and
 * pages through opponents with StepBack and StepForward, which wrap around the places and skip the
 * player. Its constructor is private, so only the nested Active and Finished classes can derive
 * from it. Those subclasses decide what the attack button does and which state shows for an
 * opponent not yet attacked.
 */
using Sh.Location;
using Sh.Location.BackToLocationExecution;
using Sh.Settings;
using Sh.Tourney;
using Sh.Tourney.States;
using Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Controllers
{
    public abstract class TourneyBattleInfoDialogDataProvider : TourneyBattleInfoDialog.IDataProvider
    {
        private readonly TourneyInfo _tourneyInfo;
        /// <summary>
        /// Not readonly: StepBack and StepForward replace it, and every later GetData,
        /// AttackButtonClick or GetCurrentPosition call reads the new selection.
        /// </summary>
        private TourneyParticipantInfo _selectedTargetParticipant;

        public abstract void AttackButtonClick();

        protected abstract TourneyBattleInfoDialog.TourneyBattleState GetBattleStateForNonAttackedParticipant();

        private TourneyBattleInfoDialogDataProvider(
            TourneyInfo tourneyInfo, 
            TourneyParticipantInfo selectedTargetParticipant)
        {
            _selectedTargetParticipant = selectedTargetParticipant;
            _tourneyInfo = tourneyInfo;
        }

        /// <summary>
        /// An opponent the player already attacked shows the stored result: WIN maps to BattleWin
        /// and any other result to BattleLose; otherwise the subclass chooses the state.
        /// </summary>
        private TourneyBattleInfoDialog.TourneyBattleState GetBattleState()
        {
            if (_tourneyInfo.PlayerHadAttackedParticipant(_selectedTargetParticipant.Id))
            {
                return _tourneyInfo.GetPlayerAttackResult(_selectedTargetParticipant.Id) == BattleResultType.WIN
                    ? TourneyBattleInfoDialog.TourneyBattleState.BattleWin
                    : TourneyBattleInfoDialog.TourneyBattleState.BattleLose;
            }


            return GetBattleStateForNonAttackedParticipant();
        }

        /// <summary>
        /// Builds a fresh snapshot on each call, so after stepping to another opponent GetData has
        /// to be called again to reflect it.
        /// </summary>
        public TourneyBattleInfoDialog.TourneyDialogBattleData GetData()
        {
            var player = _tourneyInfo.GetPlayer();
            return new TourneyBattleInfoDialog.TourneyDialogBattleData
            {
                AttackerPosition = player.Place,
                Attacker = player.GetSquad(),
                DefenderClan = _selectedTargetParticipant.Clan,
                DefenderLevel = _selectedTargetParticipant.Level,
                DefenderName = _selectedTargetParticipant.Name,
                DefenderPosition = _selectedTargetParticipant.Place,
                Defender = _selectedTargetParticipant.GetSquad(),
                Reward = _selectedTargetParticipant.GetScoreForVictory(),
                State = GetBattleState()
            };
        }

        public ITooltipCharacterInfo GetTooltipCharacterInfo()
        {
            return _selectedTargetParticipant.GetTooltipCharacterInfo();
        }

        public void StepBack()
        {
            // Allows exactly one wrap from place 1 to the last place. Needing a second wrap means
            // every place visited was the player, so the loop logs an error and stops with
            // whatever participant was fetched last instead of spinning forever.
            var cycleErrorExecuted = false;
            do
            {
                var place = _selectedTargetParticipant.Place;
                place--;
                if (place < 1)
                {
                    if (cycleErrorExecuted)
                    {
                        Logger.Error("TourneyBattleInfoDialogDataProvider.StepBack cycle error");
                        break;
                    }

                    place = _tourneyInfo.ParticipantsCount;
                    cycleErrorExecuted = true;
                }

                _selectedTargetParticipant = _tourneyInfo.GetParticipantAtPlace(place);
            } while (_selectedTargetParticipant.IsMe());
        }

        public void StepForward()
        {
            // Same one-wrap guard as StepBack, here wrapping from past the last place back to
            // place 1.
            var cycleErrorExecuted = false;
            do
            {
                // Example with 5 places and the player at 1: stepping forward from 5 gives 6,
                // which wraps to 1. That is the player, so the loop moves on to 2.
                var place = _selectedTargetParticipant.Place;
                place++;
                if (place > _tourneyInfo.ParticipantsCount)
                {
                    if (cycleErrorExecuted)
                    {
                        Logger.Error("TourneyBattleInfoDialogDataProvider.StepForward cycle error");
                        break;
                    }

                    place = 1;
                    cycleErrorExecuted = true;
                }

                _selectedTargetParticipant = _tourneyInfo.GetParticipantAtPlace(place);
            } while (_selectedTargetParticipant.IsMe());
        }

        public int GetCurrentPosition()
        {
            return _selectedTargetParticipant.Place;
        }

        public int GetTotalPositions()
        {
            return _tourneyInfo.ParticipantsCount;
        }

        /// <summary>
        /// Provider for a running tourney; it keeps the live state to check phase rules at click
        /// time and the dialog UI to flash the phase warning.
        /// </summary>
        public class Active : TourneyBattleInfoDialogDataProvider
        {
            private readonly TourneyStateActive _state;
            private readonly ITourneyDialogUi _ui;

            public Active(
                TourneyStateActive state,
                TourneyParticipantInfo selectedTargetParticipant,
                ITourneyDialogUi ui) : base(
                state.GetInfo(),
                selectedTargetParticipant)
            {
                _ui = ui;
                _state = state;
            }

            /// <summary>
            /// Checks run in order and the first failure wins. An already attacked opponent only
            /// gets a message, while an attack already made this phase or a finished phase also
            /// triggers the state panel's phase warning.
            /// </summary>
            public override void AttackButtonClick()
            {
                if (_state.GetInfo().PlayerHadAttackedParticipant(_selectedTargetParticipant.Id))
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.TourneyParticipantDialog.Warnings.AlreadyAttacked"));
                    return;
                }

                if (_state.PlayerHadAttackedThisPhase())
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.TourneyParticipantDialog.Warnings.WaitForPhaseEnd"));
                    CallTimerWarningCallback();
                    return;
                }

                if (_state.PhaseFinished())
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.TourneyParticipantDialog.Warnings.WaitForPhaseEnd"));
                    CallTimerWarningCallback();
                    return;
                }

                Main.Instance.Session.BackToLocationExecutor.AddExecution(new BackFromTourneyExecution());
                _state.Attack(_selectedTargetParticipant.Id);
            }

            private void CallTimerWarningCallback()
            {

                _ui.GetStatePanel().ShowWarningOnCannotAttackInThisPhase();
            }

            /// <summary>
            /// PhaseEnding means the player cannot attack now, because they already attacked this
            /// phase or the phase is over.
            /// </summary>
            protected override TourneyBattleInfoDialog.TourneyBattleState GetBattleStateForNonAttackedParticipant()
            {
                if (_state.PlayerHadAttackedThisPhase() || _state.PhaseFinished())
                {
                    return TourneyBattleInfoDialog.TourneyBattleState.PhaseEnding;
                }
                else
                {
                    return TourneyBattleInfoDialog.TourneyBattleState.TourneyActive;
                }
            }
        }

        /// <summary>
        /// Provider for a finished tourney: attacking only shows the finished message, and every
        /// opponent not attacked shows TourneyEnd.
        /// </summary>
        public class Finished : TourneyBattleInfoDialogDataProvider
        {
            public Finished(
                TourneyStateFinished state,
                TourneyParticipantInfo selectedTargetParticipant) : base(
                state.GetInfo(),
                selectedTargetParticipant)
            {

            }

            public override void AttackButtonClick()
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.TourneyParticipantDialog.Warnings.Finished"));
            }

            protected override TourneyBattleInfoDialog.TourneyBattleState GetBattleStateForNonAttackedParticipant()
            {
                return TourneyBattleInfoDialog.TourneyBattleState.TourneyEnd;
            }
        }
    }
}
