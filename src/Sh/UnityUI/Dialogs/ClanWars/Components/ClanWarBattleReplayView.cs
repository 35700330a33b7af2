/*
 * Extends the in-process battle view with the result of a finished battle: winner labels, an
 * ended-or-draw caption and a statistics button. All of these are set once from the battle wrapper
 * after the base view is initialized.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Sh.Clans;
    using Sh.Clans.ClanWars;
    using Sh.Location.BackToLocationExecution;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class ClanWarBattleReplayView : ClanWarBattleInProcessView
    {
        [SerializeField]
        private RectTransform _firstWinnerLabel;
        [SerializeField]
        private RectTransform _secondWinnerLabel;
        [SerializeField]
        private Text _battleWasEndedLabel;
        [SerializeField]
        private Text _drawLabel;
        [SerializeField]
        private RectTransform _statisticsButton;

        public override void Init(ClanWarBattleWrapper battleInfo, IList<IClanData> clans, IBackToLocationExecution backExecutor)
        {
            base.Init(battleInfo, clans, backExecutor);
            // Statistics need both a positive replay id and replay support, while the base replay
            // button only needs the id.
            this._statisticsButton.gameObject.SetActive((this._info.ReplayId > 0L) && this._info.ReplaySupported);
            this._firstWinnerLabel.gameObject.SetActive(battleInfo.Participant1 == battleInfo.WinnerId);
            this._secondWinnerLabel.gameObject.SetActive(battleInfo.Participant2 == battleInfo.WinnerId);
            // A WinnerId of zero or below counts as a draw and flips both captions, e.g. WinnerId
            // 0 shows only the draw label.
            bool isDraw = battleInfo.WinnerId <= 0;
            this._battleWasEndedLabel.gameObject.SetActive(!isDraw);
            this._drawLabel.gameObject.SetActive(isDraw);
        }
    }
}
