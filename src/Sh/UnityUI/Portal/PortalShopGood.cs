/*
 * Shows one portal shop good. Init stores the good, names the object, replaces any earlier content
 * with a fresh one from the content factory, clears the waiting state and calls Refresh. Refresh
 * fills in the price, decorators, name, content and discount badge, then reapplies the background
 * using the last desaturation flag. The colours come from the content when it asks for custom
 * ones, otherwise from the rarity tables, otherwise white with a fully transparent glow. Every
 * serialized reference is null-checked, so a prefab may leave any of them unset.
 */
using System.Collections.Generic;
using Sh.Settings;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	/// <summary>
	/// A good of the portal shop: the content that its kind of good needs (made by the content
	/// factory), its name, price, background and glow by rarity, and the buy click.
	/// </summary>
	public class PortalShopGood : MonoBehaviour
	{
		public static readonly Color SlotBackgroundDefaultColor = Color.white;
		public static readonly Color SlotGlowDefaultColor = new Color(1f, 1f, 1f, 0f);
		public static readonly Dictionary<Rarity, Color> SlotBackgroundColors = RarityColors.RewardSlot;
		public static readonly Dictionary<Rarity, Color> SlotGlowColors = RarityColors.SlotFlash;

		[SerializeField] private PortalShopGoodContentFactory _contentFactory;
		[SerializeField] private RectTransform _contentHolder;
		[SerializeField] private Text _name;
		[SerializeField] private Image _background;
		[SerializeField] private Image _glow;
		[SerializeField] private PortalShopGoodPriceView _price;
		[SerializeField] private GameObject _decorators;
		[SerializeField] private Image _discountImage;
		[SerializeField] private Text _discountText;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private Button _button;

		private IPortalShopGoodContent _content;
		private bool _desaturated;

		public IShopGoodEntity ShopGood { get; private set; }

		public PortalShopGoodsCategoryContent Owner { get; set; }

		public void Init(IShopGoodEntity shopGood)
		{
			ShopGood = shopGood;
			gameObject.name = shopGood.GetTutorialShopGoodObjectName();
			if (_content != null)
				Destroy(((Component)_content).gameObject);
			_content = _contentFactory != null ? _contentFactory.InstantiateContent(shopGood) : null;
			if (_content != null)
			{
				RectTransform content = _content.GetRectTransform();
				// When no holder is set, the content is parented to this object's own transform.
				// Passing false keeps the content's local layout instead of its world position.
				content.SetParent(_contentHolder != null ? _contentHolder : (RectTransform)transform, false);
				_content.SetActive(true);
				_content.Init(this, shopGood);
			}
			// Init always ends any waiting state, which makes the button clickable again.
			WaitForUpdate(false);
			Refresh();
		}

		public void Refresh()
		{
			if (ShopGood == null)
				return;
			if (_price != null)
			{
				_price.gameObject.SetActive(true);
				ShopGood.PreparePortalPriceView(_price);
			}
			if (_decorators != null)
				_decorators.SetActive(true);
			if (_content != null)
			{
				if (_name != null)
					_name.text = _content.GetLocalizedName();
				_content.Refresh();
				if (_discountImage != null && _discountText != null)
					_content.CorrectOfferDiscountImage(_discountImage, _discountText);
			}
			// The stored flag is reused here, so a desaturation set earlier survives later
			// refreshes.
			RefreshBackground(_desaturated);
		}

		/// <summary>
		/// The content's colours when it has its own, else those of the good's rarity; grey when
		/// desaturated.
		/// </summary>
		public void RefreshBackground(bool desaturated)
		{
			_desaturated = desaturated;
			Color background = SlotBackgroundDefaultColor;
			Color glow = SlotGlowDefaultColor;
			if (_content != null && _content.UseCustomColors())
			{
				background = _content.GetSlotBackgroundColor();
				glow = _content.GetGlowColor();
			}
			else if (ShopGood != null && ShopGood.GetFakeRarity().HasValue)
			{
				Rarity rarity = ShopGood.GetFakeRarity().Value;
				SlotBackgroundColors.TryGetValue(rarity, out background);
				SlotGlowColors.TryGetValue(rarity, out glow);
			}
			if (_background != null)
			{
				_background.color = background;
				// Desaturation swaps in the shared desaturate material; null puts back the default
				// UI material.
				_background.material = desaturated ? Main.Instance.MaterialsCollection.DesaturateMaterial : null;
			}
			if (_glow != null)
				_glow.color = glow;
		}

		public void HidePrice()
		{
			if (_price != null)
				_price.gameObject.SetActive(false);
		}

		public void HideDecorators(bool hide)
		{
			if (_decorators != null)
				_decorators.SetActive(!hide);
		}

		/// <summary>
		/// While the good waits for the server, a throbber shows and clicks do nothing.
		/// </summary>
		public void WaitForUpdate(bool waiting)
		{
			// The throbber and the button state are driven only by this call; Init calls it with
			// false.
			if (_throbber != null)
				_throbber.SetActive(waiting);
			if (_button != null)
				_button.interactable = !waiting;
		}

		public void OnClick()
		{
			// A click with no good does nothing, and while WaitForUpdate(true) is in effect the
			// button can't be clicked.
			if (ShopGood != null)
				ShopGood.TryPurchase();
		}

		public void OnInfoClick()
		{
			// The info click is ignored unless the good reports that it has its own handler.
			if (ShopGood != null && ShopGood.HasOwnInfoButtonHandler())
				ShopGood.HandleInfoButton();
		}
	}
}
