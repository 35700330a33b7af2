/*
 * Rebuilds a row of price entries under a container, one PriceView per entry of a
 * ResourcesCollection, replacing any children left there before.
 */
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UI
{
    [ExecuteInEditMode]
    class ComplexPriceView : MonoBehaviour
    {
        [SerializeField] private RectTransform _container;
        [SerializeField] private PriceView _itemPrefab;

        public void Init(ResourcesCollection resources)
        {
            UIUtils.DestroyChildren(_container);

            foreach (var item in resources)
            {

                var view = Instantiate(_itemPrefab.gameObject).GetComponent<PriceView>();

                view.Init( item.Key, item.Value, false, true, true);
                // Passing false keeps the prefab's local layout values rather than its world
                // position.
                view.transform.SetParent(_container, false);

            }
        }
    }
}
