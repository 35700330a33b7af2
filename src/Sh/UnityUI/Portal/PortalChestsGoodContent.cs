/*
 * Shows a chest shop good with its icon, and slot colors taken from the chest rarity. It also
 * aligns the owner's discount badge with a placeholder rectangle laid out inside this content.
 */
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalChestsGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private Image _chestImage = null;

		[SerializeField]
		private RectTransform _discountRectTransform = null;

		private Settings.Chest _chest;

		public RectTransform GetRectTransform()
		{
			return _rectTransform;
		}
		public void SetActive( bool active )
		{
			gameObject.SetActive( active );
		}
		public bool UseCustomColors()
		{
			// Custom colors are claimed only once a chest has been resolved. Both color getters
			// below read _chest.Rarity and need that chest.
			return _chest != null;
		}
		public Color GetSlotBackgroundColor()
		{
			return PortalShopGood.SlotBackgroundColors[_chest.Rarity];
		}
		public Color GetGlowColor()
		{
			return PortalShopGood.SlotGlowColors[_chest.Rarity];
		}
		public string GetLocalizedName()
		{
			return _chest != null ? Localization.Get( _chest.Name) : string.Empty;
		}
		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			ChestGoodEntity chestGood= (ChestGoodEntity)shopGood;
			_chest = chestGood.GetChest();
			// A missing chest or a missing icon both fall through to the warning and the cyan tint
			// below, which makes the gap visible in the UI.
			_chestImage.sprite = _chest != null ? _chest.GetIcon() : null;

			if ( _chestImage.sprite == null )
			{
				Logger.Warning( "icon not found" );
				_chestImage.color = Color.cyan;
			}
		}
		public void Refresh()
		{
		}
		public void CorrectOfferDiscountImage( Image discountImage, Text discountText )
		{
			// Copies the placeholder's size and world position onto the owner's discount image, so
			// the badge sits where this layout wants it.
			discountImage.rectTransform.sizeDelta = _discountRectTransform.sizeDelta;
			discountImage.rectTransform.position = _discountRectTransform.position;
		}
	}
}
