/*
 * Carousel factory that makes shop items by instantiating the given ShopGoodCommon prefab on each
 * Create call.
 */
using Sh.Settings;

namespace Sh.UnityUI
{
	public class ShopCarouselFactory : ICarouselFactory<ShopCarouselData>
	{
		private ShopGoodCommon _prefab;

		public ShopCarouselFactory(ShopGoodCommon prefab)
		{
			_prefab = prefab;
		}
		
		public virtual ICarouselItem<ShopCarouselData> Create()
		{
			return UnityEngine.Object.Instantiate(_prefab);
		}
	}
}
