namespace Sh.UnityUI {
    /// <summary>
    /// Carousel binding clan rating entries to their item views.
    /// </summary>
    public class ClansRatingCarousel : BaseCarousel<RatingTopEntry<RatingTopClanContainer.Extension>, ClanRatingCarouselItem> { }
}
