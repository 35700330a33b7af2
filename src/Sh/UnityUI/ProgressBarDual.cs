/*
 * Two progress bars on one shared maximum set by Init. A text shows the first value, and an icon
 * is shown if present.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.ProgressBars;

namespace Sh.UnityUI
{
    public class ProgressBarDual : MonoBehaviour
    {
		[SerializeField]
        private BaseProgressBar progressFirst;

        [SerializeField]
        private Text text;

        [SerializeField]
        private Image icon;

        [SerializeField]
        private BaseProgressBar progressSecond;

        [SerializeField]
        private SpriteStorage icons;

        private int maxValue;

        public void Init(int maxValue, string spriteName = null)
        {
            this.maxValue = maxValue;

            if (icon == null)
                return;

            // The sprite changes only when the name resolves in the icon storage; otherwise the
            // current sprite stays.
            if (spriteName != null && icons.GetSprite(spriteName) != null)
                icon.sprite = icons.GetSprite(spriteName);
        }

        public void Init(int maxValue, Sprite sprite)
        {
            this.maxValue = maxValue;

            if (icon == null)
                return;

            icon.sprite = sprite;
        }

        /// <summary>
        /// Call Init first. maxValue starts at 0, and both bars then show zero progress.
        /// </summary>
        public virtual void SetProgress(int firstValue, int secondValue)
        {
            progressFirst.SetProgress(maxValue, firstValue);
            progressSecond.SetProgress(maxValue, secondValue);
            text.text = StringUtils.FormatInt(firstValue);
        }

        public void SetValue(string value)
        {
            text.text = value;
        }
    }
}
