/*
 * Lays participants out as a pyramid: row n holds up to n panels, filled by place starting from 1
 * until the participants run out. Unused rows are hidden, child panels are added as needed, and
 * the number of shown rows is reported through RowsChanged.
 */
using System;

using UnityEngine;

using Sh.Tourney;
using Sh.UI;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogParticipantsBlock : MonoBehaviour {
		#region Events
		public event Action<int> RowsChanged; 
		#endregion
		
		[SerializeField] private TourneyParticipantPanel _participantPrefab;
		[Header("Horizontal layouts for participants (top to down)")]
		[SerializeField] private RectTransform[] _horizontalLayouts;

		public void Init(TourneyInfo info, bool tourneyFinished, Action<TourneyParticipantInfo> onParticipantClick) {
			int rowIndex = 0;
			int participantIndex = 0;
			int participantsCount = info.ParticipantsCount;

			int rowsCount = 0;
			foreach (RectTransform layout in _horizontalLayouts) {
				rowIndex++;
				// For example, with 4 participants and 3 layouts, the rows get 1, 2 and 1 panels,
				// holding places 1, 2 to 3 and 4, and RowsChanged receives 3.
				int maxElementCount = Mathf.Min(rowIndex, participantsCount - participantIndex);
				if (maxElementCount <= 0) {
					layout.gameObject.SetActive(false);
				} else {
					rowsCount++;
					layout.gameObject.SetActive(true);
					layout.EnsureChildrenCount(_participantPrefab, maxElementCount);
					for (int i = 0; i < maxElementCount; i++) {
						TourneyParticipantPanel participant = layout.GetChild(i).GetComponent<TourneyParticipantPanel>();
						participant.Init(info.GetParticipantAtPlace(participantIndex + 1), onParticipantClick, info, tourneyFinished);
						participantIndex++;
					}
				}
			}
			
			// The event fires even when no rows are shown, in which case it passes 0.
			if (RowsChanged != null) RowsChanged(rowsCount);
		}
	}
}
