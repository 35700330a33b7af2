/*
 * Drives the co-op battle map screen: it listens to the battle map's state, finish and history
 * events and to the game's time step, and pushes point states, modifiers, progress, participants
 * and the time left into the current screen view. Prepare must run before the view is updated,
 * because it stores the view that every update method checks, and OnCloseView clears it again, so
 * events that arrive while no screen is open do nothing. Each point view is kept in a dictionary
 * keyed by point id, so state changes can redraw only the points that have a view. Dispose removes
 * the same handlers that the constructor adds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.BattleMap;
using Sh.Coop.BattleMap.Points;
using Sh.LocationState;
using Sh.Modifiers;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Sh.UnityUI.Dialogs.Coop.BattleMap.SquadInfo;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Screens.BattleMap;
using static Sh.UnityUI.SimpleTooltip;
using ISimpleTooltipContent = Sh.UnityUI.SimpleTooltip.ISimpleTooltipContent;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Presenters {
	public class CoopBattleMapPresenter {
		readonly ICoopViewHolder _coopViewHolder;

		readonly ICoopBattleMap _battleMap;
		/// <summary>
		/// Set by Prepare and cleared by OnCloseView; null means no screen is open, and the update
		/// methods then return early.
		/// </summary>
		ICoopBattleMapView _currentView;
		/// <summary>
		/// Non-null while the "coop ended" dialog is up, which stops HandleTimeStep from opening it
		/// again on later ticks.
		/// </summary>
		SimpleDialog _coopEndedDialog;

		/// <summary>
		/// Filled by PreparePoint as the screen creates point views, and emptied on close; a
		/// repeated id would make Dictionary.Add throw.
		/// </summary>
		readonly Dictionary<int, ICoopTravelPointView> _travelPoints;

		public CoopBattleMapPresenter(
			[NotNull] ICoopViewHolder viewHolder,
			[NotNull] CoopBattleMap battleMap
		) {
			_coopViewHolder = viewHolder;

			_battleMap = battleMap;
			_travelPoints = new Dictionary<int, ICoopTravelPointView>();

			_battleMap.OnStateChanged += HandleStateChanged;
			_battleMap.OnFinishBattle += HandleBattleFinished;

			_battleMap.GetHistory().OnHistoryChanged += UpdateModifiers;
			_battleMap.GetHistory().OnHistoryChanged += UpdateProgress;
			Main.Instance.TimeUpdater.TimeStepPerformed += HandleTimeStep;
		}

		public void Dispose() {
			_battleMap.OnStateChanged -= HandleStateChanged;
			_battleMap.OnFinishBattle -= HandleBattleFinished;

			_battleMap.GetHistory().OnHistoryChanged -= UpdateModifiers;
			_battleMap.GetHistory().OnHistoryChanged -= UpdateProgress;
			Main.Instance.TimeUpdater.TimeStepPerformed -= HandleTimeStep;
		}

		/// <summary>
		/// Runs on every time step, but only while a screen is open. It redraws the time left and,
		/// once the map is finishing and the time has run out, opens the end dialog a single time.
		/// </summary>
		void HandleTimeStep() {
			if (_currentView != null) {
				// Clamped at zero so the label never shows a negative value. Example: finish time
				// 10000 and server time 3000 give 7000, and 7000 <= 7200 turns the hint on.
				int timeValue = Math.Max(_battleMap.GetFinishTime() - GameTime.ServerTime, 0);
				bool isHintOn = timeValue <= 2 * 60 * 60;
				_currentView.SetEndTime(Localization.Get("LID.Coop.BattleMap.Timeleft") + $"\n<size=51><color=#FFFC35FF>{DateUtils.FormatSeconds(timeValue, 2)}</color></size>", isHintOn);

				if (_battleMap.IsFinishing() && timeValue <= 0 && _coopEndedDialog == null) {
					Main.Instance.GuiManager.CloseActiveDialogs();
					_coopEndedDialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
					_coopEndedDialog.InitOkDialog(Localization.Get("LID.Attention"), Localization.Get("LID.Coop.End.Description"), Localization.Get("LID.Coop.Disable.AttentionButton"));
					// Pressing OK closes the view first, which resets the dialog field and the
					// point views, and only then finishes the map.
					_coopEndedDialog.OnOk += () => {
						OnCloseView();
						_battleMap.Finish();
					};
				}
			}

		}

		public void Prepare(
			[NotNull] ICoopBattleMapView screenView,
			[NotNull] BattleMapView zoneView,
			[NotNull] TravelZone zoneData
		) {
			// Stored before anything else, because the Update calls at the end of this method
			// return early while the view is null.
			_currentView = screenView;

			screenView.SetOnCloseHandler(OnCloseView);
			screenView.SetHomeButton(Localization.Get("LID.BattleScreen.Button.Home"), HandleReturnToLocation);
			screenView.SetCancelButton(Localization.Get("LID.Coop.BattleMap.Finish"), HandleCancelCoop);
			screenView.SetHandleBack(HandleReturnToLocation);
			// The screen calls PreparePoint back for each point it creates, and that call fills
			// the point view dictionary.
			screenView.CreateTravelPoints(zoneData, zoneView, PreparePoint);

			screenView.SetLeader(_battleMap.GetParticipants().GetLeader());
			screenView.SetFollower(_battleMap.GetParticipants().GetFollower());
			screenView.SetParticipantsClickHandler(HandleShowParticipants);

			screenView.SetLeaving(Localization.Get("LID.Coop.BattleMap.Leave"), HandleLeaveTooltip);

			UpdateLeave();
			UpdateModifiers();
			UpdateProgress();

			// Paired with DisableMediumPing in OnCloseView, so the medium ping runs only while the
			// screen is open.
			_battleMap.EnableMediumPing();
		}

		void HandleLeaveTooltip(ISimpleTooltipContent content) {
			content.SetText(Localization.Get("LID.Coop.BattleMap.Leave.Description"));
		}


		void PrepareMoreModifiersButton([NotNull] ICoopActiveModifierView view) {
			view.SetIcon("iEffectMuch");
			view.SetCustomClickHandler(() => _currentView.BattleModifiers.ToggleVerticalModifiers());
		}

		void PrepareBattleModifier(
			[NotNull] ICoopBattleModifier data,
			[NotNull] ICoopActiveModifierView view
		) {
			view.SetIcon(data.GetSmallIcon());
			view.SetTooltip(tooltip => PrepareTooltip(data, tooltip));
		}

		void PrepareTooltip(
			[NotNull] ICoopBattleModifier data,
			[NotNull] ISimpleTooltipContent tooltip
		) {
			tooltip.SetText(Localization.Get(data.GetDescription()));
		}

		/// <summary>
		/// Used both as the screen's close handler and from the end dialog. It clears the view, the
		/// point views and the dialog field, so a later Prepare starts fresh.
		/// </summary>
		void OnCloseView() {
			Main.Instance.GuiManager.CloseActiveDialogs();
			_coopViewHolder.GetUnitsPool().Clear();
			_currentView = null;
			_travelPoints.Clear();

			_battleMap.DisableMediumPing();
			_coopEndedDialog = null;
		}

		/// <summary>
		/// If the id has no data, the error is logged, and UpdatePoint then hides the view, which
		/// is still stored under its id.
		/// </summary>
		void PreparePoint(
			[NotNull] ICoopTravelPointView view,
			int pointId
		) {
			ICoopPoint pointData = _battleMap.GetPoints().GetPoint(pointId);
			if (pointData != null) {
				view.SetTitle(Localization.Get(pointData.GetTitleLid()));
				view.SetGraphics(pointData.GetIconName() + "Locked", pointData.GetIconName());
				view.SetClickHandler(pointData.Visit);
			} else {
				Logger.Error("CoopBattleMapPresenter.PreparePoint no point for given id");
			}

			UpdatePoint(view, pointData);
			_travelPoints.Add(pointId, view);
		}

		/// <summary>
		/// Buffs sort before non-buffs, and within each group lower ids come first. Example: a buff
		/// with id 7 and a debuff with id 2 give -1, so the buff leads.
		/// </summary>
		int ModifiersComparator(ICoopBattleModifier lhs, ICoopBattleModifier rhs) {
			if (lhs.IsBuff() && !rhs.IsBuff()) {
				return -1;
			}
			if (!lhs.IsBuff() && rhs.IsBuff()) {
				return 1;
			}
			return lhs.GetId() - rhs.GetId();
		}

		void UpdateProgress() {
			if (_currentView == null) {
				return;
			}
			_currentView.ProgressElement.SetPin(0);
			// Progress is the fraction of completed points; for example, 3 of 4 completed gives
			// 0.75.
			int completedPointsCount = _battleMap.GetPoints().Count(x => x.IsCompleted());
			int totalPointsCount = _battleMap.GetPoints().Count();
			_currentView.ProgressElement.SetProgress((float) completedPointsCount / totalPointsCount);
		}

		/// <summary>
		/// Runs only while a screen is open and the map is active. The leader and follower are
		/// redrawn only while the remote participant is leaving.
		/// </summary>
		void UpdateLeave() {
			if (_currentView != null && _battleMap.IsActive()) {
				_currentView.SetLeavingVisible(_battleMap.GetParticipants().GetRemote().IsLeaving());
				if (_battleMap.GetParticipants().GetRemote().IsLeaving()) {
					_currentView.SetLeader(_battleMap.GetParticipants().GetLeader());
					_currentView.SetFollower(_battleMap.GetParticipants().GetFollower());
				}
			}
		}

		void UpdateModifiers() {
			if (_currentView == null) {
				return;
			}

			List<ICoopBattleModifier> mods = _battleMap.GetActiveModifiers().ToList();
			mods.Sort(ModifiersComparator);
			// With more than two modifiers, for example three, the "more" button appears and
			// toggles the vertical list. With two or fewer it is hidden.
			if (mods.Count > 2) {
				_currentView.BattleModifiers.ShowMoreModifiers(PrepareMoreModifiersButton, () => _currentView.BattleModifiers.ToggleVerticalModifiers());
			} else {
				_currentView.BattleModifiers.HideMoreModifiers();
			}
			_currentView.BattleModifiers.SetModifiers(mods, PrepareBattleModifier);
		}

		/// <summary>
		/// The states are checked in order: completed wins over available. The selection highlight
		/// shows only on a point that is available and not yet completed.
		/// </summary>
		void UpdatePoint(
			[NotNull] ICoopTravelPointView view,
			ICoopPoint point
		) {
			if (point == null) {
				Logger.ErrorFormat("CoopBattleMapPresenter.UpdatePoint: pointData == null");
				view.SetVisible(false);
				return;
			}

			view.SetWaypointsState(point.IsCompleted());
			// The "as" cast yields null when the point is not a battle point.
			view.SetAttackAnimationEnabled(_battleMap.IsPointUnderBattleNow(point as ICoopBattlePoint));

			if (point.IsCompleted()) {
				view.SetPointCompleted();
			} else if (point.IsAvailable()) {
				view.SetPointAvailable();
			} else {
				view.SetPointNotAvailable();
			}
			view.SetSelected(point.IsAvailable() && !point.IsCompleted() && point.IsSelected());
		}

		[CanBeNull]
		ICoopTravelPointView GetPointView(ICoopPoint point) {
			return _travelPoints.TryGetValue(point.GetId(), out var view) ? view : null;
		}

		/// <summary>
		/// Redraws every point that has a view and then the leaving marker. HandleBattleFinished
		/// below redraws only the points.
		/// </summary>
		void HandleStateChanged() {
			foreach (ICoopPoint point in _battleMap.GetPoints()) {
				ICoopTravelPointView pointView = GetPointView(point);
				if (pointView != null) {
					UpdatePoint(pointView, point);
				}
			}

			UpdateLeave();
		}

		void HandleBattleFinished(ICoopBattlePoint battlePoint) {
			foreach (ICoopPoint point in _battleMap.GetPoints()) {
				ICoopTravelPointView pointView = GetPointView(point);
				if (pointView != null) {
					UpdatePoint(pointView, point);
				}
			}
		}

		void HandleReturnToLocation() {
			MainStateCoopBattleMap.SwitchToDefaultState();
		}

		/// <summary>
		/// Asks for confirmation first; the map is finished only when the player answers yes.
		/// </summary>
		void HandleCancelCoop() {
			SimpleDialog dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(Localization.Get("LID.Coop.Finish.Title"),
				Localization.Get("LID.Coop.Finish.Description"),
				Localization.Get("LID.Coop.Finish.Ok"),
				Localization.Get("LID.Coop.Finish.Cancel")
			);
			dialog.OnYesNo += result => {
				if (result) {
					_battleMap.Finish();
				}
			};
		}

		void HandleShowParticipants() {
			CoopSquadInfoDialog view = Main.Instance.GuiManager.ShowDialog<CoopSquadInfoDialog>();
			view.Init(_battleMap);
		}

	}
}
