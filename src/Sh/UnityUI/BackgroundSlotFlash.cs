/*
 * Holds setters for a slot's background color and scale and for its flash's anchored offset. The
 * scale is applied equally to x and y, with z kept at 1.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
    public class BackgroundSlotFlash : MonoBehaviour {
        
        [SerializeField]
        private Image _background;

        [SerializeField]
        private RectTransform _flash;

        public void SetColor(Color color) {
            _background.color = color;
        }

        public void SetOffset(Vector2 offset) {
            _flash.anchoredPosition = offset;
        }

        public void SetScale(float scale) {
            _background.transform.localScale = new Vector3(scale, scale, 1);
        }       
    }
}
