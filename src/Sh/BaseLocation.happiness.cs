/*
 * Tracks the castle's happiness as an integer between a configured minimum and maximum. Before
 * Init every change is ignored. As a game-time behaviour, UpdateGameTime applies the online
 * decrease in whole intervals, while Increase and DeltaCurrent apply event-driven changes. Each
 * applied change is sent to the server through ClientHappinessStateCommand, and the main screen
 * stats are refreshed. The current value selects a scale grade, which supplies the icon, colour,
 * default equipment and bonus coefficients. The decrease and increase amounts depend on the throne
 * room grade.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh
{
    public class HappinessManager : ITimeDependentBehaviour, IHappinessManager
    {
        /// <summary>
        /// Read once when the manager is constructed.
        /// </summary>
        private readonly Happiness _settings = DataHelper.GetHappiness();
        private int _currentValue;
        private int _lastDecreaseTime;
        /// <summary>
        /// False until Init, and nothing here sets it back to false.
        /// </summary>
        private bool _enable;

        public TimeDependentType GetTimeDependentType()
        {
            return TimeDependentType.LocationBehaviour;
        }

        public int GetTimeDependentId()
        {
            return 1;
        }

        /// <summary>
        /// During the main tutorial the decrease clock still advances but the value is left alone,
        /// so intervals that pass in the tutorial are never charged afterwards.
        /// </summary>
        public void UpdateGameTime()
        {
            if (!_enable)
            {
                return;
            }

            var changeHappiness = !Main.Instance.Session.Tutorial.IsUnderMainTutorial();
            UpdateDecreasing(changeHappiness);

            if (!changeHappiness)
            {
                return;
            }

            CheckForLowestState();
        }

        private void CheckForLowestState()
        {
        }

        public int GetDecreaseTime()
        {
            return _lastDecreaseTime;
        }

        /// <summary>
        /// Subscribes to feature changes, so a change to the extra-happiness feature clamps the
        /// value to the new maximum.
        /// </summary>
        public void Init(int happiness, int lastDecreaseTime)
        {
            _currentValue = happiness;
            _lastDecreaseTime = lastDecreaseTime;
            var locationFeatures = Main.Instance.Session.Features;
            locationFeatures._onFeatureChanged += OnFeaturesChanges;
            Log.Logger.LogFormat("HappinessManager init with happiness value: {0}", _currentValue);
            _enable = true;
            ClientHappinessStateCommand.EnableSend();
        }

        private void OnFeaturesChanges(Settings.LocationFeature.Types.FeatureType featuretype)
        {
            if (featuretype != Settings.LocationFeature.Types.FeatureType.ADDITIONAL_HAPPINESS)
            {
                return;
            }
            // Only lowers the value; it does not send or refresh the screen.
            _currentValue = Math.Min(_currentValue, GetMax());
        }

        /// <summary>
        /// Clamps in both directions. For example, with min 0, max 100 and current 95, a delta of
        /// +10 gives 100, and with current 3 a delta of -10 gives 0.
        /// </summary>
        public void DeltaCurrent(int value)
        {
            if (!_enable)
            {
                return;
            }

            SetCurrentValue(Mathf.Clamp(GetCurrent() + value, GetMin(), GetMax()));
            ClientHappinessStateCommand.Send(
                _currentValue,
                GameTime.ServerTime,
                "CHANGING by rewards");
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }

        /// <summary>
        /// A missing grade gives an empty icon, which falls through to white, as does any unknown
        /// icon name.
        /// </summary>
        public Color GetCurrentColor()
        {
            switch (GetCurrentIcon())
            {
                case "black":
                    return Color.grey;
                case "red":
                    return Color.red;
                case "orange":
                    return new Color(0xFC / 255f, 0xAF / 255f, 0x23 / 255f);
                case "yellow":
                    return Color.yellow;
                case "green":
                    return new Color(0x71 / 255f, 0xBB / 255f, 0x7F / 255f);
                default:
                    return Color.white;
            }
        }

        public string GetCurrentIcon()
        {
            var greadeSettings = GetHappinessScaleGrade();

            return greadeSettings != null ? greadeSettings.Icon : string.Empty;
        }

        /// <summary>
        /// Returns an empty list rather than null when no grade matches.
        /// </summary>
        public System.Collections.Generic.IList<HappinessScaleGrade.Types.EquipmentInfo> GetCurrentDefaultEquipments()
        {
            var grade = GetHappinessScaleGrade();
            return grade != null
                ? grade.DefaultEquipmentsList
                : new System.Collections.Generic.List<HappinessScaleGrade.Types.EquipmentInfo>();
        }

        private void UpdateDecreasing(bool changeHappiness)
        {
            var settings = GetHappinessSettings();
            var intervalValue = settings.OnlineDecrease;
            if (intervalValue == null || intervalValue.Time <= 0)
            {
                return;
            }
            // Whole intervals only. For example, with Time 60, Value 2, last decrease at 1000 and
            // server time 1130, the count is 2 and the last decrease time becomes 1120, carrying
            // the leftover 10 seconds. Happiness drops by 4, floored at the minimum.
            var decreaseCount = (GameTime.ServerTime - _lastDecreaseTime) / intervalValue.Time;
            if (decreaseCount <= 0)
            {
                return;
            }

            // Advanced even when the value will not change, which is what skips intervals spent in
            // the tutorial.
            _lastDecreaseTime += decreaseCount * intervalValue.Time;

            if (!changeHappiness)
            {
                return;
            }
            SetCurrentValue(Math.Max(GetCurrent() - decreaseCount * intervalValue.Value, GetMin()));
            Log.Logger.LogFormat("HappinessManager online decrease happiness (value: {0})", _currentValue);
            Game.Instance.TryToUpdateStatsOnMainScreen();

            ClientHappinessStateCommand.Send(
                _currentValue,
                _lastDecreaseTime,
                "ONLINE DECREASING");
        }

        /// <summary>
        /// Linear search for the entry matching the throne grade; if none matches, it logs and
        /// returns the default instance.
        /// </summary>
        private HappinessByThroneLevel GetHappinessSettings()
        {
            var grade = Game.Instance.Location.Rooms.GetThroneRoomGrade();
            for (var i = 0; i < _settings.SettingsByThroneLevelList.Count; ++i)
            {
                if (_settings.SettingsByThroneLevelList[i].ThroneLevel == grade)
                {
                    return _settings.SettingsByThroneLevelList[i];
                }
            }

            Log.Logger.Error("GetHappinessSettings no settings for current grade " + grade);
            return HappinessByThroneLevel.DefaultInstance;
        }

        /// <summary>
        /// Returns the first grade whose inclusive MinValue..MaxValue range contains the value, or
        /// null after logging.
        /// </summary>
        private HappinessScaleGrade GetHappinessScaleGrade()
        {
            foreach (var settings in _settings.ScaleGradesList)
            {
                if (settings.MinValue <= GetCurrent() && settings.MaxValue >= GetCurrent())
                {
                    return settings;
                }
            }

            Log.Logger.Error("can't find happiness grade scale for current happiness " + GetCurrent());
            return null;
        }

        public int GetCurrent()
        {
            return _currentValue;
        }

        /// <summary>
        /// Base maximum plus any extra from the feature. For example, a base of 100 and an extra of
        /// 20 gives 120.
        /// </summary>
        public int GetMax()
        {
            var additionalValue = 0;
            if (_settings != null)
            {
                additionalValue += _settings.MaxHappinessValue;
            }
            if (Main.Instance.Session.Features.HasFeature(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_HAPPINESS))
            {
                additionalValue += Main.Instance.Session.Features.GetFeature<AdditionalValueFeatureIntegrator>(Settings.LocationFeature.Types.FeatureType.ADDITIONAL_HAPPINESS).GetAdditionalValue();
            }

            return additionalValue;
        }

        public int GetMin()
        {
            return _settings != null ? _settings.MinHappinessValue : 0;
        }

        /// <summary>
        /// Blocked entirely during the main tutorial and clamped only to the maximum. An event type
        /// with no configured entry adds 0.
        /// </summary>
        public void Increase(IncreaseEventType eventType)
        {
            if (!_enable || Main.Instance.Session.Tutorial.IsUnderMainTutorial())
            {
                return;
            }

            var happines = GetHappinessSettings();
            SetCurrentValue(Math.Min(GetCurrent() + GetIncreaseValue(happines, eventType), GetMax()));
            ClientHappinessStateCommand.Send(
                _currentValue,
                GameTime.ServerTime,
                "INCREASING by reason " + eventType);
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }

        private static int GetIncreaseValue(HappinessByThroneLevel happines, IncreaseEventType eventType)
        {
            return happines.IncreaseHappinessList
                .Where(item => item.Type == eventType)
                .Select(item => item.Value)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns 0 when no grade matches or the grade lists no bonus of that type.
        /// </summary>
        public float GetBonusCoefficient(BonusEffectType type)
        {
            var bonusesList = GetHappinessScaleGrade();
            if (bonusesList == null)
            {
                return 0f;
            }
            return bonusesList.BonusesList
                .Where(item => item.Type == type)
                .Select(item => item.Coefficient)
                .FirstOrDefault();
        }

        /// <summary>
        /// Ignored while disabled. Callers do their own clamping before calling.
        /// </summary>
        private void SetCurrentValue(int value)
        {
            if (!_enable)
            {
                return;
            }

            _currentValue = value;
            Log.Logger.LogFormat("current happiness: {0}", _currentValue);
            Game.Instance.TryToUpdateStatsOnMainScreen();
        }
    }
}
