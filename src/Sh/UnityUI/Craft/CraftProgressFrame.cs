using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// The progress of the running craft: a filled bar and a text (the time left, or done).
    /// </summary>
    public class CraftProgressFrame : MonoBehaviour
    {
        [SerializeField]
        private Image _fill;

        [SerializeField]
        private Text _text;

        public void SetProgress(float max, float current, string text)
        {
            _fill.fillAmount = max > 0f ? Mathf.Clamp01(current / max) : 1f;
            _text.text = text;
        }
    }
}
