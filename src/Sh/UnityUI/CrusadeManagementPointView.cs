/*
 * Sizes and tints a single point marker between two serialized looks, a selected one and an
 * inactive one. SetSelected applies a look's size and color at once. The shrink and expand methods
 * start a coroutine that animates only the rect size from one look's size to the other's, after an
 * optional delay, and leave the color unchanged.
 */
namespace Sh.UnityUI
{
	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections;

	public class CrusadeManagementPointView : MonoBehaviour
	{
        [SerializeField]
        private Settings _selected;
        [SerializeField]
        private Settings _inactive;
        [SerializeField]
        private Image _image;
        [SerializeField]
        private RectTransform _rect;
        [SerializeField]
        private float _animationDuration = 1f;

        public void SetSelected(bool selected)
        {
            var settings = selected ? _selected : _inactive;
            _rect.sizeDelta = settings.size;
            _image.color = settings.color;
        }

        public void PlayShrinkAnimation(float delay)
        {
            StartCoroutine(PlayAnimation(_selected.size, _inactive.size, delay, _animationDuration));
        }

        public void PlayExpandAnimation(float delay)
        {
            StartCoroutine(PlayAnimation(_inactive.size, _selected.size, delay, _animationDuration));
        }

        private IEnumerator PlayAnimation(Vector2 sizeFrom, Vector2 sizeTo, float delay, float duration)
        {
            // The start size is applied before the delay, so it shows while waiting.
            _rect.sizeDelta = sizeFrom;
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }

            var time = Time.time;
            while (Time.time < time + duration)
            {
                // Progress is elapsed time over duration. For example, 0.25 s into a 1 s run gives
                // a lerp factor of 0.25. A duration of zero or less skips the loop entirely.
                _rect.sizeDelta = Vector2.Lerp(sizeFrom, sizeTo, (Time.time - time) / duration);
                yield return null;
            }

            // The loop ends before the factor reaches 1, so the final size is set here.
            _rect.sizeDelta = sizeTo;
        }

        [System.Serializable]
        private struct Settings
        {
            public Color color;
            public Vector2 size;
        }
    }
}
