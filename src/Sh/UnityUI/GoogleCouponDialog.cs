/*
 * Promotional gift-card dialog shown only when the player's country resolves to BR or MX, and at
 * most once per day after the player snoozes it. The country comes from the account's three-letter
 * code when it maps to one of the two; otherwise it comes from the device. The country picks the
 * background image, the link button's position and the store page that opens. The snooze time is
 * saved under a shared-data key and checked by ShouldShow.
 */
using Sh.ResourceLoading.Icons;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class GoogleCouponDialog : BaseDialog
    {
        [SerializeField]
        private Image _background;

        [SerializeField]
        private RawIconLoader _iconLoader;

        [SerializeField]
        private RectTransform _linkButton;

        private const string SharedDataKey = "googleCouponTimestamp";

        private Action _onCloseAction;

        public static bool ShouldShow()
        {
            var countryCode = GetCountryCode();
            if (countryCode != "BR" && countryCode != "MX") return false;

            var timestamp = SharedData.Common.LoadInt(SharedDataKey, 0);
            // One day since the last snooze; no saved value counts as zero and
            // shows it.
            return GameTime.Utc - timestamp >= TimeConsts.SecondsInADay;
        }

        private static string GetCountryCode()
        {
            // Only MEX and BRA are mapped. Any other account code, and a null one, falls back to
            // the device country.
            var ownerCountryCode = Main.Instance.Session.Owner.CountryCode;
            if (ownerCountryCode != null)
            {   
                if (ownerCountryCode == "MEX") return "MX";
                if (ownerCountryCode == "BRA") return "BR";
            }

            return DeviceUtils.GetCountry();
        }

        public void Init(Action onCloseAction)
        {
            _onCloseAction = onCloseAction;
        }

        private void Start()
        {
            // Any country other than MX is drawn as BR, matching the two cases that ShouldShow
            // lets through.
            var countryCode = GetCountryCode() == "MX" ? "MX" : "BR";
            _iconLoader.Load(_background, null, "googleCoupon" + countryCode);
            _linkButton.anchoredPosition = countryCode == "BR" ? new Vector2(47f, 146.5f) : new Vector2(148f, 142.9f);
        }

        public void OnLinkClick()
        {
            var url = GetCountryCode() == "MX" 
                ? "https://play.google.com/intl/ES_mx/about/giftcards/#giftcards-retailers" 
                : "https://play.google.com/intl/pt-BR_br/about/giftcards/#giftcards-retailers";
            Application.OpenURL(url);
        }

        public void OnOkPressed()
        {
            Hide();
        }

        public void OnDoNotShowTodayPressed()
        {
            // Stores the current time in seconds, which is the value ShouldShow later subtracts.
            SharedData.Common.SaveInt(SharedDataKey, GameTime.Utc);
            OnOkPressed();
        }

        /// <summary>
        /// Runs the close callback on every Hide, including the one from OnOkPressed, before the
        /// base class hides the dialog.
        /// </summary>
        public override void Hide(bool immediate = false)
        {
            if (_onCloseAction != null)
            {
                _onCloseAction();
            }

            base.Hide(immediate);
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
