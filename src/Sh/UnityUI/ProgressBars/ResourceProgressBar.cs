/*
 * Resource progress bar that can replay a bubble animation when animated progress is set, and can
 * flash a highlight frame by fading its alpha in and out.
 */
using System.Collections;
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI.ProgressBars
{
	public class ResourceProgressBar : ValueProgressBar
	{
		[SerializeField]
		private ResourceType type = ResourceType.GOLD;

		[SerializeField]
		private RectTransform resourcePoint;

		[SerializeField]
		private Animator resourceAnimator;

		[SerializeField]
		private CanvasGroup highlightFrame;

		private IEnumerator _flashing;

		public ResourceType ResourceType => type;

		public RectTransform GetResourcePoint()
		{
			return resourcePoint;
		}

		public override void SetProgressAnimated(int maxValue, int currentValue, float animationDuration = 1.5f)
		{
			base.SetProgressAnimated(maxValue, currentValue, animationDuration);
			// The bubble restarts only when the first layer's current state has reached its end,
			// so repeated calls during playback do not restart it.
			if (base.gameObject.activeInHierarchy && resourceAnimator != null && resourceAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
			{
				resourceAnimator.Rebind();
				resourceAnimator.Play("ResourceBubble");
			}
		}

		public void Flash()
		{
			// A call made while a flash is running, or while the object is inactive, is ignored.
			if (base.gameObject.activeInHierarchy && !(highlightFrame == null) && _flashing == null)
			{
				_flashing = FlashCoroutine();
				StartCoroutine(_flashing);
			}
		}

		private IEnumerator FlashCoroutine()
		{
			// The flash lasts π seconds. Alpha follows (sin(4t)+1)/2 between 0 and 1, with a
			// period of π/2, giving two full pulses.
			float flashDuration = Mathf.PI;
			highlightFrame.gameObject.SetActive(value: true);
			while (flashDuration > 0f)
			{
				flashDuration -= Time.deltaTime;
				highlightFrame.alpha = (Mathf.Sin(flashDuration * 4f) + 1f) / 2f;
				yield return null;
			}
			highlightFrame.gameObject.SetActive(value: false);
			_flashing = null;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			// Unity stops coroutines when an object is disabled, so an unfinished flash resumes
			// here.
			if (_flashing != null)
			{
				StartCoroutine(_flashing);
			}
		}
	}
}
