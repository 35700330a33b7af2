/*
 * Typed base for a shop slot's content view. It accepts only its own entity type, checks that the
 * good's content type matches this view's, reloads data through PrepareData only when the good's
 * id changes, and then always calls RefreshContent and OnRefreshView.
 */
using Sh.UI.Helpers;
using Sh.Utils.Log;

namespace Sh.UnityUI
{
	public abstract class ShopGoodContent<TShopGoodEntity> : BaseShopGoodContent
		where TShopGoodEntity : class, IShopGoodEntity
	{
		protected TShopGoodEntity ShopGoodEntity;

		public override void Refresh(IShopGoodEntity shopGood)
		{
			// An entity of another type is ignored silently; no error is logged for it.
			if (shopGood is TShopGoodEntity goodEntity)
			{
				Refresh(goodEntity);
			}
		}

		private void Refresh(TShopGoodEntity shopGood)
		{
			if (shopGood.GetShopGoodType() != GetShopGoodType())
			{
				Logger.Error("Wrong good type " + shopGood.GetShopGoodType());
				return;
			}

			// PrepareData runs on the first good and on any id change; the same id again only
			// refreshes.
			if (ShopGoodEntity == null || ShopGoodEntity.GetId() != shopGood.GetId())
			{
				ShopGoodEntity = shopGood;
				PrepareData(shopGood);
			}

			RefreshContent();
			OnRefreshView();
		}

		protected abstract void PrepareData(TShopGoodEntity shopGood);
	}
}
