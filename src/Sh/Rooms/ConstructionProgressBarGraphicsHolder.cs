/*
 * Passes a maximum and a current progress value, and a label, straight through to a progress bar
 * assigned in the inspector.
 */
using Sh.UnityUI.ProgressBars;
using UnityEngine;

namespace Sh.Rooms
{
	public class ConstructionProgressBarGraphicsHolder : MonoBehaviour
	{
		[SerializeField]
		private ValueProgressBar _progressBar;

		public void SetProgress(int maxValue, int currentValue)
		{
			_progressBar.SetProgress(maxValue, currentValue);
		}

		public void SetText(string text)
		{
			_progressBar.SetText(text);
		}
	}
}
