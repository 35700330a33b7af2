/*
 * Keeps the opened battles list. SetData merges incoming battles into a growing list of row data
 * with one header per phase, sorts it top-first and hands it to the carousel. Data that arrives
 * while the object is inactive is stored and applied one frame after OnEnable. A coroutine checks
 * every 0.2 s to update the phase caption from the topmost visible row and to show the scroll-up
 * and new-message buttons when the view is not at the top.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

using Sh.Tourney;
using Sh.UI;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Tourney.ActiveOrFinishedScreen.Ui {
	public class TourneyDialogBattlesPanelOpened : MonoBehaviour {
		
		[SerializeField] private TourneyDialogBattlePanelCarousel _carousel;
		[SerializeField] private Text _phaseText;
		
		[SerializeField] private GameObject _newMessageButton;
		[SerializeField] private GameObject _scrollUpButton;

		/// <summary>
		/// Kept across SetData calls. Rows are only added, apart from a phase header at the top,
		/// which is removed after each sort.
		/// </summary>
		private List<TourneyDialogBattlePanelCarouselItemData> _data;
		private ReadOnlyCollection<TourneyBattleInfo> _dataToSetOnEnabled;
		private TourneyDialogBattlePanelCarouselItemData _lastDataWithTopDelimiter;

		private bool _hasUnseenBattles;

		protected void Awake() {
			_newMessageButton.SetActive(false);
			_scrollUpButton.SetActive(false);
			_phaseText.text = string.Empty;
		}

		protected void OnEnable() {
			// Before any list exists, the caption shows the highest phase among the pending
			// battles, so it is not blank during the one-frame wait.
			if (_data == null && _dataToSetOnEnabled != null && _dataToSetOnEnabled.Count > 0) {
				_phaseText.text = Localization.Get("LID.TourneyScreen.Phase$1", _dataToSetOnEnabled.Select((info, i) => info.PhaseNumber).Max());
			}

			if (_dataToSetOnEnabled != null) {
				// The stored battles are applied a frame later through SetDataOnNextFrame.
				StartCoroutine(SetDataOnNextFrame());
			}
			
			StartCoroutine(RefreshTopPhasePanelCoroutine());
		}

		private IEnumerator RefreshTopPhasePanelCoroutine() {
			// Unity stops this coroutine when the object is deactivated, and OnEnable starts a new
			// one.
			while (gameObject.activeSelf) {
				yield return new WaitForSeconds(0.2f);
				RefreshTopPhasePanel();
			}
		}

		private IEnumerator SetDataOnNextFrame() {
			yield return null;
			if (_dataToSetOnEnabled != null) SetData(_dataToSetOnEnabled);
		}

		#region Public methods
		public void SetData(ReadOnlyCollection<TourneyBattleInfo> value) {
			if (value == null) return;
			// While inactive, only the latest collection is kept; it replaces any earlier pending
			// one.
			if (!gameObject.activeInHierarchy) {
				_dataToSetOnEnabled = value;
				return;
			}
			_dataToSetOnEnabled = null;
			
			bool firstTime = _data == null;
			if (_data == null) _data = new List<TourneyDialogBattlePanelCarouselItemData>();
			
			// Read before the list changes, so it tells whether the user was at the top before new
			// rows arrive.
			bool wasTop = IsScrolledToTop();
			
			foreach (TourneyBattleInfo tourneyBattleInfo in value) {
				// A header is added for each phase number that is not yet present, and battles
				// already listed according to IsSame are skipped. This way, repeated calls with
				// overlapping data add only new rows.
				if (!_data.Any(data => data.AsPhase != null && data.AsPhase.PhaseNumber == tourneyBattleInfo.PhaseNumber)) {
					var newPhaseData = new TourneyDialogBattlePanelCarouselItemData(new TourneyDialogBattlePanelCarouselItemData.PhaseData(tourneyBattleInfo.PhaseNumber));
					_data.Add(newPhaseData);
				}
				if (_data.Any(itemData => itemData.AsBattleInfo != null && itemData.AsBattleInfo.IsSame(tourneyBattleInfo))) continue;
				_data.Add(new TourneyDialogBattlePanelCarouselItemData(tourneyBattleInfo));
			}

			_data.Sort(TourneyDialogBattlePanelCarouselItemData.SortForDisplay);
			
			// After sorting, a phase header at index 0 is removed, so the list starts with a
			// battle row.
			if (_data.Count > 0 && _data[0].AsPhase != null) _data.RemoveAt(0);

			// New data that arrives while the user is scrolled away marks the battles as unseen,
			// which can light the new-message button.
			if (!wasTop) {
				_hasUnseenBattles = true;
			}

			if (_data.Count > 0) {
				// Only the current first row carries the top delimiter; the previous holder is
				// reset.
				if (_lastDataWithTopDelimiter != null) _lastDataWithTopDelimiter.SetShowTopDelimiter(false);
				_lastDataWithTopDelimiter = _data[0];
				_lastDataWithTopDelimiter.SetShowTopDelimiter(true);
			}

			_carousel.RefreshWithNewData(_data, CarouselRefreshStrategy.RememberDataIndex);

			// The first fill jumps straight to the top. Later fills glide there only when the user
			// was already at the top, so a view scrolled elsewhere is not moved.
			if (firstTime && _data.Count > 0) {
				StartCoroutine(FullScrollToTop());
			} else if (wasTop && _data.Count > 0) {
				_carousel.SmoothScrollTo(_data[0]);
			}

			RefreshTopPhasePanel();
		}

		private IEnumerator FullScrollToTop() {
			// Repeated over the next two frames, rebuilding layout before each hard scroll to the
			// first row.
			for (int i = 0; i < 2; i++) {
				yield return null;
				GetComponent<RectTransform>().ForceRebuild();
				_carousel.ScrollTo(_data[0], true);
			}
		}

		private void RefreshTopPhasePanel() {
			IList<TourneyDialogBattlePanelCarouselItem> visibleItems = _carousel.GetVisibleItems();
			if (visibleItems.Count == 0) {
				if (_data.Count > 0) {
					// The last list row, which after sorting has the lowest phase, sets the
					// caption; the fallback is phase 1.
					TourneyDialogBattlePanelCarouselItemData firstElement = _data[_data.Count - 1];
					int phase = firstElement.AsBattleInfo != null ? firstElement.AsBattleInfo.PhaseNumber : firstElement.AsPhase != null ? firstElement.AsPhase.PhaseNumber : 1;
					_phaseText.text = Localization.Get("LID.TourneyScreen.Phase$1", phase);
				}
				return;
			}
			TourneyDialogBattlePanelCarouselItem topPanel = null;
			for (int i = 0; i < visibleItems.Count; i++) {
				// The first item that the carousel reports as visible is treated as the top row.
				if (_carousel.IsElementVisible(visibleItems[i].Data)) {
					topPanel = visibleItems[i];
					break;
				}
			}

			if (topPanel == null) return;
			
			bool scrolledToTop = IsScrolledToTop();
			if (scrolledToTop) _hasUnseenBattles = false;
			// The scroll-up button hides during a smooth scroll, and the new-message button shows
			// only together with it.
			_scrollUpButton.SetActive(!scrolledToTop && !_carousel.IsSmoothScrollingNow());
			_newMessageButton.SetActive(_hasUnseenBattles && _scrollUpButton.activeSelf);
			
			TourneyDialogBattlePanelCarouselItemData data = topPanel.Data;
			int topPhase = data.AsPhase != null ? data.AsPhase.PhaseNumber : data.AsBattleInfo.PhaseNumber;
			_phaseText.text = Localization.Get("LID.TourneyScreen.Phase$1", topPhase);
		}

		private bool IsScrolledToTop() {
			// Being at the top means the first row is visible. This is false while the carousel is
			// still initializing or when the list is empty.
			return _carousel.IsInitializeComplete() && _data.Count > 0 && _carousel.IsElementVisible(_data[0]);
		}

		private void ScrollUp() {
			if (_carousel.IsInitializeComplete() && _data.Count > 0)
				_carousel.SmoothScrollTo(_data[0]);
		}
		#endregion

		#region UI Callback
		public void OnScrollUpClick() {
			// A click acts only while one of the two buttons is showing.
			if (_newMessageButton.activeSelf || _scrollUpButton.activeSelf)
				ScrollUp();
		}
		#endregion
	}
}
