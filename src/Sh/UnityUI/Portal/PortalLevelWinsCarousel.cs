/*
 * Carousel that lists portal level winner rows.
 */
namespace Sh.UnityUI.Portal
{
	public class PortalLevelWinsCarousel : BaseCarousel<PortalLevelWinContainer.RatingEntry, PortalLevelWinCarouselItem>
	{
	}
}
