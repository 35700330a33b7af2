/*
 * Dual progress bar that also shows the gap between its two values as a bonus.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ProgressBarDualUpgrade : ProgressBarDual
	{
		[SerializeField]
		private Text bonusText;

		public override void SetProgress(int firstValue, int secondValue)
		{
			base.SetProgress(firstValue, secondValue);
			if (bonusText != null)
			{
				// For example, values 100 and 150 show "+50".
				bonusText.text = "+" + StringUtils.FormatInt(secondValue - firstValue);
			}
		}
	}
}
