/*
 * Runs the location while the battle map is open. The constructor takes the location's battle-map
 * view controller, and OnEnter opens the BattleMapScreen. The Show methods then put a global or
 * zone view from that controller into the screen. Drag, touches, location clicks, main buttons and
 * the editor switch are all turned off. The Show methods use the screen, so they need OnEnter to
 * have run first.
 */
using Sh.BattleMap;
using Sh.Settings;
using Sh.UI;
using UnityEngine;

namespace Sh.LocationState
{
    public sealed class MainStateBattleMap : MainStateBase
    {
        private readonly BattleMapViewController _viewController;

        private Sh.UnityUI.Screens.BattleMapScreen _screen;

        /// <summary>
        /// Throws when there is no game or the location has no battle-map views, so _viewController
        /// is never null once the state is built.
        /// </summary>
        public MainStateBattleMap()
        {
            if (Game.Instance == null || Game.Instance.Location.BattleMapViews == null)
                throw new System.Exception("BattleMapViewController not inited, battle maps should only be accessed from our location");

            _viewController = Game.Instance.Location.BattleMapViews;
        }

        public override bool DragAllowed { get { return false; } }

        public override void OnStartPress(Vector2 screenPosition, int touchId) { }

        public override void OnEndPress(Vector2 screenPosition, int touchId) { }

        public override void OnLocationClick(Vector2 screenPosition) { }

        protected override bool HasMainButtons() { return false; }

        protected override bool SwitchToEditorAllowed() { return false; }

        public override bool TryForceExitOnShowWindow() { return true; }

        public override TutorialGameStateId TutorialStateId { get { return TutorialGameStateId.TUTORIAL_GAME_STATE_BATTLE_MAP; } }

        public override void OnEnter()
        {
            _screen = ScreenManager.ShowScreen<Sh.UnityUI.Screens.BattleMapScreen>();

            base.OnEnter();
        }

        /// <summary>
        /// Only the screen and the current view are hidden; the controller itself belongs to the
        /// location and is not released here.
        /// </summary>
        public override void OnExit()
        {
            _screen.Hide();
            _viewController.HideView();

            base.OnExit();
        }

        public void ShowGlobalMap()
        {
            var view = _viewController.ShowGlobalMap();
            _screen.InitGlobalMap(view, _viewController.TourneyFightAnimation);
        }

        public void ShowZoneMap(int zoneId)
        {
            // Called before ShowZoneMap replaces the global view, while the global camera is still
            // the current one.
            _viewController.TrySnapGlobalCameraParameters();

            var view = _viewController.ShowZoneMap(zoneId);
            _screen.InitZoneMap(view, DataHelper.TravelMap.GetZoneById(zoneId));
        }

        public void ShowZoneMapPoint(int zoneId, int pointId)
        {
            ShowZoneMap(zoneId);

            // If the screen is not active in the hierarchy after the zone map is shown, no point
            // is selected.
            if (_screen.gameObject.activeInHierarchy == false)
                return;

            _screen.OnPointClicked(DataHelper.TravelMap.GetTravelPointById(pointId));
        }

        public void ShowInvasions()
        {
            ShowGlobalMap();

            _screen.ShowInvasions();
        }

        /// <summary>
        /// Returns null and logs an error outside our normal location. If a battle-map state is
        /// already active, it is returned unchanged so no second instance is made; otherwise a new
        /// one is built and set, and the caller can chain a Show call on the result.
        /// </summary>
        public static MainStateBattleMap SwitchToBattleMapState()
        {
            if (Game.IsOurNormalLocation() == false)
            {
                Sh.Utils.Log.Logger.Error("MainStateBattleMap.SwithTobattleMapState: !Game.IsOurNormalLocation()");
                return null;
            }

            var currentState = Game.Instance.Location.StateManager.GetState() as MainStateBattleMap;
            if (currentState != null)
            {
                return currentState;
            }

            var newState = new MainStateBattleMap();
            Game.Instance.Location.StateManager.SetState(newState);
            return newState;
        }
    }
}
