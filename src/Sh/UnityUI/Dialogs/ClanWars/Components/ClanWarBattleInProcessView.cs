/*
 * Fills one clan war battle entry with two participant emblems and names looked up from a clan
 * list, plus a replay button. Init stores the battle wrapper and back executor, sets the replay
 * button's visibility and greyed look, then builds the participants. The click handlers read that
 * stored state, so they rely on Init having run. ClanWarBattleReplayView builds on this by adding
 * result labels.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Scripts.UnityUI.Dialogs.Clans;
    using Sh;
    using Sh.Battle;
    using Sh.Clans;
    using Sh.Clans.ClanWars;
    using Sh.Location.BackToLocationExecution;
    using Sh.UnityUI.BattleStatistic;
    using Sh.UnityUI.GuiSystem;
    using Sh.Utils.Log;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.UI;

    public class ClanWarBattleInProcessView : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _firstParticipantEmblem;
        [SerializeField]
        private Text _firstParticipantName;
        [SerializeField]
        private RectTransform _secondParticipantEmblem;
        [SerializeField]
        private Text _secondParticipantName;
        [SerializeField]
        private ClanEmblemView _emblemView;
        [SerializeField]
        private RectTransform _replayButton;
        /// <summary>
        /// Protected so the replay subclass can read the battle after base Init has stored it.
        /// </summary>
        protected ClanWarBattleWrapper _info;
        private IBackToLocationExecution _backExecutor;

        /// <summary>
        /// Each participant is the first clan in the list whose Id matches. A missing first clan is
        /// logged and ends the method, so the second clan is only looked up and shown once the
        /// first is found. Each emblem is a fresh copy of _emblemView placed into its own
        /// container.
        /// </summary>
        private void InitParticipants(IList<IClanData> clans)
        {
            IClanData firstClan = clans.FirstOrDefault<IClanData>(item => item.Id == this._info.Participant1);
            if (firstClan == null)
            {
                Sh.Utils.Log.Logger.Warning("Can't find first clan with clanId " + this._info.Participant1);
                Sh.Utils.Log.Logger.Error("ClanWarBattleInProcessView.InitParticipants no clan");
            }
            else
            {
                ClanEmblemView firstEmblem = UnityEngine.Object.Instantiate<ClanEmblemView>(this._emblemView);
                firstEmblem.Init(firstClan.Emblem, "#FFFFFF");
                firstEmblem.transform.SetParent(this._firstParticipantEmblem, false);
                this._firstParticipantName.text = firstClan.Name;
                IClanData secondClan = clans.FirstOrDefault<IClanData>(item => item.Id == this._info.Participant2);
                if (secondClan == null)
                {
                    Sh.Utils.Log.Logger.Warning("Can't find second clan with clanId " + this._info.Participant2);
                    Sh.Utils.Log.Logger.Error("ClanWarBattleInProcessView.InitParticipants no clan");
                }
                else
                {
                    ClanEmblemView secondEmblem = UnityEngine.Object.Instantiate<ClanEmblemView>(this._emblemView);
                    secondEmblem.Init(secondClan.Emblem, "#FFFFFF");
                    secondEmblem.transform.SetParent(this._secondParticipantEmblem, false);
                    this._secondParticipantName.text = secondClan.Name;
                }
            }
        }

        public virtual void Init(ClanWarBattleWrapper battleInfo, IList<IClanData> clans, IBackToLocationExecution backExecutor)
        {
            this._backExecutor = backExecutor;
            this._info = battleInfo;
            // The button is shown only for a positive replay id; an id of 0 hides it.
            this._replayButton.gameObject.SetActive(this._info.ReplayId > 0L);
            // A shown but unsupported replay stays clickable and is only greyed out; the click
            // then shows the default no-replay message.
            Desaturation.SetDesaturated(this._replayButton.gameObject, !this._info.ReplaySupported);
            this.InitParticipants(clans);
        }

        public void OnReplayButtonClicked()
        {
            if (!this._info.ReplaySupported)
            {
                BattleCommands.ShowDefaultNoReplayMessage();
            }
            else
            {
                // The back executor is optional; when one was given to Init, it is queued on the
                // session before the replay is requested.
                if (this._backExecutor != null)
                {
                    Main.Instance.Session.BackToLocationExecutor.AddExecution(this._backExecutor);
                }
                BattleCommands.SendGetReplayWithLoadingScreen(this._info.ReplayId);
            }
        }

        public void ShowBattleStatistics()
        {
            BattleStatisticDialog dialog = Main.Instance.GuiManager.ShowDialog<BattleStatisticDialog>();
            // Tells the dialog whether Game.Id equals either participant, e.g. true when it
            // matches Participant2 only.
            bool playerIsParticipant = (this._info.Participant1 == Game.Id) || (this._info.Participant2 == Game.Id);
            dialog.Init(this._info.ReplayId, playerIsParticipant);
            dialog.HideHomeButton();
        }
    }
}
