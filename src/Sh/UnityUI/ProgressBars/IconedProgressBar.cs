/*
 * Adds an icon and a text label to the value progress bar. The Hide methods disable only those
 * components, not their game objects.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.ProgressBars
{
	public class IconedProgressBar : ValueProgressBar
	{
		[SerializeField]
		private Image icon;
		
		[SerializeField]
		private Text label;

		public void SetLabel(string label)
		{
			this.label.text = label;
		}

		public void SetIcon(Sprite sprite)
		{
			icon.sprite = sprite;
		}

		public void HideIcon()
		{
			icon.enabled = false;
		}

		public void HideLabel()
		{
			label.enabled = false;
		}
	}
}
