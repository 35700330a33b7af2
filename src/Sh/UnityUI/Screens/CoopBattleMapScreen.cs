/*
 * A passive co-op map screen. Setters store handlers, texts and visibility, and button clicks,
 * back presses and closing are passed on to the stored delegates. CreateTravelPoints builds point,
 * title and waypoint views. It places each one by projecting the zone's world coordinates through
 * the map camera, then gives every point view to the caller's callback. The screen is not cached,
 * its close handler fires at most once from OnDisable, and missing serialized references are
 * skipped.
 */
using System;
using System.Collections.Generic;
using Sh.BattleMap;
using Sh.Coop.BattleMap;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	/// <summary>
	/// Screen over a co-op zone map: the zone's points (with titles and waypoints), the two
	/// participants, the leave notice, the end time, the active battle modifiers and the progress
	/// element. Everything it shows is set by CoopBattleMapPresenter through ICoopBattleMapView.
	/// </summary>
	public class CoopBattleMapScreen : BaseScreen, ICoopBattleMapView
	{
		[SerializeField] private Button _homeButton;
		[SerializeField] private Text _homeButtonText;
		[SerializeField] private Button _cancelButton;
		[SerializeField] private Text _cancelButtonText;

		[SerializeField] private CoopParticipantInfoView _leader;
		[SerializeField] private CoopParticipantInfoView _follower;
		[SerializeField] private Button _participantsButton;

		[SerializeField] private GameObject _leaving;
		[SerializeField] private Text _leavingText;
		[SerializeField] private Button _leavingButton;

		[SerializeField] private GameObject _endTime;
		[SerializeField] private Text _endTimeText;

		[SerializeField] private TravelPointCoopView _pointPrefab;
		[SerializeField] private TravelPointCoopTitleView _titlePrefab;
		[SerializeField] private BattleMapWaypointView _waypointPrefab;
		[SerializeField] private RectTransform _pointsContainer;
		[SerializeField] private RectTransform _titlesContainer;
		[SerializeField] private RectTransform _waypointsContainer;
		[SerializeField] private RectTransform _topElementsContainer;

		[SerializeField] private CoopAllActiveModifiersView _battleModifiers;
		[SerializeField] private CoopProgressElementView _progressElement;

		/// <summary>
		/// Click listeners read these fields when the click happens, so a null handler makes the
		/// click do nothing.
		/// </summary>
		private Action _onClose;
		private Action _onHome;
		private Action _onCancel;
		private Action _onBack;
		private Action _onParticipantsClick;
		private Action<SimpleTooltip.ISimpleTooltipContent> _prepareLeavingTooltip;

		public ICoopAllActiveModifiersView BattleModifiers
		{
			get { return _battleModifiers; }
		}

		public ICoopProgressElementView ProgressElement
		{
			get { return _progressElement; }
		}

		public override bool ShouldBeCached()
		{
			return false;
		}

		public override void HandleBack()
		{
			if (_onBack != null)
				_onBack();
		}

		/// <summary>
		/// The close handler runs when the screen goes away (it is deactivated on Hide).
		/// </summary>
		protected void OnDisable()
		{
			// The handler is cleared before it runs, so it fires once per SetOnCloseHandler, even
			// if it sets a new handler or triggers another disable.
			Action onClose = _onClose;
			_onClose = null;
			if (onClose != null)
				onClose();
		}

		public void SetOnCloseHandler(Action closeHandler)
		{
			_onClose = closeHandler;
		}

		public void SetHomeButton(string text, Action clickHandler)
		{
			_onHome = clickHandler;
			if (_homeButtonText != null)
				_homeButtonText.text = text;
			// BindButton removes every existing listener first, so calling a setter again replaces
			// the click action instead of adding a second one.
			BindButton(_homeButton, () => { if (_onHome != null) _onHome(); });
		}

		public void SetCancelButton(string text, Action clickHandler)
		{
			_onCancel = clickHandler;
			if (_cancelButtonText != null)
				_cancelButtonText.text = text;
			BindButton(_cancelButton, () => { if (_onCancel != null) _onCancel(); });
		}

		public void SetHandleBack(Action handler)
		{
			_onBack = handler;
		}

		public void SetLeader(ICoopParticipant participant)
		{
			SetParticipant(_leader, participant);
		}

		public void SetFollower(ICoopParticipant participant)
		{
			SetParticipant(_follower, participant);
		}

		public void SetParticipantsClickHandler(Action clickHandler)
		{
			_onParticipantsClick = clickHandler;
			BindButton(_participantsButton, () => { if (_onParticipantsClick != null) _onParticipantsClick(); });
		}

		public void SetLeaving(string leavingText, Action<SimpleTooltip.ISimpleTooltipContent> prepareTooltip)
		{
			if (_leavingText != null)
				_leavingText.text = leavingText;
			_prepareLeavingTooltip = prepareTooltip;
			// The tooltip is created on each click, and prepareTooltip fills a fresh tooltip
			// content every time.
			BindButton(_leavingButton, ShowLeavingTooltip);
		}

		public void SetLeavingVisible(bool visible)
		{
			if (_leaving != null)
				_leaving.SetActive(visible);
		}

		public void SetEndTime(string text, bool visible)
		{
			if (_endTimeText != null)
				_endTimeText.text = text;
			if (_endTime != null)
				_endTime.SetActive(visible);
		}

		/// <summary>
		/// Builds a view for every point of the zone at the point's place on screen (as the zone
		/// map's camera sees it), with its title and waypoints, and hands each one to
		/// preparePoint with the point's id. Views from an earlier call are removed first.
		/// </summary>
		public void CreateTravelPoints(TravelZone zoneData, BattleMapView zoneView, Action<ICoopTravelPointView, int> preparePoint)
		{
			// Every earlier point, title and waypoint view is destroyed, so calling this again
			// rebuilds the map instead of adding to it.
			ClearContainer(_pointsContainer);
			ClearContainer(_titlesContainer);
			ClearContainer(_waypointsContainer);

			// Screen positions are worked out once here from the camera's current view; later
			// camera moves do not shift the views.
			Camera mapCamera = zoneView.mainCamera;
			foreach (TravelPoint point in zoneData.TravelPointsList)
			{
				Vector3 position = mapCamera.WorldToScreenPoint(new Vector3(point.PointX, point.PointY, point.PointZ));

				TravelPointCoopView pointView = Instantiate(_pointPrefab, _pointsContainer, false);
				// For example, point id 7 gives an object named "TravelPoint7".
				pointView.gameObject.name = "TravelPoint" + point.Id;
				pointView.transform.position = position;

				TravelPointCoopTitleView title = Instantiate(_titlePrefab, _titlesContainer, false);
				// The title takes the point's screen position; its container is moved to the top
				// afterwards.
				title.transform.position = position;

				var waypoints = new List<ICoopBattleMapWaypointView>();
				foreach (TravelPoint.Types.Waypoint waypoint in point.WaypointsList)
				{
					BattleMapWaypointView waypointView = Instantiate(_waypointPrefab, _waypointsContainer, false);
					// Each waypoint is activated explicitly, because Instantiate copies the
					// prefab's active state.
					waypointView.gameObject.SetActive(true);
					waypointView.transform.position = mapCamera.WorldToScreenPoint(new Vector3(waypoint.X, waypoint.Y, waypoint.Z));
					waypoints.Add(waypointView);
				}

				pointView.SetEnvironment(title, waypoints);
				if (_topElementsContainer != null)
					pointView.SetTopElementsContainerParent(_topElementsContainer);

				// The callback runs only after the point has its title, waypoints and top
				// container.
				preparePoint(pointView, point.Id);
			}

			// Titles draw over points, and points over waypoints.
			if (_waypointsContainer != null)
				_waypointsContainer.SetAsFirstSibling();
			if (_titlesContainer != null)
				_titlesContainer.SetAsLastSibling();
		}

		private void ShowLeavingTooltip()
		{
			if (_prepareLeavingTooltip == null || _leavingButton == null)
				return;
			// The tooltip opens at the leaving button's world position.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(this, _leavingButton.transform.position);
			_prepareLeavingTooltip(tooltip.Init());
		}

		private static void SetParticipant(CoopParticipantInfoView view, ICoopParticipant participant)
		{
			if (view == null)
				return;
			// A null participant hides the view without clearing it, so the previous participant's
			// data stays on the hidden view.
			view.gameObject.SetActive(participant != null);
			if (participant != null)
				view.SetParticipant(participant);
		}

		private static void BindButton(Button button, UnityEngine.Events.UnityAction action)
		{
			if (button == null)
				return;
			// Because listeners are replaced, any listener added elsewhere, such as in the
			// inspector, is removed as well.
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(action);
		}

		private static void ClearContainer(RectTransform container)
		{
			if (container == null)
				return;
			// Destroy takes effect at the end of the frame, so the old children still exist, and
			// are still counted, until then.
			for (int i = container.childCount - 1; i >= 0; i--)
			{
				Destroy(container.GetChild(i).gameObject);
			}
		}
	}
}
