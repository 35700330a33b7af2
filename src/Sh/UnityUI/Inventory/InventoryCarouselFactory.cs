/*
 * Makes inventory carousel items. Create clones the prefab given to the constructor, so each item
 * is a separate scene instance.
 */
using UnityEngine;

namespace Sh.UnityUI.Inventory
{
    public class InventoryCarouselFactory : ICarouselFactory<InventoryCarouselData>
    {
        private readonly InventoryCarouselItem _prefab;

        public InventoryCarouselFactory(InventoryCarouselItem prefab)
        {
            _prefab = prefab;
        }

        public virtual ICarouselItem<InventoryCarouselData> Create()
        {
            return GameObject.Instantiate(_prefab);
        }
    }
}
