/*
 * Binds the season top carousel to its item data and view types.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
	public class TourneySeasonTopCarousel : BaseCarousel<TourneySeasonTopCarouselItem.ItemData, TourneySeasonTopCarouselItem>
	{
	}
}
