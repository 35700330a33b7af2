/*
 * Shows a craft piece shop good, with its icon looked up by key in the icon store and its slot
 * colors taken from the piece's rarity. It always reports custom colors, so the color getters
 * index the rarity tables with whatever piece Init stored.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalCraftPiecesGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private Image _craftPieceImage = null;

		private Settings.CraftPiece _craftPiece;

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
			// Always true, so the color getters are used and they dereference _craftPiece. Init
			// has to run before they are called.
			return true;
		}
		public Color GetSlotBackgroundColor()
		{
			return PortalShopGood.SlotBackgroundColors[_craftPiece.Rarity];
		}
		public Color GetGlowColor()
		{
			return PortalShopGood.SlotGlowColors[_craftPiece.Rarity];
		}
		public string GetLocalizedName()
		{
			return Localization.Get( _craftPiece.Name);
		}
		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			CraftPieceGoodEntity chestGood= (CraftPieceGoodEntity)shopGood;
			_craftPiece = chestGood.GetCraftPiece();
			// Looks up the sprite by the piece's icon key. A miss leaves the sprite null and is
			// handled just below.
			_craftPieceImage.sprite = Main.Instance.ResourcesManager.Icons.Get( _craftPiece.Icon );

			if ( _craftPieceImage.sprite == null )
			{
				// The icon is tinted cyan so that a missing asset stands out on screen.
				Logger.Warning( "icon not found" );
				_craftPieceImage.color = Color.cyan;
			}
		}
		public void Refresh()
		{
		}
		public void CorrectOfferDiscountImage( Image discountImage, Text discountText )
		{
			//skip correction
		}
	}
}
