/*
 * Binds the seasons carousel to its card data and item types.
 */
using Sh.ServerInteraction;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySeasonsCarousel : BaseCarousel<TourneySeasonCarouselData, TourneySeasonCarouselItem>
	{
	}
}
