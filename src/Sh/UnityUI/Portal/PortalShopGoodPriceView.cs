/*
 * Shows a portal good's price, either as one PriceView per resource or as a store price with an
 * optional old price. While ShopManager.DiamondPrices is empty, the store price is kept in two
 * fields behind a throbber, and Update retries SetPrice each frame until the prices arrive. The
 * resource overload hides the store labels, and the store overload hides the resource holder, so
 * the latest call decides which one shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	/// <summary>
	/// The price of a portal shop good: resources, or a store price (with the old one crossed
	/// out); a store price waits behind a throbber until the store's prices are known.
	/// </summary>
	public class PortalShopGoodPriceView : MonoBehaviour
	{
		[SerializeField] private PriceView _resourcePricePrefab;
		[SerializeField] private RectTransform _resourcePricesHolder;
		[SerializeField] private Text _realPrice;
		[SerializeField] private Text _oldRealPrice;
		[SerializeField] private GameObject _throbber;

		private RealPurchase _waitingPrice;
		private RealPurchase _waitingOldPrice;

		public void SetPrice(ResourcesCollection price)
		{
			SetRealPriceVisible(false);
			if (_resourcePricesHolder == null || _resourcePricePrefab == null)
				return;
			_resourcePricesHolder.gameObject.SetActive(true);
			// The earlier price views are destroyed first, so repeated calls do not stack them.
			UI.UIUtils.DestroyChildren(_resourcePricesHolder);
			foreach (KeyValuePair<Settings.ResourceType, int> value in price)
			{
				PriceView view = Instantiate(_resourcePricePrefab, _resourcePricesHolder, false);
				view.Init(value.Key, value.Value, true);
			}
		}

		public void SetPrice(RealPurchase price, RealPurchase oldPrice = null)
		{
			if (_resourcePricesHolder != null)
				_resourcePricesHolder.gameObject.SetActive(false);
			if (ShopManager.DiamondPrices.Empty)
			{
				_waitingPrice = price;
				_waitingOldPrice = oldPrice;
				SetRealPriceVisible(false);
				if (_throbber != null)
					_throbber.SetActive(true);
				return;
			}
			// Clearing the waiting fields stops Update from calling this again every frame.
			_waitingPrice = null;
			_waitingOldPrice = null;
			if (_throbber != null)
				_throbber.SetActive(false);
			if (_realPrice != null)
			{
				_realPrice.gameObject.SetActive(true);
				_realPrice.text = ShopManager.DiamondPrices.GetPrice(price);
			}
			if (_oldRealPrice != null)
			{
				_oldRealPrice.gameObject.SetActive(oldPrice != null);
				if (oldPrice != null)
					_oldRealPrice.text = ShopManager.DiamondPrices.GetPrice(oldPrice);
			}
		}

		/// <summary>
		/// Shows a store price that waited for the store's prices.
		/// </summary>
		protected void Update()
		{
			if (_waitingPrice != null && !ShopManager.DiamondPrices.Empty)
				SetPrice(_waitingPrice, _waitingOldPrice);
		}

		/// <summary>
		/// Hides both store labels and the throbber. The store overload turns the throbber back on
		/// itself when it has to wait.
		/// </summary>
		private void SetRealPriceVisible(bool visible)
		{
			if (_realPrice != null)
				_realPrice.gameObject.SetActive(visible);
			if (_oldRealPrice != null)
				_oldRealPrice.gameObject.SetActive(visible);
			if (_throbber != null)
				_throbber.SetActive(false);
		}
	}
}
