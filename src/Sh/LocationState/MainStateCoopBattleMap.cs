/*
 * A location state for viewing a co-op battle map. Entering shows the co-op battle map screen and
 * the zone map view, then passes both, with the zone data, to the presenter. Exiting hides them
 * again. While it is active, presses, clicks, drags, main buttons and switching to the editor do
 * nothing or are refused. The static helpers act only inside the game's own normal location.
 */
using System;
using Sh.BattleMap;
using Sh.Coop.BattleMap.Presenters;
using Sh.Settings;
using Sh.UnityUI.Screens;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.LocationState
{
	public sealed class MainStateCoopBattleMap : MainStateBase
	{
		private readonly BattleMapViewController _viewController;

		private readonly CoopBattleMapPresenter _presenter;
		private CoopBattleMapScreen _screen;

		private readonly TravelZone _zoneData;

		/// <summary>
		/// The view controller is taken from the current location at construction, so the state can
		/// only be built while that location has battle map views; otherwise the constructor
		/// throws.
		/// </summary>
		public MainStateCoopBattleMap(CoopBattleMapPresenter presenter, TravelZone zoneData)
		{
			if (Game.Instance == null || Game.Instance.Location.BattleMapViews == null)
			{
				throw new Exception("BattleMapViewController not inited, battle maps should only be accessed from our location");
			}

			_viewController = Game.Instance.Location.BattleMapViews;

			_presenter = presenter;
			_zoneData = zoneData;
		}

		public override bool DragAllowed
		{
			get { return false; }
		}

		public override void OnStartPress(Vector2 screenPosition, int touchId)
		{
		}

		public override void OnEndPress(Vector2 screenPosition, int touchId)
		{
		}

		public override void OnLocationClick(Vector2 screenPosition)
		{
		}

		protected override bool HasMainButtons()
		{
			return false;
		}

		protected override bool SwitchToEditorAllowed()
		{
			return false;
		}

		public override bool TryForceExitOnShowWindow()
		{
			return true;
		}

		public override TutorialGameStateId TutorialStateId
		{
			get { return TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP; }
		}

		public override void OnEnter()
		{
			// The screen and the view must both exist before Prepare receives them, and
			// base.OnEnter runs only after the presenter is set up.
			_screen = ScreenManager.ShowScreen<CoopBattleMapScreen>();
			BattleMapView view = _viewController.ShowCoopZoneMap(); 
            _presenter.Prepare(_screen, view, _zoneData);

			base.OnEnter();
		}

		public override void OnExit()
		{
            // This relies on OnEnter having run first, since _screen is only assigned there.
            _screen.Hide();
			_viewController.HideView();

			base.OnExit();
		}

		/// <summary>
		/// This leaves any other current state untouched and only replaces a co-op battle map state
		/// with the default one.
		/// </summary>
		public static void SwitchToDefaultState()
		{
			if (!Game.IsOurNormalLocation())
			{
				Logger.Error("MainStateBattleMap.SwithToDefaultState: !Game.IsOurNormalLocation()");
				return;
			}

			var curState = Game.Instance.Location.StateManager.GetState() as MainStateCoopBattleMap;
			if (curState == null)
			{
				return;
			}

			Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
		}

		/// <summary>
		/// If a co-op battle map state is already current, it is returned as is and the given
		/// presenter and zone are ignored, so no second state is built.
		/// </summary>
		public static MainStateCoopBattleMap SwitchToBattleMapState(CoopBattleMapPresenter presenter, TravelZone zoneData)
		{
			if (!Game.IsOurNormalLocation())
			{
				Logger.Error("MainStateBattleMap.SwithTobattleMapState: !Game.IsOurNormalLocation()");
				return null;
			}
			
			var curState = Game.Instance.Location.StateManager.GetState() as MainStateCoopBattleMap;
			if (curState != null)
			{
				return curState;
			}

			var battleMapState = new MainStateCoopBattleMap(presenter, zoneData);
			Game.Instance.Location.StateManager.SetState(battleMapState);
			return battleMapState;
		}

		public static bool IsActive()
		{
			return Game.IsOurNormalLocation() && Game.Instance.Location.StateManager.GetState() is MainStateCoopBattleMap;
		}
	}
}
