/*
 * Shows an auto clicker shop good, taking its localized header name and its icon from the view
 * data the good exposes. There is no state to redraw afterwards, so Refresh is empty and the
 * default slot colors are used.
 */
using Sh.Restrictions;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalAutoClickerGoodContent: MonoBehaviour, IPortalShopGoodContent
	{
		[SerializeField]
		private RectTransform _rectTransform = null;

		[SerializeField]
		private Image _autoClickerImage = null;

		private string _localizedName;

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
			return false;
		}
		public Color GetSlotBackgroundColor()
		{
			return PortalShopGood.SlotBackgroundDefaultColor;
		}
		public Color GetGlowColor()
		{
			return PortalShopGood.SlotGlowDefaultColor;
		}
		public string GetLocalizedName()
		{
			return _localizedName;
		}
		public void Init( PortalShopGood owner, IShopGoodEntity shopGood )
		{
			// Casts to the view holder interface rather than to a concrete good type, so any good
			// that implements it can be shown here.
			IAutoClickerViewHolder shopGoodAutoClicker = (IAutoClickerViewHolder)shopGood;
			IAutoClickerGoodViewData viewData = shopGoodAutoClicker.GetAutoClickerViewData();
			// The name is localized once, at Init, and kept for GetLocalizedName.
			_localizedName = Localization.Get( viewData.GetPurchaseHeaderLid() );

			RawIconLoader iconLoader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			// The icon stays hidden until the loader's callback reports that it has loaded.
			_autoClickerImage.gameObject.SetActive( false );
			iconLoader.Load( _autoClickerImage, () => {
				_autoClickerImage.gameObject.SetActive( true );
			}, viewData.GetIcon() );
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
