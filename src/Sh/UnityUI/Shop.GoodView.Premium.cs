/*
 * Shows the premium account good from the session's live premium state rather than from data
 * prepared from the entity. A refresh picks the button label (renew once premium is or was active,
 * info otherwise) and a hint headline, and it loads the icon behind a throbber. The bonus view
 * shows a countdown while premium is active, a completed message after it expires, and nothing
 * before the first purchase. The premium-changed event, held only while the view is enabled, and a
 * coroutine that waits until premium ends both rerun the refresh and the view update.
 */
using System.Collections;
using Sh.ResourceLoading.Icons;
using Sh.Premium;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
    public class ShopGoodContentPremium : ShopGoodContent<PremiumGoodEntity>
    {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _buttonText;

        [SerializeField]
        private GameObject _throbber;

        [SerializeField]
        private Text _nameText;

        [SerializeField]
        private Color _defaultTimeColor;

        [SerializeField]
        private Color _leftTimeColor;

        private IEnumerator _coroutine;

        /// <summary>
        /// Empty because every value this view shows is read live from the session's premium state.
        /// </summary>
        protected override void PrepareData(PremiumGoodEntity shopGood)
        {
        }

        public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.Premium;

        public override void RefreshContent()
        {
            var isActive = Main.Instance.Session.PremiumState.IsPremiumActive();
            _buttonText.text = Localization.Get(isActive || Main.Instance.Session.PremiumState.IsPremiumWasExpired() ? "LID.ShopDialog.Premium.RenewButton" : "LID.ShopDialog.Premium.InfoButton");
            _nameText.text = GetLocalLocalizedName();

            var iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();

            _icon.gameObject.SetActive(false);
            _throbber.SetActive(true);
            iconLoader.Load(_icon, () =>
            {
                _icon.gameObject.SetActive(true);
                _throbber.SetActive(false);
            }, ShopGoodEntity.GetIconName());
        }

        public override void RefreshBonusView(ShopGoodBonusViewController bonusViewController)
        {
            if (Main.Instance.Session.PremiumState.IsPremiumActive())
            {
                // Time left above the hint threshold uses the default colour, and time at or below
                // it uses the left-time colour. E.g. a 3600 s threshold with 1800 s left gives the
                // left-time colour.
                var color = Main.Instance.Session.PremiumState.GetTimeToEnd() > DataHelper.GetPremiumAccount(Main.Instance.Session.PremiumState.Id).RestTimeShowHintToBuy
                    ? _defaultTimeColor
                    : _leftTimeColor;
                bonusViewController.ShowTimerView(Localization.Get("LID.ShopDialog.PremiumTimerTitle"), Main.Instance.Session.PremiumState.GetTimeToEnd(), color);
                // Stored so that OnEnable can start it later if the object is inactive now,
                // because an inactive object cannot start coroutines.
                _coroutine = WaitForEndOfTime();
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(_coroutine);
                }
            }
            else if (Main.Instance.Session.PremiumState.IsPremiumWasExpired())
            {
                bonusViewController.ShowDefaultView(Localization.Get("LID.ShopDialog.Premium.PremiumCompleted"), Color.black);
            }
            else
            {
                bonusViewController.Hide();
            }
        }

        public override string GetLocalizedName()
        {
            return ShopGoodEntity.GetLocalizedName();
        }

        public override string GetLocalizedLongDescription()
        {
            return ShopGoodEntity.GetLocalizedLongDescription();
        }

        public override ShopGoodCommon.BackgroundStateView GetBackgroundState()
        {
            return ShopGoodEntity.GetBackgroundState();
        }

        public void OnInfoClick()
        {
            ShopGoodEntity.TryPurchase();
        }

        private void UpdateView()
        {
            RefreshContent();
            OnRefreshView();
        }

        private string GetLocalLocalizedName()
        {
            var premiumState = Main.Instance.Session.PremiumState;
            if (!premiumState.IsPremiumActive())
            {
                // Expired premium shows no headline, and premium that was never bought shows the
                // play-comfortable pitch.
                return premiumState.IsPremiumWasExpired()
                    ? string.Empty
                    : Localization.Get("LID.ShopDialog.Premium.PlayComfortable");
            }

            // The hurry hint needs time strictly below the threshold. At exactly the threshold no
            // hint is shown, although RefreshBonusView already uses the left-time colour.
            return premiumState.GetTimeToEnd() < DataHelper.GetPremiumAccount(premiumState.Id).RestTimeShowHintToBuy
                ? Localization.Get("LID.ShopDialog.Premium.HurryToExtend")
                : string.Empty;
        }

        private IEnumerator WaitForEndOfTime()
        {
            // The time to end is read when the coroutine starts. After that wait, UpdateView
            // redraws the view in its expired state.
            yield return new WaitForSeconds(Main.Instance.Session.PremiumState.GetTimeToEnd());
            UpdateView();
        }

        private void OnEnable()
        {
            // Subscribed only while enabled, so premium changes made while the view is hidden are
            // picked up at the next refresh instead.
            Main.Instance.Session.PremiumState.PremiumChanged += UpdateView;
            if (_coroutine != null)
            {
                StartCoroutine(_coroutine);
            }
        }

        private void OnDisable()
        {
            Main.Instance.Session.PremiumState.PremiumChanged -= UpdateView;
        }
    }
}
