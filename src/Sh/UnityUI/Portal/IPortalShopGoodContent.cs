/*
 * Content of a portal shop good: its rect and active state, optional custom slot and glow colors,
 * a name, initialization with an owner and a good, refresh, and discount image adjustment.
 */
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public interface IPortalShopGoodContent
	{
		RectTransform GetRectTransform();
		void SetActive(bool active);
		bool UseCustomColors();
		Color GetSlotBackgroundColor();
		Color GetGlowColor();
		string GetLocalizedName();
		void Init(PortalShopGood owner, IShopGoodEntity shopGood);
		void Refresh();
		void CorrectOfferDiscountImage(Image discountImage, Text discountText);
	}
}
