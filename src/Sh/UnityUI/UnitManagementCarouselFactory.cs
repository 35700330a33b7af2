/*
 * Creates unit management carousel items for units by cloning the stored prefab into a new scene
 * object on each Create call.
 */
namespace Sh.UnityUI
{
    public class UnitManagementCarouselFactory : ICarouselFactory<Sh.Units.Unit>
    {
        private UnitManagementCarouselItem _prefab;

        public UnitManagementCarouselFactory(UnitManagementCarouselItem prefab)
        {
            _prefab = prefab;
        }

        public virtual ICarouselItem<Sh.Units.Unit> Create()
        {
            return UnityEngine.Object.Instantiate<UnitManagementCarouselItem>(_prefab);
        }
    }

}
