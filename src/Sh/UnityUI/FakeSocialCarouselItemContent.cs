/*
 * Base for a carousel content kind: it reports its type and redraws from an item.
 */
using UnityEngine;
namespace Sh.UnityUI
{
    public abstract class FakeSocialCarouselItemContent : MonoBehaviour
    {
        public abstract FakeSocialCarousel.SocialCarouselItemType GetItemType();
        public abstract void Refresh(IFakeSocialCarouselItem item);
    }
}
