/*
 * Bundles what an inventory item's overlays need: the owning item, a cached content factory, and
 * the RectTransform the overlays are parented under.
 */
using UnityEngine;

namespace Sh.UnityUI
{
    public class InventoryItemDecoratorProvider
    {
        private readonly CachedInventoryItemContentFactory _factory;
        private readonly RectTransform _contentHolder;
        private readonly InventoryItem _inventoryItem;
        

        public InventoryItemDecoratorProvider(InventoryItem owner, CachedInventoryItemContentFactory factory, RectTransform contentHolder)
        {
            _inventoryItem = owner;
            _factory = factory;
            _contentHolder = contentHolder;
        }

        public IInventoryItemContentFactory Factory => _factory;
        public RectTransform ContentHolder => _contentHolder;
        public InventoryItem Owner => _inventoryItem;
        /// <summary>
        /// Overlays can be placed only when a content holder was given.
        /// </summary>
        public bool CanProvide()
        {
            return _contentHolder != null;
        }

        public void Hide()
        {
            // Hiding does nothing when no factory was supplied.
            if(_factory == null) return;
            _factory.HideAllContents();
        }
    }
}
