/*
 * Carousel of character rating entries shown as player rating items.
 */
namespace Sh.UnityUI {
    public class CharactersRatingCarousel : BaseCarousel<RatingTopCharacterContainerDefault.RatingEntry, PlayersRatingCarouselItem> { }
}
