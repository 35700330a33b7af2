/*
 * Carousel that binds ClanRegionItem data to ClanRegionCarouselItem cells and adds nothing to
 * BaseCarousel.
 */
using Sh.UnityUI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanRegionsCarousel : BaseCarousel<ClanRegionItem, ClanRegionCarouselItem>
	{
	
	}
}
