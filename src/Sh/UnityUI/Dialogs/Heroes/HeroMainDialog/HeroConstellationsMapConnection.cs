/*
 * Stretches a line between two GUI points. Its pivot sits at from, its width is the distance to
 * to, and it is rotated by the angle from atan2 of the difference. It is desaturated unless
 * highlighted.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
    public class HeroConstellationsMapConnection : MonoBehaviour
    {
        public void Init(Vector2 from, Vector2 to, bool isHighlighted)
        {
            var rectTransform = this.GetComponent<RectTransform>();
            rectTransform.anchorMax = rectTransform.anchorMin = Vector2.zero;
            // With the pivot at the left-bottom corner, the rotation swings the line around its
            // start point.
            rectTransform.pivot = Vector2.zero;
            rectTransform.anchoredPosition = from;

            var positionDelta = to - from;

            rectTransform.sizeDelta = new Vector2(positionDelta.magnitude, rectTransform.sizeDelta.y);
            rectTransform.rotation =
                Quaternion.Euler(0, 0,
                    Mathf.Atan2(positionDelta.y, positionDelta.x) * Mathf.Rad2Deg);
            this.gameObject.SetActive(true);

            Desaturation.SetEnabled(this.gameObject, !isHighlighted);
        }
    }
}
