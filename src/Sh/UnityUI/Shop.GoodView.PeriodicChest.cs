/*
 * Shows a periodic chest good that is either claimable or on cooldown. When it is claimable, the
 * new badge and open button show and the bonus view is hidden. Otherwise the info button shows,
 * the bonus view shows a timer, and a coroutine waits out the cooldown before refreshing again.
 * The shop's cooldown-changed event, subscribed in Start, triggers the same refresh. The coroutine
 * is kept in a field so that OnEnable can start it if the object was inactive at refresh time.
 */
using System.Collections;
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;


namespace Sh.UnityUI
{
    public class ShopGoodContentPeriodicChest : ShopGoodContent<PeriodicChestGoodEntity>
    {
        [SerializeField]
        private Image _chestIcon;

        [SerializeField]
        private Image _newIcon;

        [SerializeField]
        private Button _openButton;

        [SerializeField]
        private Button _infoButton;

        [SerializeField]
        private Color _timerColor;

        private Chest _chest;
        private IEnumerator _updateCoroutine;
        
        public override ShopGoodContentType GetShopGoodType() => ShopGoodContentType.PeriodicChest;

        public override ShopGoodCommon.BackgroundStateView GetBackgroundState()
        {
            return ShopGoodEntity.IsCanClaimGood()
                ? ShopGoodCommon.BackgroundStateView.Bonus
                : ShopGoodCommon.BackgroundStateView.Disabled;
        }

        public override void RefreshContent()
        {
            // A missing chest or a missing icon leaves the sprite null, and the cyan tint then
            // makes the item stand out.
            _chestIcon.sprite = _chest != null ? _chest.GetIcon() : null;
            if (_chestIcon.sprite == null)
            {
                Logger.Warning("icon not found");
                _chestIcon.color = Color.cyan;
            }

            var isCanClaimGood = ShopGoodEntity.IsCanClaimGood();

            _newIcon.gameObject.SetActive(isCanClaimGood);
            
            _openButton.gameObject.SetActive(isCanClaimGood);
            // GurgleComponent follows the same claimable flag as the open button's visibility.
            GurgleComponent.SetEnabled(_openButton.gameObject, isCanClaimGood);

            _infoButton.gameObject.SetActive(!isCanClaimGood);
            
            if (!ShopGoodEntity.IsCanClaimGood())
            {
                _updateCoroutine = UpdateView();
                // Unity cannot start a coroutine on an inactive object, so the stored enumerator
                // waits for OnEnable instead.
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(_updateCoroutine);
                }
            }
        }

        public override void RefreshBonusView(ShopGoodBonusViewController bonusViewController)
        {
            if (ShopGoodEntity.IsCanClaimGood())
            {
                bonusViewController.Hide();
            }
            else
            {
                bonusViewController.ShowTimerView(Localization.Get("LID.ShopDialog.AvailableAfter"), ShopGoodEntity.GetCooldown(), _timerColor);
            }
        }

        public override string GetLocalizedName()
        {
            return _chest != null ? Localization.Get(_chest.Name) : string.Empty;
        }

        public override string GetLocalizedLongDescription()
        {
            return string.Empty;
        }

        public void OnInfoClick()
        {
            ShopGoodEntity.TryPurchase();
        }

        protected override void PrepareData(PeriodicChestGoodEntity shopGood)
        {
            _chest = shopGood.GetChest();
        }

        private void OnCooldownChanged(IShopGoodEntity shopGood)
        {
            // A null good counts as a change for every view, while a non-null good refreshes only
            // the view whose id matches.
            if (shopGood != null && ShopGoodEntity.GetId().AsInt() != shopGood.GetId().AsInt())
            {
                return;
            }
            RefreshContent();
            OnRefreshView();
        }

        private void Start()
        {
            // With no entity yet, no subscription is made, and OnDestroy skips the removal under
            // the same check.
            if (ShopGoodEntity != null)
            {
                ShopGoodEntity.GetShop().Events.OnCooldownChanged += OnCooldownChanged;
            }
        }

        private void OnDestroy()
        {
            if (ShopGoodEntity != null)
            {
                ShopGoodEntity.GetShop().Events.OnCooldownChanged -= OnCooldownChanged;
            }
        }

        private void OnEnable()
        {
            if (_updateCoroutine != null)
            {
                StartCoroutine(_updateCoroutine);
            }
        }

        private IEnumerator UpdateView()
        {
            // Waits for the cooldown read when the coroutine starts, e.g. 90 seconds, then
            // refreshes. If the good is claimable by then, that refresh starts no new wait.
            yield return new WaitForSeconds(ShopGoodEntity.GetCooldown());
            RefreshContent();
            OnRefreshView();
        }
    }
}
