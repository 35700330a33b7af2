/*
 * Shows a chest good: its chest icon, a new-good marker and a single price. The chest, price and
 * new flag are read once in PrepareData, and RefreshContent renders them. Clicking the info
 * control tries to buy the good.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.Serialization;

namespace Sh.UnityUI
{
	public class ShopGoodContentChest : ShopGoodContent<ChestGoodEntity>
	{
		[SerializeField] private Image _chestIcon;
		[SerializeField] private Image _newIcon;
		[SerializeField] private PriceView _shopPrice;
		private Settings.Chest _chest;
		private ResourcesCollection _price;
		private bool _isNewShopGood;

		public override ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.Chest;
		}

		protected override void PrepareData(ChestGoodEntity shopGood)
		{
            _chest = shopGood.GetChest();
			_price = shopGood.GetPrice();
            _isNewShopGood = shopGood.IsNewGood();
        }

		public override void RefreshContent()
		{
			_chestIcon.sprite = _chest != null ? _chest.GetIcon() : null;
			// A missing icon is logged and tinted cyan so it stands out on screen.
			if (_chestIcon.sprite == null)
			{
				Utils.Log.Logger.Warning("icon not found");
				_chestIcon.color = Color.cyan;
			}

            _newIcon.gameObject.SetActive(_isNewShopGood);

            // Prefers the diamond entry of the price; without one it takes the first entry, and an
            // empty collection gives null, which hides the price view.
            KeyValuePair<ResourceType, int>? valuePair = _price.Contains(ResourceType.DIAMOND) ?
				_price.FirstOrDefault(p => p.Value != 0 && p.Key == ResourceType.DIAMOND) :
				(_price.Count > 0 ?  _price.FirstOrDefault() : (KeyValuePair<ResourceType, int>?) null);

			if (valuePair.HasValue)
			{
				_shopPrice.gameObject.SetActive(true);
				_shopPrice.Init(valuePair.Value.Key, valuePair.Value.Value, Color.white);
			}
			else
			{
				_shopPrice.gameObject.SetActive(false);
			}
		}

		public override string GetLocalizedName()
		{
			// Without a chest, the name and description are empty strings.
			return _chest != null ? Localization.Get(_chest.Name) : string.Empty;
		}

		public override string GetLocalizedLongDescription()
		{
			return _chest != null ? Localization.Get(_chest.LongDescription) : string.Empty;
		}

		public void OnInfoClick()
        {
            ShopGoodEntity.TryPurchase();
		}
	}
}
