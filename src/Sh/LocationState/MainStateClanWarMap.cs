/*
 * Runs the location while one clan war's map is open. The constructor fetches that war's map info,
 * and each OnEnter builds a fresh ClanWarMapManager over it and passes the view, info, clan wars
 * and manager to the ClanWarMapScreen. On entry the player's clan id is recorded, and clan changes
 * are watched until OnExit or OnLocationDestroy, which both unsubscribe and destroy the manager.
 * Drag, touches, main buttons and the editor switch are off.
 */
using Sh.BattleMap;
using Sh.Clans.ClanWars.MapInfo;
using UnityEngine;

namespace Sh.LocationState
{
    public sealed class MainStateClanWarMap : MainStateBase
    {
        private readonly BattleMapViewController _viewController;
        private readonly Clans.IClanManager _clanManager;

        private Sh.UnityUI.Screens.ClanWarMapScreen _screen;

        private readonly ClanWarMapInfo _mapInfo;
        private ClanWarMapManager _mapManager;

        private int _playerClanId;

        public MainStateClanWarMap(long clanWarId)
        {
            if (Game.Instance == null || Game.Instance.Location.BattleMapViews == null)
                throw new System.Exception("BattleMapViewController not inited, battle maps should only be accessed from our location");

            _viewController = Game.Instance.Location.BattleMapViews;
            _clanManager = Main.Instance.Session.ClanManager;

            // The map info lives as long as the state does; only the manager is recreated on each
            // entry.
            _mapInfo = Main.Instance.Session.ClanWarMaps.GetOrCreate(clanWarId);
        }

        public override bool DragAllowed { get { return false; } }

        public override void OnStartPress(Vector2 screenPosition, int touchId) { }

        public override void OnEndPress(Vector2 screenPosition, int touchId) { }

        public override void OnLocationClick(Vector2 screenPosition) { }

        protected override bool HasMainButtons() { return false; }

        protected override bool SwitchToEditorAllowed() { return false; }

        public override bool TryForceExitOnShowWindow() { return true; }

        public override void OnEnter()
        {
            base.OnEnter();

            // Recorded before subscribing, so OnPlayerClanChanged has a baseline to compare
            // against.
            _playerClanId = _clanManager.GetPlayerClanSafe().Id;

            _clanManager.EventDispatcher.PlayerEntersOrLeavesClan += OnPlayerClanChanged;

            _screen = ScreenManager.ShowScreen<Sh.UnityUI.Screens.ClanWarMapScreen>();
            var view = _viewController.ShowClanWarMap();

            _mapManager = new ClanWarMapManager(_mapInfo);
            _screen.Init(view, _mapManager.Info, _clanManager.ClanWars, _mapManager);
        }

        public override void OnExit()
        {
            _clanManager.EventDispatcher.PlayerEntersOrLeavesClan -= OnPlayerClanChanged;

            _screen.Hide();
            _viewController.HideView();
            _mapManager.Destroy();

            base.OnExit();
        }

        /// <summary>
        /// Releases the subscription and the manager without hiding the screen or the view.
        /// </summary>
        public override void OnLocationDestroy()
        {
            _clanManager.EventDispatcher.PlayerEntersOrLeavesClan -= OnPlayerClanChanged;

            _mapManager.Destroy();
        }

        private void OnPlayerClanChanged()
        {
            // With a recorded id of 0, no check is made and the state stays open. Otherwise any
            // change closes dialogs and returns to the default state, for example a recorded 5
            // that becomes 0 after leaving, or 7 after joining another clan.
            if (_playerClanId == 0)
                return;

            if (_clanManager.GetPlayerClanSafe().Id == _playerClanId)
                return;
            
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.StateManager.SetState(MainStateDefault.Instance);
        }
    }
}
