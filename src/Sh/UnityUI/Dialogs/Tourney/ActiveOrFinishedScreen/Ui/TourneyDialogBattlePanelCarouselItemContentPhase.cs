/*
 * Shows a phase header row by putting its phase number into the localized phase text.
 */
using UnityEngine;
using UnityEngine.UI;

using Sh.Tourney;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlePanelCarouselItemContentPhase : MonoBehaviour {
		[SerializeField] private Text _text;

		#region Public methods
		public void Init(TourneyDialogBattlePanelCarouselItemData.PhaseData data) {
			_text.text = Localization.Get("LID.TourneyScreen.Phase$1", data.PhaseNumber);
		}
		#endregion
	}
}
