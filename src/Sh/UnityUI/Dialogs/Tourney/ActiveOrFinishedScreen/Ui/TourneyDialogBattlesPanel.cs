/*
 * Switches the tourney battles panel between a closed summary of the last battle and an opened
 * scrollable list by setting the animator's Opened flag. Battles passed in are forwarded to both
 * views.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using UnityEngine;

using Sh.Tourney;
using Sh.UI;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlesPanel : MonoBehaviour {
		[SerializeField] private TourneyDialogBattlesPanelOpened _opened;
		[SerializeField] private TourneyDialogBattlesPanelClosed _closed;

		[SerializeField] private Animator _animator;
		private const string AnimatorOpenedParameter = "Opened";

		private ReadOnlyCollection<TourneyBattleInfo> _battles;
		private bool _started;
		
		protected void Start() {
			_started = true;
			// Battles given before Start are kept and shown here; battles given after Start
			// refresh at once.
			if (_battles == null) _battles = new List<TourneyBattleInfo>().AsReadOnly();
			_opened.gameObject.SetActive(false);
			Refresh();
		}

		#region Public methods
		public void SetBattles(ReadOnlyCollection<TourneyBattleInfo> battles) {
			_battles = battles;
			if (_started) Refresh();
		}

		private void Refresh() {
			_opened.SetData(_battles);
			// An empty collection shows the no-info state; otherwise the last element of the
			// collection, in its given order, is summarized.
			if (_battles.Count == 0) _closed.SetNoData();
			else _closed.SetData(_battles.Last());
		}
		#endregion

		#region UI Callbacks
		public void OnOpenClick() {
			// With no battles the panel stays closed.
			_animator.SetBool(AnimatorOpenedParameter, _battles.Count > 0);
		}
		
		public void OnHideClick() {
			_animator.SetBool(AnimatorOpenedParameter, false);
		}
		#endregion
	}
}
