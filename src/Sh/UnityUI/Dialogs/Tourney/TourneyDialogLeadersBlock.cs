/*
 * Shows the current season's tourney leaders inside the tourney dialog and redraws whenever they
 * change. It shows a throbber while no record exists, a not-ready block when the record is empty,
 * and small leader panels otherwise. Its open and close buttons call back into the owning dialog
 * through delegates set by Init.
 */
using System;
using System.Linq;

using UnityEngine;

using Sh.Tourney.Seasons;
using Sh.UI;
using Sh.UnityUI;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney
{
	public class TourneyDialogLeadersBlock : MonoBehaviour
	{
		[SerializeField]
		private GameObject _openLeadersButton;

		[SerializeField]
		private GameObject _closeLeadersButton;

		[SerializeField]
		private GameObject _leadersThrobber;

		[SerializeField]
		private SeasonLeaderPanelSmall _leaderPanelSmallPrefab;

		[SerializeField]
		private RectTransform _leadersHolder;

		[SerializeField]
		private GameObject _leadersBlock;

		[SerializeField]
		private GameObject _notReadyLeadersBlock;

		private Action _openSeasonsCallback;
		private Action _closeSeasonsCallback;

		private static Sh.Tourney.TourneyManager TourneyManager { get { return Main.Instance.Session.TourneyManager; } }

		public void SetLeadersOpened(bool value)
		{
			_openLeadersButton.SetActive(!value);
			_closeLeadersButton.SetActive(value);
		}

		public void Awake()
		{
			TourneyManager.CurrentSeasonState.LeadersChanged += OnCurrentLeadersChanged;
			Refresh();
		}

		private void OnDestroy()
		{
			TourneyManager.CurrentSeasonState.LeadersChanged -= OnCurrentLeadersChanged;
		}

		private void OnCurrentLeadersChanged()
		{
			Refresh();
		}

		public void OnOpenLeadersClick()
		{
			// The delegate is called without a null check, so Init must have run before the
			// buttons are clicked.
			_openSeasonsCallback();
		}

		public void OnCloseLeadersClick()
		{
			_closeSeasonsCallback();
		}

		private void Refresh()
		{
			TourneyManager.CurrentSeasonState.RefreshCurrentLeadersIfNeeded();
			var record = TourneyManager.CurrentSeasonState.GetLeaders();
			// A null record shows only the throbber; a later LeadersChanged event calls Refresh
			// again to fill the block.
			if (record == null)
			{
				_leadersThrobber.SetActive(true);
				_notReadyLeadersBlock.SetActive(false);
				_leadersBlock.SetActive(false);
				return;
			}

			_leadersThrobber.SetActive(false);

			var leaders = record.Get();
			if (!leaders.Any())
			{
				_leadersBlock.SetActive(false);
				_notReadyLeadersBlock.SetActive(true);
			}
			else
			{
				// Previous panels are destroyed before rebuilding, so leaders are not duplicated
				// across refreshes.
				UIUtils.DestroyChildren(_leadersHolder);
				_leadersBlock.SetActive(true);
				_notReadyLeadersBlock.SetActive(false);
				foreach (var leader in leaders)
				{
					var panel = Instantiate(_leaderPanelSmallPrefab, _leadersHolder, false);
					panel.Init(leader);
					// Leaders are added in the order given. After the panel for a leader whose
					// Place is above 3 is created, an error is logged and the loop stops.
					if (leader.Place > 3)
					{
						Logger.Error("TourneyDialogLeadersBlock.Refresh too much characters");
						break;
					}
				}
			}
		}

		public void Init(Action openSeasonsCallback, Action closeSeasonsCallback)
		{
			_openSeasonsCallback = openSeasonsCallback;
			_closeSeasonsCallback = closeSeasonsCallback;
		}
	}
}
