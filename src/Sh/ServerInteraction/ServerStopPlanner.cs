/*
 * Tracks a planned server stop and turns it into timed effects for the session. SetStopTime stores
 * the stop moment, derives an earlier battle-stop moment and an alert moment from configured
 * intervals, and posts a news message. After that, the time updater calls UpdateGameTime on each
 * tick. It shows the stop dialog once when the alert moment is reached, and it raises
 * BattlesStopped once when the battle-stop moment passes. The UI reads the remaining seconds and
 * localized descriptions from here. A stop time of zero or less means no stop is planned, and
 * Reset returns the planner to that state.
 */
using System;
using Sh.News;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using UnityEngine;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
    public class ServerStopPlanner : ITimeDependentBehaviour
    {
        /// <summary>
        /// Server-time values; _stopBattleTime and _showAlertTime are always derived from _stopTime
        /// in ReInit.
        /// </summary>
        private int _stopTime;
        private int _stopBattleTime;
        private int _showAlertTime;
        private int _timeZoneShift;

        private bool _alertShown;
        private bool _battlesStopped;

        private INewsMessage _message;

        public event Action BattlesStopped;

        /// <summary>
        /// Setting the same value again is a no-op, so repeated server pushes do not re-show the
        /// alert or re-post news.
        /// </summary>
        public void SetStopTime(int stopTime)
        {
            if (_stopTime == stopTime)
            {
                return;
            }

            _stopTime = stopTime;
            // A new stop time re-arms both the one-shot alert and the battle-stop event.
            _alertShown = false;
            _battlesStopped = false;
            
            if (_stopTime < GameTime.ServerTime)
            {
                Sh.Utils.Log.Logger.Warning("ServerStopPlanner.SetStopTime Stop Server Time set in past!");
            }

            // ReInit must run first because the news message is built from the freshly computed
            // _timeZoneShift.
            ReInit();
            AddStopNews();
        }

        /// <summary>
        /// Removes the previous message so that at most one stop announcement stays in the news
        /// list.
        /// </summary>
        private void AddStopNews()
        {
            if (_message != null)
            {
                Main.Instance.Session.NewsAggregator.RemoveMessage(_message);
            }

            _message = new ServerStopPlannedNewsMessage(_stopTime, _timeZoneShift);
            Main.Instance.Session.NewsAggregator.Add(_message);
        }

        /// <summary>
        /// For example, with _stopTime 10000, a battle interval of 600 and an alert interval of
        /// 1800, battles stop at 9400 and the alert appears from 8200.
        /// </summary>
        private void ReInit()
        {
            _stopBattleTime = _stopTime - DataHelper.StopServer.GetBattleStopTimeInterval();
            _showAlertTime = _stopTime - DataHelper.StopServer.GetShowAlertTimeInterval();
            _timeZoneShift = DataHelper.StopServer.GetTimeShiftForCountry(Main.Instance.Session.Owner.CountryCode);
        }

        /// <summary>
        /// Called by the time updater; a non-positive stop time means nothing is planned and the
        /// method does nothing.
        /// </summary>
        public void UpdateGameTime()
        {
            if (_stopTime <= 0)
            {
                return;
            }

            if (NeedShowStopAlert() && !_alertShown)
            {
                ShowAlert();
            }

            // The left-seconds value is clamped at zero, so "<= 0" means server time has reached
            // _stopBattleTime; the flag makes the event fire once.
            if (!_battlesStopped && _stopBattleTime > 0 && GetPlannedStopBattlesLeftSeconds() <= 0)
            {
                _battlesStopped = true;
                if (BattlesStopped != null)
                {
                    BattlesStopped();
                }
            }
        }

        private void ShowAlert()
        {
            Main.Instance.GuiManager.ShowDialog<ServerPlannedStopDialog>();

            // Main buttons are refreshed only when the game and the main screen already exist.
            if (Game.Instance != null && Main.Instance.ScreenManager.HasScreen<MainScreen>())
            {
                MainScreen mainScreen = Main.Instance.ScreenManager.GetScreen<MainScreen>();
                if (mainScreen != null)
                {
                    mainScreen.TryRefreshMainButtons();
                }
            }

            _alertShown = true;
        }

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.SessionBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 27;
        }

        public bool NeedShowStopAlert()
        {
            return _stopTime > 0 && GameTime.ServerTime >= _showAlertTime;
        }

        public bool IsBattleAvailable()
        {
            return !_battlesStopped;
        }

        public int GetPlannedStopServerLeftSeconds()
        {
            // Returns 0 both when no stop is planned and when the stop moment has passed, never a
            // negative value.
            return _stopTime > 0 ? Math.Max(_stopTime - GameTime.ServerTime, 0) : 0;
        }

        public int GetPlannedStopBattlesLeftSeconds()
        {
            return _stopBattleTime > 0 ? Math.Max(_stopBattleTime - GameTime.ServerTime, 0) : 0;
        }

        private static string Colorize(string text)
        {
            return string.Format("<color=#FE462EFF>{0}</color>", text);
        }

        /// <summary>
        /// While battles are still possible, both countdowns are shown; after that, only the time
        /// left until the server stop is shown.
        /// </summary>
        public string GetStopDescription()
        {
            if (IsBattleAvailable())
            {
                return Localization.Get("LID.Planned.Server.Stop.Description", 
                    Colorize(DateUtils.FormatSeconds(GetPlannedStopServerLeftSeconds(), 2)),
                    Colorize(DateUtils.FormatSeconds(GetPlannedStopBattlesLeftSeconds(), 2)));
            }
            
            return Localization.Get("LID.Planned.Server.Stop.Battle.Unavailable.Description",
                Colorize(DateUtils.FormatSeconds(GetPlannedStopServerLeftSeconds(), 2)));
        }

        public bool CanWatchVideo()
        {
            return IsBattleAvailable();
        }

        public string GetStopWatchingVideoDescription()
        {
            return Localization.Get("LID.Planned.Server.Stop.WatchingVideo.Unavailable.Description",
                DateUtils.FormatSeconds(GetPlannedStopServerLeftSeconds(), 2));
        }

        /// <summary>
        /// Also drops every BattlesStopped subscriber, so listeners must subscribe again after a
        /// reset.
        /// </summary>
        public void Reset()
        {
            BattlesStopped = null;
            
            _battlesStopped = false;
            _stopTime = 0;
            _stopBattleTime = 0;
            _showAlertTime = 0;

            _alertShown = false;
            
            if (_message != null)
            {
                Main.Instance.Session.NewsAggregator.RemoveMessage(_message);
            }
        }
    }
}
