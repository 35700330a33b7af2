/*
 * Shows the closed battles panel's summary, which is either a no-info placeholder or the shared
 * base panel filled with one battle.
 */
using UnityEngine;
using UnityEngine.UI;

using Sh.Tourney;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlesPanelClosed : MonoBehaviour {
		[SerializeField] private GameObject _noInfoGameObject;
		[SerializeField] private GameObject _hasInfoGameObject;

		[SerializeField] private TourneyDialogBattlePanelCarouselItemContentBattle.BasePanel _basePanel;
		
		public void SetNoData() {
			_noInfoGameObject.SetActive(true);
			_hasInfoGameObject.SetActive(false);
		}

		public void SetData(TourneyBattleInfo lastBattle) {
			_noInfoGameObject.SetActive(false);
			_hasInfoGameObject.SetActive(true);

			// Uses the same BasePanel struct as the list rows, so names and result tint match.
			_basePanel.SetData(lastBattle);
		}
	}
}
