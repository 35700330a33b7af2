/*
 * Produces carousel items for inbound gifts by cloning the stored prefab, so every Create call
 * yields a new, independent scene object.
 */
using Sh.ServerInteraction;
using UnityEngine;

namespace Sh.UnityUI
{
    public class GiftsCarouselFactory : ICarouselFactory<GiftsStateResponse.Types.InboundGift>
    {
        private GiftsCarouselItem _prefab;

        public GiftsCarouselFactory(GiftsCarouselItem ratingPrefab)
        {
            _prefab = ratingPrefab;
        }

        public virtual ICarouselItem<GiftsStateResponse.Types.InboundGift> Create()
        {
            return GameObject.Instantiate(_prefab);
        }
    }
}
