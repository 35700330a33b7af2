using Sh.Shop;

namespace Sh.UnityUI.Portal
{
	/// <summary>
	/// Carousel of portal shop categories, one PortalShopGoodsCategoryContent per category.
	/// </summary>
	public class PortalShopGoodCategoriesCarousel : BaseCarousel<AdditionalShopCategoryWrapper, PortalShopGoodsCategoryContent>
	{
	}

	/// <summary>
	/// Carousel of portal rating rows.
	/// </summary>
	public class PortalRatingTopCarousel : BaseCarousel<PortalRatingTopContainer.RatingEntry, PortalRatingTopCarouselItemContentCharacter>
	{
	}
}
