/*
 * Carousel of fake social items; the nested enum selects each item's content kind.
 */
using System;
namespace Sh.UnityUI
{
    public class FakeSocialCarousel : BaseCarousel<IFakeSocialCarouselItem, FakeSocialCarouselItem>
    {
        [Serializable]
        public enum SocialCarouselItemType
        {
            Wallpost,
            CharacterInfo
        }
    }
}
