/*
 * Renders one battle row with participant names, result tint, score text and a win or defeat
 * badge, and handles the replay button. BasePanel is a serializable struct of view references that
 * the closed battles panel also uses, so both show names and result the same way. A replay click
 * records a return-to-tourney execution in the session before asking for the replay by its id.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using Sh.Battle;
using Sh.Settings;
using Sh.UI;
using Sh.Tourney;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlePanelCarouselItemContentBattle : MonoBehaviour {

		[SerializeField] private BasePanel _basePanel;
		[Header("Score")]
		[SerializeField] private Text _scoreText;
		[SerializeField] private Color _scoreWinColor;
		[SerializeField] private Color _scoreDefeatColor;
		[Header("WIN / LOSE")]
		[SerializeField] private GameObject _winGameObject;
		[SerializeField] private GameObject _defeatGameObject;
		[Header("Replay button")]
		[SerializeField] private GameObject _replayButton;

		/// <summary>
		/// Set once a replay request goes out for the current battle. Init clears it, so a reused
		/// row starts fresh.
		/// </summary>
		private bool _replayRequestSent;

		private TourneyBattleInfo _data;

		#region Public methods
		public void Init(TourneyBattleInfo battleInfo) {
			_data = battleInfo;
			_replayRequestSent = false;
			
			_basePanel.SetData(battleInfo);

			_scoreText.text = Localization.Get("LID.TourneyScreen.Reward$1", battleInfo.Score);
			
			// Any result other than WIN is shown as a defeat.
			bool win = battleInfo.Result == BattleResultType.WIN;
			_scoreText.color = win ? _scoreWinColor : _scoreDefeatColor;
			
			_winGameObject.SetActive(win);
			_defeatGameObject.SetActive(!win);

			// The replay button is shown desaturated when no replay is available for this battle.
			Desaturation.SetEnabled(_replayButton, _replayRequestSent || !IsReplayAvailable());
		}

		[Serializable]
		public struct BasePanel {
			[SerializeField] private Text _attackerName;
			[SerializeField] private Text _defenderName;
			[SerializeField] private Color _myNameColor;
			[SerializeField] private Color _defaultNameColor;
			[SerializeField] private Image _image;
			[SerializeField] private Color _winColor;
			[SerializeField] private Color _defeatColor;

			public void SetData(TourneyBattleInfo data) {
				_attackerName.text = data.Attacker.Name;
				// A name gets the own-name color when its id equals the local game id.
				_attackerName.color = data.AttackerId == Game.Id ? _myNameColor : _defaultNameColor;
				_defenderName.text = data.Defender.Name;
				_defenderName.color = data.DefenderId == Game.Id ? _myNameColor : _defaultNameColor;

				_image.color = data.Result == BattleResultType.WIN ? _winColor : _defeatColor;
			}
		}
		#endregion
		
		#region Private methods
		private bool IsReplayAvailable() {
			// A row that has not been initialized counts as having no replay.
			return _data != null && _data.IsReplayAvailable();
		}
		#endregion

		#region UI callbacks
		public void OnReplayButtonClick() {
			if (_replayRequestSent) {
				return;
			}

			// The button is greyed before the availability check, so it stays greyed both after a
			// failed check and after a sent request.
			Desaturation.SetEnabled(_replayButton, true);

			if (!IsReplayAvailable()) {
				BattleCommands.ShowDefaultNoReplayMessage();
				return;
			}

			// Set before sending, so a second click returns early and queues no second execution
			// or request.
			_replayRequestSent = true;

			Main.Instance.Session.BackToLocationExecutor.AddExecution(new Location.BackToLocationExecution.BackFromTourneyExecution());
			BattleCommands.SendGetReplayWithDefaultErrorMessage(_data.ReplayId);
		}
		#endregion
	}
}
