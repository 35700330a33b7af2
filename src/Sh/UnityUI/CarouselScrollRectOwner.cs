/*
 * Holds a serialized CarouselScrollRect reference for other components to read, one per
 * GameObject.
 */
using UnityEngine;

namespace Sh.UnityUI
{
    [DisallowMultipleComponent]
    public class CarouselScrollRectOwner : MonoBehaviour
    {
        [SerializeField] protected CarouselScrollRect _scroll;

        public CarouselScrollRect GetCarouselScrollRect()
        {
            return _scroll;
        }
    }
}
