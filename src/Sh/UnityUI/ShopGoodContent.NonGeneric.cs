/*
 * Base for views of a single shop good type. Refresh rejects goods of another type with an error,
 * runs PrepareData again only when the good's Id changes, and calls RefreshContent every time.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
	public abstract class ShopGoodContent : MonoBehaviour
	{
		protected ShopGood ShopGood;

		public abstract ShopGood.Types.Type GetShopGoodType();
		public abstract bool CanBuy();
		protected abstract void PrepareData(ShopGood shopGood);
		protected abstract void RefreshContent();
		public abstract string GetLocalizedName();
		public abstract string GetLocalizedLongDescription(); 

		public void Refresh(ShopGood shopGood)
		{
			if (shopGood.Type != GetShopGoodType())
			{
				Debug.LogError("Wrong good type " + shopGood.Type);
				return;
			}
			if (ShopGood == null || ShopGood.Id != shopGood.Id)
			{
				ShopGood = shopGood;
				PrepareData(shopGood);
			}
			RefreshContent();
		}
	}
}
