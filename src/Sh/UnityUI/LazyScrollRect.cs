/*
 * Plugs lazy element handling into a CarouselScrollRect by assigning its callbacks in Awake. The
 * element for a data index is built on its first request by that index's factory method and then
 * cached. Elements are destroyed only while StoreInvisible runs; at other times store requests are
 * ignored and the cache keeps them. Public index-based calls are mirrored when the scroll is
 * reversed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.UnityUI
{
    [DisallowMultipleComponent]
    public class LazyScrollRect : MonoBehaviour
    {
        public delegate MonoBehaviour InstantiateAndInitElement();

        /// <summary>
        /// Equality and hash use only the index, so two entries for the same index compare equal
        /// whatever element they hold.
        /// </summary>
        private class ScrollElement
        {
            private readonly int _index;
            private readonly MonoBehaviour _element;

            public ScrollElement(int index, MonoBehaviour element)
            {
                _index = index;
                _element = element;
            }

            public int Index
            {
                get { return _index; }
            }

            public MonoBehaviour Element
            {
                get { return _element; }
            }

            public override int GetHashCode()
            {
                return _index;
            }

            public override bool Equals(object obj)
            {
                var element = obj as ScrollElement;
                return element != null && (_index == element._index);
            }
        }

        [SerializeField] private CarouselScrollRect _scroll;

        private bool _isStoreInvisibleNow = false;

        private readonly List<ScrollElement> _elements = new List<ScrollElement>();
        private List<InstantiateAndInitElement> _factoryMethods = new List<InstantiateAndInitElement>();

        protected void Awake()
        {
            _scroll.DisableDragCounterForce();

            // The scroll rect's element lifecycle runs through these callbacks, and its total
            // count comes from the factory list.
            _scroll.RestoreOrCreateElement = RestoreOrCreateElement;
            _scroll.IsStoreElementNeeded = IsStoreElementNeeded;
            _scroll.StoreElement = StoreElement;
            _scroll.InitElement = InitElement;
            _scroll.GetDataIndexOfElement = GetIndexOfElement;
            _scroll.GetTotalDataElementsCount = GetTotalElementCount;
        }

        public void SetFactoryMethods(IEnumerable<InstantiateAndInitElement> factoryMethods)
        {
            _factoryMethods = factoryMethods.ToList();
        }

        private MonoBehaviour RestoreOrCreateElement(int index)
        {
            foreach (var element in _elements)
            {
                if (index == element.Index)
                {
                    return element.Element;
                }
            }

            // The index must be within the factory list, or the list indexer throws.
            var newElement = _factoryMethods[index]();
            _elements.Add(new ScrollElement(index, newElement));

            return newElement;
        }



        public void StoreInvisible()
        {
            // The flag is raised only for the length of this call, so the scroll's store callbacks
            // destroy elements only now.
            _isStoreInvisibleNow = true;
            _scroll.StoreInvisible();
            _isStoreInvisibleNow = false;
        }

        private bool IsStoreElementNeeded()
        {
            return _isStoreInvisibleNow;
        }

        private void StoreElement(Transform elementTransform)
        {
            if (!_isStoreInvisibleNow)
            {
                return;
            }

            var toDestroy = _elements.FirstOrDefault(x => ReferenceEquals(x.Element.transform, elementTransform));
            // A transform not in the cache is logged and left alone.
            if (toDestroy == null)
            {
                Sh.Utils.Log.Logger.Error("Wrong store candidate!");
                return;
            }

            _elements.Remove(toDestroy);
            // Destroy takes effect later, so the element is detached first to leave the content at
            // once.
            elementTransform.SetParent(null);
            Destroy(elementTransform.gameObject);
        }

        private void InitElement(Transform elementTransform, int index)
        {
        }

        private int GetIndexOfElement(Transform elementTransform)
        {
            var foundElement = _elements.FirstOrDefault(e => e.Element.transform == elementTransform);
            if (foundElement == null)
            {
                // A transform not in the cache reports index 0.
                return 0;
            }

            return GetCorrectIndex(foundElement.Index);
        }

        private int GetTotalElementCount()
        {
            return _factoryMethods.Count;
        }

        private int GetCorrectIndex(int rawIndex)
        {
            // Reversed mapping, e.g. 10 elements and raw 2 give 7; applying it twice returns the
            // raw index.
            return _scroll.IsReverse() ? _factoryMethods.Count - rawIndex - 1 : rawIndex;
        }

        public bool IsElementVisible(int index)
        {
            return _scroll.IsElementVisible(GetCorrectIndex(index), false);
        }

        public void SmoothScrollToIndex(int index)
        {
            _scroll.SmoothScrollToIndex(GetCorrectIndex(index));
        }

        public void ScrollToIndex(int index)
        {
            _scroll.ScrollToIndex(GetCorrectIndex(index), true);
        }

        public Vector2 GetPosition()
        {
            return _scroll.content.anchoredPosition;
        }

        public void SetPosition(Vector2 position)
        {
            _scroll.content.anchoredPosition = position;
        }
    }
}
