/*
 * Drives the progress HUD of a festival travel zone on the battle map, serving as the zone's
 * IPveActivityProgressManager and time-dependent behaviour. The constructor subscribes to the zone
 * provider's refresh and lock events, and Destroy removes both handlers, so Destroy has to run
 * before the manager is dropped. A HUD is attached later through SetPveProgressHud, and until then
 * lock events do nothing. A paid zone reset goes from TryForceResetZone through a confirmation
 * dialog to OnForceConfirmed and SendForceReset, and the HUD stays locked until the server answers
 * with a travel map.
 */
using System;
using System.Collections.Generic;
using Sh.Festivals.GlobalProgress;
using Sh.Festivals.TravelZone;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Screens;
using Sh.UnityUI.Screens.BattleMap;
using Sh.Utils;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.PveActionProgress {
    public partial class FestivalTravelZoneProgressManager : IPveActivityProgressManager, ITimeDependentBehaviour {
        private readonly FestivalContentTravelZoneProvider _zoneProvider;
        private int _selectedZoneId;
        private PveProgressHud _hud;
        
        public FestivalTravelZoneProgressManager(FestivalContentTravelZoneProvider zone) {
            _zoneProvider = zone;
            _zoneProvider.OnRefresh += Refresh;
            _zoneProvider.OnLock += OnLockMap;
        }

        /// <summary>
        /// Locking also closes any open dialogs before the HUD locks, so no dialog stays usable
        /// over a locked map; unlocking only unlocks the HUD.
        /// </summary>
        private void OnLockMap(bool value) {
            if (_hud != null) {
                if (value) {
                    Main.Instance.GuiManager.CloseActiveDialogs();
                    _hud.Lock();
                } else {
                    _hud.Unlock();
                }
            }
        }

        /// <summary>
        /// Runs on each provider refresh. Once the zone's time window has ended and the HUD sits
        /// under a BattleMapScreen, the player is told the event is over, sent back to the global
        /// map, and all dialogs are closed.
        /// </summary>
        private void Refresh() {
            if (!_zoneProvider.IsActiveByTime) {
                var battleMapScreen = _hud.GetComponentInParent<BattleMapScreen>();
                if (battleMapScreen != null) {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.FestivalTravelZone.EventFinished"));
                    battleMapScreen.BackToGlobalMap();
                    Main.Instance.GuiManager.CloseActiveDialogs();
                }
            }
        }

        public void UpdateGameTime() { }
        public TimeDependentType GetTimeDependentType() {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId() {
            return TimeDependentId.FestvialTravelZoneProgressManager;
        }

        /// <summary>
        /// Time left until the zone's next refresh, computed as NextRefreshTime minus the current
        /// server time.
        /// </summary>
        public int GetLeftTime() {
            return _zoneProvider.NextRefreshTime - GameTime.ServerTime;
        }

        public int GetNextRefreshLeftTime() {
            return _zoneProvider.NextRefreshTime;
        }

        public void ShowFirstAvailablePoint() {
        }

        /// <summary>
        /// Init receives this manager before Refresh, so the HUD can read the manager's state when
        /// it redraws.
        /// </summary>
        public void SetPveProgressHud(PveProgressHud hud) {
            _hud = hud;
            _hud.Init(this);
            _hud.Refresh();
        }

        /// <summary>
        /// The selected zone decides NeedShowSpecialHud, so the HUD is redrawn whenever one is
        /// attached.
        /// </summary>
        public void SetSelectedZoneId(int value) {
            _selectedZoneId = value;
            if(_hud != null){
                _hud.Refresh();
            }
        }
        
        public bool NeedShowPveIcon() { return false; }

        public bool ActivityEnabled() {
            return _zoneProvider.IsActiveByTime;
        }

        public void Destroy() {
            if (_zoneProvider != null) {
                _zoneProvider.OnRefresh -= Refresh;
                _zoneProvider.OnLock -= OnLockMap;
            }
        }

        public void SetRefreshAction(Action callback) { }

        public bool NeedShowSpecialHud {
            get {
                return _selectedZoneId == _zoneProvider.ZoneId;
            }
        }

        /// <summary>
        /// A reset is offered only for a passed zone whose next refresh is further away than
        /// ResetLockInterval. Example: NextRefreshTime 1000 and server time 400 leave 600, so with
        /// ResetLockInterval 300 the reset is allowed; at server time 750 only 250 remain and it is
        /// not.
        /// </summary>
        public bool CanForceResetZone {
            get {
                var passed = Main.Instance.Session.TravelMap.PvE.IsZonePassed(_zoneProvider.ZoneId);
                return passed && _zoneProvider.NextRefreshTime - GameTime.ServerTime > _zoneProvider.ResetLockInterval;
            }
        }

        public string ForceResetZoneLid { 
            get {
                return Localization.Get("LID.FestivalTravelZone.TimeToZoneRefresh");
            }
        }

        public string ResetZoneTimeLeftLid { 
            get {
                return Localization.Get("LID.FestivalTravelZone.Refresh.Label");   
            }
        }

        public bool NeedShowRewards { get { return true; } }

        /// <summary>
        /// The dialog receives the remaining time, the diamond price, the current permission and
        /// ResetWarningInterval, and it calls OnForceConfirmed on confirmation.
        /// </summary>
        public void TryForceResetZone() {
            var dialog = Main.Instance.GuiManager.ShowDialog<ForceResetFestivalZoneDialog>();
            dialog.Init(GetLeftTime(), _zoneProvider.ForceResetPrice, CanForceResetZone, _zoneProvider.ResetWarningInterval, OnForceConfirmed);
        }

        /// <summary>
        /// Permission is checked again because time passes while the dialog is open, and the lock
        /// interval may have been reached in the meantime.
        /// </summary>
        private void OnForceConfirmed() {
            if (CanForceResetZone) {
                SendForceReset();
            }
            else {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.FestivalTravelZone.Refresh.Restricted"));
            }
        }

        /// <summary>
        /// Checks that the player has ForceResetPrice diamonds, passing this method itself to
        /// CheckAndShowDialog as its callback. On success the HUD is locked, the diamonds are taken
        /// from local resources at once rather than when the response arrives, and the reset
        /// request for the zone is sent.
        /// </summary>
        private void SendForceReset() {
            var paid = new ResourcesCollection(ResourceType.DIAMOND, _zoneProvider.ForceResetPrice);
            var cheker = Sh.Checkers.CheckerCaseFactory.CreateForHasEnoughResources(paid);
            if (Sh.Checkers.ComplexChecker.CheckAndShowDialog(cheker, SendForceReset)) {
                _hud.Lock();
                Game.Instance.Location.OurResources.DeltaResources(paid.Invert());
                var gameRequest = new ExtendedGameRequest<ForceResetFestivalTravelZoneRequest>(BaseRequest.Types.Type.FORCE_RESET_FESTIVAL_TRAVEL_ZONE, ForceResetFestivalTravelZoneRequest.Cmd, new ForceResetFestivalTravelZoneRequest(_zoneProvider.ZoneId));
                // Only a TravelMapResponse unlocks the HUD; an error or any other response type
                // raises a critical error instead.
                gameRequest.SetCustomCompleteDelegate<TravelMapResponse>(TravelMapResponse.Cmd, OnTravelMapRecieved,
                    OnError, OnAnotherResponse);
                ServerConnector.Instance.Send(gameRequest);
            }
        }

        private void OnAnotherResponse(BaseResponse obj) {
            ErrorHandler.CriticalError(ErrorType.FestivalTravelZoneRefreshError,"unexpected response on refresh travel map " + obj.Type);
        }

        private void OnError(string obj) {
            ErrorHandler.CriticalError(ErrorType.FestivalTravelZoneRefreshError,"unexpected error on refresh travel map "+obj);
        }

        private void OnTravelMapRecieved(TravelMapResponse obj) {
            _hud.Unlock();
        }

        public IList<VisualReward> ExtractRewards(bool unique) {
            return _zoneProvider.ExtractRewards(unique);
        }

        public bool HasGlobalProgress() {
            return _zoneProvider.HasGlobalProgress();
        }

        public IFestivalGlobalProgressManager GetGlobalProgress() {
            return _zoneProvider.GetGlobalProgress();
        }
    }
}
