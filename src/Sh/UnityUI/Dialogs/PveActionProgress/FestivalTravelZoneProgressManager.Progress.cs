using UnityEngine;
using Sh.Utils;

namespace Sh.UnityUI.Dialogs.PveActionProgress {
    /// <summary>
    /// The progress-panel side of the festival zone manager. A festival zone has no countable
    /// points and no reward icon of its own: its HUD shows the zone's refresh timer and the
    /// rewards the provider lists (ExtractRewards), so the point and icon members report none.
    /// </summary>
    public partial class FestivalTravelZoneProgressManager {
        private PveActivityIcon _icon;

        public bool HasPoints() { return false; }

        public string GetNoPointsMessage() {
            return Localization.Get("LID.FestivalTravelZone.NoPoints");
        }

        public string GetNoPointsTimerLID() {
            return "LID.FestivalTravelZone.TimeToZoneRefresh";
        }

        public string GetLeftTimeText() {
            return Localization.Get(ResetZoneTimeLeftLid, DateUtils.FormatSeconds(GetLeftTime(), 2));
        }

        public string GetTitle() {
            return Localization.Get("LID.FestivalTravelZone.Title");
        }

        public string GetDescription() {
            return Localization.Get("LID.FestivalTravelZone.Description");
        }

        public string GetCompletedCountText() { return string.Empty; }

        public int GetTotalPointsCount() { return 0; }

        public int GetCompletedPointsCount() { return 0; }

        public bool HasRewardIcon() { return false; }

        public Sprite GetRewardIcon() { return null; }

        public string GetInfoText() {
            return Localization.Get("LID.FestivalTravelZone.Info");
        }

        public string GetActionIcon() { return string.Empty; }

        public void SetPveActivityIcon(PveActivityIcon icon) {
            _icon = icon;
        }

        public void OnIconClick() { }

        public bool HasTooltip() { return false; }

        public void ShowFinalReward() { }
    }
}
