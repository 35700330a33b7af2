/*
 * Grows or shrinks a parent's children to exactly count, destroying trailing children or adding
 * prefab copies.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public static class SpellFactoryUIHelper
    {
        public static void EnsureSlotsCount<T>(Transform parent, T prefab, int count) where T : MonoBehaviour
        {
            var childCount = parent.transform.childCount;

            // Destroy is deferred, so the count is tracked locally; e.g. 5 children and count 3
            // destroys indexes 4 and 3.
            for (; childCount > count; childCount--)
            {
                Object.Destroy(parent.transform.GetChild(childCount - 1).gameObject);
            }

            for (; count > childCount; childCount++)
            {
                var slotObj = Object.Instantiate(prefab);
                // Passing false keeps the copy's local transform under the parent.
                slotObj.transform.SetParent(parent, false);
            }
        }
    }
}
