/*
 * Base for overlays on an inventory item: Init parents the overlay under the provider's content
 * holder and moves it last so it draws on top, then shows it; Hide only deactivates it.
 */
using UnityEngine;

namespace Sh.UnityUI
{
    public abstract class BaseInventoryItemDecorator : MonoBehaviour, IInventoryItemDecorator
    {
        protected InventoryItemDecoratorProvider DecoratorProvider { get; private set; }

        public void Init(InventoryItemDecoratorProvider decoratorProvider)
        {
            DecoratorProvider = decoratorProvider;
            // Passing false keeps the overlay's local layout instead of its world placement.
            transform.SetParent(decoratorProvider.ContentHolder, false);
            gameObject.transform.SetAsLastSibling();
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
