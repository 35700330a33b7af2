/*
 * Carousel that binds ClanInfoItem data to ClanInfoCarouselItem cells; all behaviour comes from
 * BaseCarousel.
 */
using Sh.UnityUI;

namespace Scripts.UnityUI.Dialogs.Clans
{
	public class ClanListCarousel : BaseCarousel<ClanInfoItem, ClanInfoCarouselItem>
	{
	}
}
