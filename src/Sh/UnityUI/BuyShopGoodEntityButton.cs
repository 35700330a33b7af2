/*
 * Purchase button that shows either an in-game resource price or a real-money price, and forwards
 * clicks to a single handler. Real-money prices are looked up in ShopManager.DiamondPrices. While
 * that price list is empty, the button shows a throbber and remembers the purchase. The static
 * RefreshDiamonds event, subscribed in Awake and removed in OnDestroy, then calls SetPrice again
 * once prices are available.
 */
using System;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class BuyShopGoodEntityButton : MonoBehaviour
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private PriceView _resourcesPriceView;

        [SerializeField]
        private Text _realPurchasePriceView;

        [SerializeField]
        private GameObject _throbber;

        private RealPurchase _realPurchase;

        protected void Awake()
        {
            ShopManager.RefreshDiamonds += OnSetDiamonds;
        }

        protected void OnDestroy()
        {
            ShopManager.RefreshDiamonds -= OnSetDiamonds;
        }

        public void SetHandler(Action onClick)
        {
            // Listeners are cleared first so the button keeps a single handler; repeated calls
            // replace the click action rather than stacking them.
            _button.onClick.RemoveAllListeners();
            _button.onClick.AddListener(() => { onClick(); });
        }

        public void SetInteractable(bool interactable)
        {
            _button.interactable = interactable;
        }

        public bool IsInteractable()
        {
            return _button.interactable;
        }

        public void SetPrice(ResourceType resource, int amount)
        {
            if (_throbber != null)
            {
                _throbber.SetActive(false);
            }

            _realPurchasePriceView.gameObject.SetActive(false);
            _resourcesPriceView.gameObject.SetActive(true);
            _resourcesPriceView.Init(resource, amount, false, true, true);
        }

        public void SetPrice(RealPurchase realPurchase)
        {			
			if (_resourcesPriceView != null) {
				_resourcesPriceView.gameObject.SetActive(false);
			}

            // No prices are loaded yet, so the text is hidden and the purchase is kept for
            // OnSetDiamonds to retry.
            if (ShopManager.DiamondPrices.Empty)
            {
                if (_throbber != null)
                {
                    _throbber.SetActive(true);
                }

                _realPurchasePriceView.gameObject.SetActive(false);

                _realPurchase = realPurchase;
            }
            else
            {
                if (_throbber != null)
                {
                    _throbber.SetActive(false);
                }

                _realPurchasePriceView.gameObject.SetActive(true);

                _realPurchasePriceView.text = ShopManager.DiamondPrices.GetPrice(realPurchase);
            }
        }

        private void OnSetDiamonds()
        {
            // This field is set only by a SetPrice call made before prices loaded, and it is never
            // cleared, so every later RefreshDiamonds rewrites the price text.
            if (_realPurchase != null)
            {
                SetPrice(_realPurchase);
            }
        }
    }
}
