/*
 * Presents one co-op battle point in a dialog with two tabs. The Allies tab shows each
 * participant's selected units and hero, and the Enemies tab shows the enemy waves, mobs, power,
 * description and rewards. The base class CoopPointPresenter decides when ShowView, OnCloseView
 * and HandleServerStateChanged run. While the dialog is open, this class subscribes to the battle
 * map history and rebuilds the current page on each change. The shared prepare-for-travel section
 * is delegated to CoopPrepareBattlePointPresenter, which can make the dialog modal through
 * SetViewModal, and the chosen wave is kept in CoopBattlePointPresenterHelper across page
 * rebuilds. Selecting or removing a unit passes through guard checks that show a message and stop,
 * and otherwise asks the point to perform the change with RefreshView as the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.Points;
using Sh.Heroes;
using Sh.Modifiers;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using Sh.UnityUI.Dialogs.Coop.BattleMap.BattlePoint;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.UnityUI.GuiSystem;
using Scripts.UnityUI.Dialogs;
using HeroMainDialog = Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.Coop.BattleMap.Presenters {
	public class CoopBattlePointPresenter : CoopPointPresenter {
		readonly ICoopBattlePoint _point;
		ICoopBattlePointView _view;

		readonly CoopPrepareBattlePointPresenter _preparePointPresenter;
		readonly CoopBattlePointPresenterHelper _helper;

		/// <summary>
		/// Makes the first server state change after the dialog opens pick the tab again. Once set,
		/// it stays set for the life of this presenter.
		/// </summary>
		bool _pageWasInitiated;
		/// <summary>
		/// Records whether the point has been seen as selected, so the switch to Allies happens
		/// only on the change from not selected to selected.
		/// </summary>
		bool _isPointWasSelected;

		public CoopBattlePointPresenter(
			ICoopBattlePoint point,
			ICoopBattleMap battleMap
		) : base(point, battleMap) {
			_point = point;
			_preparePointPresenter = new CoopPrepareBattlePointPresenter(point, battleMap, SetViewModal);
			_helper = new CoopBattlePointPresenterHelper(point);
		}

		protected override void OnDispose() {
			BattleMap.GetHistory().OnHistoryChanged -= RefreshView;
		}

		/// <summary>
		/// Opens on Allies when the point is already selected and on Enemies otherwise. OnCloseView
		/// and OnDispose remove the history handler added here.
		/// </summary>
		protected override ICoopPointInfoView ShowView() {
			_view = Main.Instance.GuiManager.ShowDialog<CoopBattlePointDialog>();
			_view.SetPageAllies(Localization.Get("LID.Coop.BattlePoint.Tab.Allies"), PreparePageAllies);
			_view.SetPageEnemies(Localization.Get("LID.Coop.BattlePoint.Tab.Enemies"), PreparePageEnemies);
			_view.SetCurrentPage(_point.IsSelected() ? CoopBattlePointTabType.Allies : CoopBattlePointTabType.Enemies);

			_isPointWasSelected = _point.IsSelected();

			BattleMap.GetHistory().OnHistoryChanged += RefreshView;

			return _view;
		}

		/// <summary>
		/// Handed to the prepare presenter; it does nothing when no dialog is open.
		/// </summary>
		void SetViewModal(bool modal) {
			if (_view != null) {
				_view.SetModal(modal);
			}
		}

		void RefreshView() {
			if (_view != null) {
				_view.UpdatePage();
			}
		}

		protected override void HandleServerStateChanged() {
			base.HandleServerStateChanged();
			if (_view != null && !_pageWasInitiated) {
				_pageWasInitiated = true;
				_view.SetCurrentPage(_point.IsSelected() ? CoopBattlePointTabType.Allies : CoopBattlePointTabType.Enemies);
			}

			// Example: the dialog opens on Enemies for an unselected point; when a later server
			// state marks it selected and the local player is leader, it jumps to Allies a single
			// time.
			if (_view != null && !_isPointWasSelected && _point.IsSelected() && BattleMap.GetParticipants().LocalIsLeader()) {
				_isPointWasSelected = true;
				_view.SetCurrentPage(CoopBattlePointTabType.Allies);
			}
		}

		protected override void OnCloseView() {
			BattleMap.GetHistory().OnHistoryChanged -= RefreshView;
			_view = null;
		}

		/// <summary>
		/// Content stays hidden until the point has server state. Before that, nothing else on the
		/// page is filled.
		/// </summary>
		void PreparePageAllies(ICoopBattlePointPageAllies page) {
			page.SetContentVisible(_point.HasServerState());
			if (!_point.HasServerState()) {
				return;
			}

			ICoopParticipantsHolder participants = BattleMap.GetParticipants();
			ICoopParticipant leader = participants.GetLeader();
			ICoopParticipant follower = participants.GetFollower();
			ICoopParticipant local = participants.GetLocal();

			page.SetSelected(_point.IsSelected());

			page.SetLocalAvailableUnitsDescription(Localization.Get(_point.IsSelected() ?
					"LID.Coop.BattlePoint.DragUnitEnabled" :
					"LID.Coop.BattlePoint.DragUnitDisabled"
				)
			);

			// Filling units
			DefaultHeroSlotViewModel localHeroSlotViewModel;
			IHeroData localHero = local.GetHero();
			if (localHero != null) {
				localHeroSlotViewModel = new DefaultHeroSlotViewModel(
					local.GetHero(),
					HeroSlotGeometryType.Default
				);
				localHeroSlotViewModel.SetOpenFriendlyImmutableDialogOnClickHandler();
				// The local hero slot turns transparent once the local participant is already
				// placed on this point with its hero.
				localHeroSlotViewModel.SetTransparent(_point.GetAllies().IsParticipantWithHero(local));
			} else {
				localHeroSlotViewModel = null;
			}

			page.SetLocalPlayerAvailableUnits(
				_helper.GetAvailableUnits(local),
				BattleMap,
				HandleUnselectUnit,
				localHeroSlotViewModel,
				localHero
			);

			// Each side is given the other participant as well, so both block widths are worked
			// out from the same pair of slot counts.
			if (_point.IsSelected()) {
				page.Leader.SetSelectedPointState(view => PrepareParticipant(view, leader, follower));
				page.Follower.SetSelectedPointState(view => PrepareParticipant(view, follower, leader));
			} else {
				page.Leader.SetNotSelectedPointState(view => PrepareParticipant(view, leader, follower));
				page.Follower.SetNotSelectedPointState(view => PrepareParticipant(view, follower, leader));
			}

			page.PrepareView.SetPrepareTravelButtonVisible(true);
			_preparePointPresenter.Refresh(page.PrepareView);
		}

		/// <summary>
		/// Builds a hero view model only when this participant brings its hero and that hero
		/// exists. Players get the friendly dialog on click and others get the enemy dialog with
		/// their name and clan. When the participant brings no hero, the other participant's hero
		/// data is passed to SetUnits instead.
		/// </summary>
		void PrepareParticipant(
			ICoopBattlePointSelectedPointParticipantView view,
			ICoopParticipant participant,
			ICoopParticipant otherParticipant
		) {
			view.SetParticipant(participant);

			ICoopBattlePointAllies allies = _point.GetAllies();
			IList<ICoopUnit> units = allies.GetSelectedUnits(participant);
			int unitsCount = allies.GetMaxSelectedUnitsCount(participant);

			bool isParticipantWithHero = _point.GetAllies().IsParticipantWithHero(participant);
			DefaultHeroSlotViewModel viewModel = null;
			IHeroData heroData;
			if (isParticipantWithHero) {
				heroData = participant.GetHero();
				if (heroData != null) {
					viewModel = new DefaultHeroSlotViewModel(
						participant.GetHero(),
						HeroSlotGeometryType.Default
					);
					viewModel.SetBackgroundType(
						participant.IsPlayer() ? HeroSlotIconBackgroundType.Player : HeroSlotIconBackgroundType.Ally
					);
					if (participant.IsPlayer()) {
						viewModel.SetOpenFriendlyImmutableDialogOnClickHandler();
					} else {
						viewModel.SetOpenEnemyImmutableDialogOnClickHandler(
							HeroMainDialog.DefaultHeroDialogOwnerViewModel.Create(participant.GetName(), participant.GetClan())
						);
					}
				}
			} else {
				heroData = otherParticipant.GetHero();
			}

			// One extra slot is counted only when a hero view model was actually made. Example: 4
			// units plus a hero gives 5 slots, which selects Large.
			int participantSlotCount = unitsCount + (viewModel != null ? 1 : 0);
			// The other side's hero slot counts only when it brings a hero that is not null, the
			// same rule that decides whether viewModel is made above.
			bool isOtherParticipantWithHero = _point.GetAllies().IsParticipantWithHero(otherParticipant) && otherParticipant.GetHero() != null;
			int otherParticipantSlotCount = allies.GetMaxSelectedUnitsCount(otherParticipant) + (isOtherParticipantWithHero ? 1 : 0);
			view.SetWidth(GetParticipantBlockWidth(participantSlotCount, otherParticipantSlotCount));

			view.SetUnits(participant, units, unitsCount, BattleMap, HandleSelectUnit, viewModel, heroData);
			RefreshParticipant(participant, view);
		}

		/// <summary>
		/// Default width applies when both sides have at most 4 slots. Otherwise it is Large when
		/// this side has 5 or more, and Short when only the other side is wider, so the two blocks
		/// keep the same total width.
		/// </summary>
		static CoopBattlePointParticipantWidth GetParticipantBlockWidth(int participantSlotCount, int otherParticipantSlotsCount) {
			// Example: slot counts 5 and 3 give Large for this block, and with the arguments
			// swapped the other block gets Short.
			return participantSlotCount <= 4 && otherParticipantSlotsCount <= 4
				? CoopBattlePointParticipantWidth.Default
				: (participantSlotCount >= 5
					? CoopBattlePointParticipantWidth.Large
					: CoopBattlePointParticipantWidth.Short);
		}

		/// <summary>
		/// Unlike the selected-point state, the hero slot here is counted from the flag alone,
		/// without checking GetHero.
		/// </summary>
		void PrepareParticipant(
			ICoopBattlePointNotSelectedPointParticipantView view,
			ICoopParticipant participant,
			ICoopParticipant otherParticipant
		) {
			view.SetTitle(Localization.Get(participant.IsPlayer() ?
					"LID.Coop.BattlePoint.Units.Local" :
					"LID.Coop.BattlePoint.Units.Remote"
				)
			);

			bool isParticipantWithHero = _point.GetAllies().IsParticipantWithHero(participant);
			int participantSlotCount = _point.GetAllies().GetMaxSelectedUnitsCount(participant) + (isParticipantWithHero ? 1 : 0);
			int otherParticipantSlotCount = _point.GetAllies().GetMaxSelectedUnitsCount(otherParticipant) + (_point.GetAllies().IsParticipantWithHero(otherParticipant) ? 1 : 0);
			view.SetWidth(GetParticipantBlockWidth(participantSlotCount, otherParticipantSlotCount));

			// The first argument is true when this participant is the local account, that is, its
			// id equals Game.Id.
			view.SetUnits(participant.GetId() == Game.Id, _point.GetAllies().GetMaxSelectedUnitsCount(participant), isParticipantWithHero);
		}

		void PreparePageEnemies(ICoopBattlePointPageEnemies page) {
			page.SetContentVisible(_point.HasServerState());
			if (!_point.HasServerState()) {
				return;
			}

			page.SetMobsPower(Localization.Get("LID.Coop.BattlePoint.Enemies.Power"), _point.GetEnemies().GetMobsPower());
			page.SetPointDescription(GetDescription());
			page.SetRewards(Localization.Get("LID.Coop.BattlePoint.Rewards"), _point.GetGuaranteedRewards());
			PrepareWaves(page);

			// The travel button is hidden only when the point is selected and the local player is
			// the leader.
			page.PrepareView.SetPrepareTravelButtonVisible(!_point.IsSelected() || !BattleMap.GetParticipants().LocalIsLeader());
			_preparePointPresenter.Refresh(page.PrepareView);
		}

		void PrepareEnemyView(ICoopMobEnemy enemy, ICoopBattlePointEnemyView view) {
			view.SetIcon(enemy.GetIcon());
			// The health bar appears only for a damaged mob, and a mob at zero health or below is
			// drawn desaturated.
			view.SetHealthVisible(enemy.GetCurrentHealth() != enemy.GetMaxHealth());
			view.SetHealth(enemy.GetCurrentHealth(), enemy.GetMaxHealth());
			view.SetDesaturated(enemy.GetCurrentHealth() <= 0);
			view.SetBattleClass(enemy.GetBattleClassType(), enemy.GetBattleClassType() == BattleClassType.MOBBOSS);
			view.SetClickHandler(() => HandleClickEnemy(enemy));
		}

		void HandleClickEnemy(ICoopMobEnemy enemy) {
			PveMobDescription view = Main.Instance.GuiManager.ShowDialog<PveMobDescription>();
			view.Init(enemy);
		}

		/// <summary>
		/// The modifiers' descriptions are joined one per line; only when there are none does it
		/// fall back to the point's localized description.
		/// </summary>
		string GetDescription() {
			IList<ICoopBattleModifier> modifiers = _point.GetEnemies().GetBattleModifiers();
			return modifiers.Count > 0
				? string.Join("\n", modifiers.Select(e => e.GetDescription()).ToArray())
				: Localization.Get(_point.GetDescriptionLid());
		}

		void HandleSelectWave(ICoopWave wave) {
			_helper.SetCurrentWave(wave);
		}

		/// <summary>
		/// The helper moves the current wave, and then the whole wave section is rebuilt so the
		/// label and mob list follow it.
		/// </summary>
		void HandleSelectPreviousWave(ICoopBattlePointPageEnemies page) {
			_helper.SelectPreviousWave();
			PrepareWaves(page);
		}

		void HandleSelectNextWave(ICoopBattlePointPageEnemies page) {
			_helper.SelectNextWave();
			PrepareWaves(page);
		}

		void PrepareWaves(ICoopBattlePointPageEnemies page) {
			IList<ICoopWave> allWaves = _point.GetEnemies().GetWaves();
			page.SetWaves(allWaves, _helper.GetCurrentWave(), HandleSelectWave);
			page.SetWavesNavigation(() => HandleSelectPreviousWave(page), () => HandleSelectNextWave(page));
			// Wave numbers start at zero, so the first of three waves shows as 1 of 3.
			page.SetCurrentWaveDescription(Localization.Get("LID.Coop.BattlePoint.CurrentWave.$1$2", _helper.GetCurrentWave().GetWaveNumber() + 1, allWaves.Count));
			page.SetCurrentWaveMobs(_helper.GetCurrentWave().GetEnemies(), PrepareEnemyView);
		}

		/// <summary>
		/// The checks run in order and the first one that fails shows its message and stops. A
		/// replaced unit owned by another player is dropped, so the new unit is added without
		/// replacing it; only the local player's units can be swapped out.
		/// </summary>
		void HandleSelectUnit(ICoopUnit unit, ICoopUnit unitToReplace) {
			if (BattleMap.IsWaitingForServerState()) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
				return;
			}

			if (_point.IsReady(BattleMap.GetParticipants().GetLocal())) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.BattlePoint.Unit.Drag.ForbiddenByReady"));
				return;
			}

			if (!_point.CanChangePoint()) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.BattlePoint.Unit.Drag.Forbidden"));
				return;
			}

			ICoopParticipant participant = unitToReplace?.GetOwner();
			if (participant != null && participant.GetId() != Game.Id) {
				unitToReplace = null;
			}

			if (unit.GetCurrentHealth() <= 0) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.BattlePoint.Unit.Drag.ForbiddenByDead"));
				return;
			}

			_point.PerformSelectUnit(unit, unitToReplace, RefreshView);
		}

		/// <summary>
		/// Refuses, with a message, while the point's battle is being calculated.
		/// </summary>
		public override bool CanToggleReadyState() {
			if (_point.IsBattleCalculateNow()) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Units owned by another player are ignored without a message. The remaining checks match
		/// HandleSelectUnit.
		/// </summary>
		void HandleUnselectUnit(ICoopUnit unit) {
			if (unit.GetOwner().GetId() != Game.Id) {
				return;
			}

			if (BattleMap.IsWaitingForServerState()) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
				return;
			}

			if (_point.IsReady(BattleMap.GetParticipants().GetLocal())) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.BattlePoint.Unit.Drag.ForbiddenByReady"));
				return;
			}

			if (!_point.CanChangePoint()) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.BattlePoint.Unit.Drag.Forbidden"));
				return;
			}

			_point.PerformUnselectUnit(unit, RefreshView);
		}
	}
}
