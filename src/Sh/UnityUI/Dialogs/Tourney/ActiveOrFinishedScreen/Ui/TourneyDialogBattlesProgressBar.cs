/*
 * Shows the guaranteed badges for each battle and marks progress by the number of completed
 * battles. Init activates the object and writes "+" plus the badge count for battles 1 to N into
 * the point texts. It then places the marker and sizes the gradient.
 */
using UnityEngine;
using UnityEngine.UI;

using Sh.Data;
using Sh.Utils.Log;

using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlesProgressBar : MonoBehaviour {
		[SerializeField] private Text[] _battlePoints;
		[SerializeField] private RectTransform _currentBattleMarker;
		[SerializeField] private Transform[] _battleMarkerPositions;
		[SerializeField] private RectTransform _gradient;

		private const float OneBattleGradientHeight = 94.8f;

		public void Init(TourneyRewardsByParticipate data, int completedBattlesCount) {
			gameObject.SetActive(true);
			for (int i = 0; i < _battlePoints.Length; i++) {
				// Text index i holds battle number i + 1.
				_battlePoints[i].text = "+" + StringUtils.FormatInt(data.GetGuaranteedTourneyBadgesForBattle(i + 1));
			}
			SetCompletedBattlesCount(completedBattlesCount);
		}

		private void SetCompletedBattlesCount(int value) {
			// Counts that are out of range are logged and clamped to the last marker position.
			if (value >= _battleMarkerPositions.Length || value < 0) {
				Logger.Error("TourneyDialogBattlesProgressBar.SetCompletedBattlesCount wrong value");
				value = _battleMarkerPositions.Length - 1;
			}
			var targetTransform = _battleMarkerPositions[value] as RectTransform;
			if (targetTransform != null) {
				// The marker keeps its own X, takes Y as the target's local Y plus its height, and
				// takes Z from the target. A target that is not a RectTransform leaves the marker
				// where it is.
				_currentBattleMarker.transform.localPosition = new Vector3(_currentBattleMarker.localPosition.x, targetTransform.localPosition.y + targetTransform.sizeDelta.y, targetTransform.localPosition.z);
			}
			
			// The gradient grows 94.8 units for each completed battle; for example, 3 battles give
			// a height of 284.4.
			_gradient.sizeDelta = new Vector2(_gradient.sizeDelta.x, value * OneBattleGradientHeight);
		}
	}
}
