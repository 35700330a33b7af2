/*
 * Adapts the location's invasion controller to IPveActivityProgressManager, supplying the texts,
 * counts, icons and actions that the progress dialog and the activity icon display. The
 * constructor subscribes Refresh to InvasionUpdated and caches the current invasion data and
 * visual settings. Destroy undoes that subscription. Refresh runs the dialog's callback, re-reads
 * the cached data and refreshes the registered icon. The time-dependent UpdateGameTime triggers a
 * Refresh when settings were never cached but an invasion is now active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Location;
using Sh.Settings;
using static Sh.Settings.Invasion;
using static Sh.Settings.Invasion.Types;
using Sh.Rewards;
using Sh.UI.BattleMap;
using Sh.UnityUI.Dialogs.Invasions;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.PveActionProgress {
    public class InvasionProgressManager : IPveActivityProgressManager, ITimeDependentBehaviour {
        private readonly InvasionController _invasions;
        private int _zoneId;
        /// <summary>
        /// The methods that read _invasionSetting or _invasionData expect that an active invasion
        /// has already been loaded into them.
        /// </summary>
        private InvasionSettingProfile _invasionSetting;
        private global::Sh.Settings.Invasion _invasionData;
        private PveActivityIcon _icon;
        private Action _refreshCallback;

        public InvasionProgressManager() {
            _invasions = Game.Instance.Location.Invasions;
            _invasions.InvasionUpdated += Refresh;

            InitCurrentInvasion();
        }

        /// <summary>
        /// With no active invasion, the cached fields are left as they are, so they keep the last
        /// loaded invasion's values.
        /// </summary>
        private void InitCurrentInvasion() {
            if (_invasions.HasActive()) {
                _invasionData = _invasions.GetCurrentInvasionData();
                _invasionSetting = _invasions.GetCurrentInvasionVisualSettings();
            }
        }

        private void Refresh() {
            // The refresh callback runs first, before the cached invasion data is reloaded and the
            // icon is refreshed.
            _refreshCallback?.Invoke();
            InitCurrentInvasion();
            RefreshIcon();
        }

        private void RefreshIcon() {
            if (_icon != null) {
                _icon.Refresh();
            }
        }

        public int GetLeftTime() {
            return _invasions.GetInvasionLeftTime();
        }

        public bool HasPoints() {
            return _invasions.GetAvailableInvasionList().Count > 0;
        }

        public int GetNextRefreshLeftTime() {
            return _invasions.GetNextPointLeftTime();
        }

        public string GetNoPointsMessage() {
            return Localization.Get("LID.InvasionProgress.NoPointMessage");
        }

        public string GetNoPointsTimerLID() {
            return "LID.Invasion.NoPointsLeftTime";
        }

        public string GetLeftTimeText() {
            return Localization.Get("LID.Invasion.LeftTime", DateUtils.FormatSeconds(GetLeftTime(), 2));
        }

        public string GetTitle() {
            return Localization.Get(_invasionSetting.Title);
        }

        public string GetDescription() {
            // A non-empty replacement text from the controller takes precedence. Otherwise the
            // setting's description key is formatted with the total point count.
            if (string.IsNullOrEmpty(_invasions.LocalizedDescriptionToReplace)) {
                return Localization.Get(_invasionSetting.Description, GetTotalPointsCount());
            }

            return _invasions.LocalizedDescriptionToReplace;
        }

        public string GetCompletedCountText() {
            // With 3 completed and 10 total points, the count key receives the string "3/10".
            return Localization.Get("LID.Invasion.CompletedCount", GetCompletedPointsCount() + "/" + GetTotalPointsCount());
        }

        public int GetTotalPointsCount() {
            CompletedZonesPointCount invasionSettings = _invasions.GetInvasionSettings(_invasionData.Id);
            return invasionSettings.TotalPointCount;
        }

        public int GetCompletedPointsCount() {
            return _invasions.GetCurrentInvasion().CompletedCount;
        }

        public bool HasRewardIcon() {
            return GetRewardIcon() != null;
        }

        public Sprite GetRewardIcon() {
            return _invasions.GetCompleteRewardIcon(_invasions.GetCurrentInvasion().CompleteRewardsList);
        }

        public void ShowFirstAvailablePoint() {
            // _zoneId stays 0 until SetSelectedZoneId is called, and it is passed on to find the
            // nearby invasion point.
            Main.Instance.Session.TravelMap.ShowArrowOnPoint(_invasions.GetNearbyInvasion(_zoneId));
        }

        public string GetInfoText() {
            return Localization.Get(_invasionSetting.Info);
        }

        public string GetActionIcon() {
            return _invasionSetting.Icon;
        }

        public void SetRefreshAction(Action callback) {
            _refreshCallback = callback;
        }

        /// <summary>
        /// Changing the zone reloads the invasion data and refreshes the icon, because
        /// NeedShowPveIcon depends on the selected zone.
        /// </summary>
        public void SetSelectedZoneId(int value) {
            _zoneId = value;
            InitCurrentInvasion();
            RefreshIcon();
        }

        public void SetPveActivityIcon(PveActivityIcon icon) {
            _icon = icon;
        }

        public bool ActivityEnabled() {
            return _invasions.HasActive();
        }

        /// <summary>
        /// Unsubscribes from InvasionUpdated, which the constructor subscribes to.
        /// </summary>
        public void Destroy() {
            _refreshCallback = null;
            _invasions.InvasionUpdated -= Refresh;
        }

        public void OnIconClick() {
            Main.Instance.GuiManager.ShowDialog<PveActivityProgressDialog>().Init(this);
        }

        public bool HasTooltip() {
            return true;
        }

        /// <summary>
        /// The icon is hidden when no invasion is active. With no zone selected (id 0) it is shown;
        /// otherwise only DEFAULT-type travel zones show it.
        /// </summary>
        public bool NeedShowPveIcon() {
            if (ActivityEnabled() == false) {
                return false;
            }

            if (_zoneId == 0) {
                return true;
            }

            TravelZone zone = DataHelper.TravelMap.GetZoneById(_zoneId);
            return zone.Type == global::Sh.Settings.TravelZone.Types.ZoneType.DEFAULT;
        }

        public void ShowFinalReward() {
            // Only the first CHEST_REWARD among the completion rewards is shown, and nothing
            // happens if there is none.
            Reward completedReward = _invasions.GetCurrentInvasion().CompleteRewardsList.FirstOrDefault(item => item.Type == Reward.Types.Type.CHEST_REWARD);
            if (completedReward != null) {
                RewardsHelper.ShowForReward(completedReward, ShowRewardDialogContext.CreateDefault());
            }
        }

        public IList<VisualReward> ExtractRewards(bool unique) {
            global::Sh.Utils.Log.Logger.Error($"{nameof(InvasionProgressManager)}.{nameof(ExtractRewards)} not implemented");
            return new List<VisualReward>();
        }

        public void UpdateGameTime() {
            // When settings were never cached but an invasion is now active, a full Refresh loads
            // them. Otherwise only the icon is refreshed, which updates its timer.
            if (_invasionSetting == null && _invasions.HasActive()) {
                Refresh();
            }
            else {
                RefreshIcon();
            }
        }

        /// <summary>
        /// These two values register the manager with the time-dependent system as a location
        /// behaviour with the invasions-progress id.
        /// </summary>
        public TimeDependentType GetTimeDependentType() {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId() {
            return TimeDependentId.InvasionsProgress;
        }
    }
}
