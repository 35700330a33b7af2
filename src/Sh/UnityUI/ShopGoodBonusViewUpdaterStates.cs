/*
 * Bonus-view states used by ShopGoodBonusViewUpdater. StateLeftTime shows a countdown from a
 * supplied seconds-left function and switches to an expiry text once that value reaches zero.
 * StateNothing hides the view and holds for float.MaxValue seconds. StateSetText shows a fixed
 * localized text in a given colour for a set delay. Each state's GetTimeToPlay decides how long
 * the updater stays on it before moving to the next.
 */
using System;
using UnityEngine;

namespace Sh.UnityUI
{
    public class StateLeftTime : IShopGoodBonusViewState
    {
        private readonly Color _color;
        private readonly Color _expiredColor;
        /// <summary>
        /// Called again on every GetTimeToPlay and Refresh, so the countdown follows the live
        /// value.
        /// </summary>
        private readonly Func<int> _getLeftTime;
        private readonly float _duration;
        private readonly string _activeTimeLeftLid;
        private readonly string _inactiveTimeLeftLid;

        private StateLeftTime(
            Func<int> getLeftTime,
            Color color,
            Color expiredColor,
            float duration,
            string activeLid,
            string inactiveLid)
        {
            _color = color;
            _getLeftTime = getLeftTime;
            _duration = duration;
            _expiredColor = expiredColor;
            _activeTimeLeftLid = activeLid;
            _inactiveTimeLeftLid = inactiveLid;
        }

        public static StateLeftTime CreateForOffer(Func<int> getLeftTime, Color color, Color expiredColor, float duration)
        {
            return new StateLeftTime(
                getLeftTime, 
                color, 
                expiredColor, 
                duration, 
                "LID.Offers.StarterPack.TimeLeft",
                "LID.Offers.StarterPack.TimeExpired");
        }

        public static StateLeftTime CreateForAutoClicker(Func<int> getLeftTime, Color timerColor)
        {
            // The duration is the time left at creation, so this state's slot lasts until that
            // timer ends. The active and expired colours are the same.
            var timePerTimer = getLeftTime();
            return new StateLeftTime(
                getLeftTime,
                timerColor,
                timerColor,
                timePerTimer,
                "LID.AutoClicker.Shop.TimeLeft",
                string.Empty);
        }

        public float GetTimeToPlay()
        {
            var leftTime = _getLeftTime();
            // Never waits past the timer's end. For example, a duration of 5 with 3 s left gives
            // 3, while 0 or less left gives the full 5.
            return leftTime > 0 ? Mathf.Min(_duration, leftTime) : _duration;
        }

        public void Refresh(ShopGoodBonusViewController bonusViewController)
        {
            var leftTime = _getLeftTime();

            // A positive time shows the timer; zero or a negative value shows the inactive text in
            // the expired colour.
            if (leftTime > 0)
            {
                bonusViewController.ShowTimerView(
                    Localization.Get(_activeTimeLeftLid),
                    Mathf.Max(0, leftTime),
                    _color);
            }
            else
            {
                bonusViewController.ShowDefaultView(
                    Localization.Get(_inactiveTimeLeftLid),
                    _expiredColor);
            }
        }

        public static StateLeftTime CreateForAdsChest(Func<int> getLeftTime, Color color, Color expiredColor, float duration)
        {
            return new StateLeftTime(
                getLeftTime,
                color,
                expiredColor,
                duration,
                "LID.Shop.AdsChest.CooldownLeftTime",
                string.Empty);
        }
    }

    internal class StateNothing : IShopGoodBonusViewState
    {
        public float GetTimeToPlay()
        {
            // The largest float makes the wait effectively endless, so the updater stays on this
            // state.
            return float.MaxValue;
        }

        public void Refresh(ShopGoodBonusViewController bonusViewController)
        {
            bonusViewController.Hide();
        }
    }

    public class StateSetText : IShopGoodBonusViewState
    {
        private readonly string _text;
        private readonly float _time;
        private readonly Color _color;

        private StateSetText(string text, float time, Color color)
        {
            _text = text;
            _time = time;
            _color = color;
        }

        /// <summary>
        /// Builds the state from offer settings. The text id is localized once here, and Delay
        /// becomes the display time. Each colour channel is divided by 255 and clamped to 0..1; for
        /// example, R = 300 gives 1.18, which is clamped to 1. A fixed colour is used when the
        /// settings carry none.
        /// </summary>
        public StateSetText(global::Sh.Settings.OfferShopGood.Types.AdditionalBonusText textSettings)
            : this(
                Localization.Get(textSettings.Text),
                textSettings.Delay,
                textSettings.HasColor
                    ? new Color(
                        Mathf.Clamp(textSettings.Color.R / 255f, 0, 1),
                        Mathf.Clamp(textSettings.Color.G / 255f, 0, 1),
                        Mathf.Clamp(textSettings.Color.B / 255f, 0, 1))
                    : new Color(0f, 0.639f, 0.07f))
        {
        }

        public float GetTimeToPlay()
        {
            return _time;
        }

        public void Refresh(ShopGoodBonusViewController bonusViewController)
        {
            bonusViewController.ShowDefaultView(_text, _color);
        }
    }
}
