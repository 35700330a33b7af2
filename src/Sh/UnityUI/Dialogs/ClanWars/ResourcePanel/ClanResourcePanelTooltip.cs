/*
 * Fills a tooltip bar showing collected against required points, switching sprites once the
 * requirement is met.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars.ResourcePanel
{
	public class ClanResourcePanelTooltip : BaseTooltip
	{
		[SerializeField]
		private RectTransform _progressBarFill;

		[SerializeField]
		private Image _progressBarFillImage;

		[SerializeField]
		private Sprite _defaultProgressBarSprite;

		[SerializeField]
		private Sprite _fullProgressBarSprite;

		[SerializeField]
		private Text _progressBarText;

		public void Init(int collectedValue, int maximumValue)
		{
			// Clamps into 0..max: 150 of 100 shows "100 / 100" with the full sprite and fill 1.
			// Dividing by Max(1f, max) avoids zero, so max 0 gives the full sprite and an empty
			// fill.
			collectedValue = Mathf.Max(0, Mathf.Min(maximumValue, collectedValue));
			_progressBarFillImage.sprite = (collectedValue >= maximumValue) 
				? _fullProgressBarSprite : _defaultProgressBarSprite;
			_progressBarText.text = StringUtils.FormatInt(collectedValue) + " / " + StringUtils.FormatInt(maximumValue);
			
			float progress = collectedValue / Mathf.Max(1f, maximumValue);
			
			_progressBarFill.anchorMax = new Vector2(progress, 1f);
			// Zeroing offsetMax puts the fill's right edge exactly on its anchor.
			_progressBarFill.offsetMax = Vector2.zero;
		}
	}
}
