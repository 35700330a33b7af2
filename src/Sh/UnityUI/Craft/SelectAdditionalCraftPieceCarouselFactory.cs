/*
 * Builds carousel items for stored craft pieces. Each Create call clones the item prefab passed to
 * the constructor into a new, separate scene object.
 */
namespace Sh.UnityUI.Craft
{
    public class SelectAdditionalCraftPieceCarouselFactory : ICarouselFactory<Sh.Storage.StoredCraftPiece>
    {
        private AdditionalCraftPieceCarouselItem _prefab;

        public SelectAdditionalCraftPieceCarouselFactory(AdditionalCraftPieceCarouselItem prefab)
        {
            _prefab = prefab;
        }

        public virtual ICarouselItem<Sh.Storage.StoredCraftPiece> Create()
        {
            return UnityEngine.Object.Instantiate<AdditionalCraftPieceCarouselItem>(_prefab);
        }
    }

}
