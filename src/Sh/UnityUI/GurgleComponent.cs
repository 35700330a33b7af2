/*
 * Pulses a GameObject's scale in an endless loop. The static helpers add or enable the component,
 * or disable it and reset the scale to one. Enabling starts the animation coroutine and disabling
 * stops it.
 */
using System.Collections;
using UnityEngine;

namespace Sh.UnityUI
{
	public class GurgleComponent : MonoBehaviour
	{
		private const float OverscaleFactor = 1.1f;
		private const float GurgleDelay = 0.5f;
		private const float GurgleDuration = 0.25f;

		public static void SetEnabled(GameObject target, bool value)
		{
			if (value)
				Enable(target);
			else
				Disable(target);
		}

		public static void Enable(GameObject target)
		{
			if (target == null)
				return;

			var gurgleComponent = target.GetComponent<GurgleComponent>();
			if (gurgleComponent == null)
			{
				gurgleComponent = target.AddComponent<GurgleComponent>();
			}
			gurgleComponent.enabled = true;
		}

		public static void Disable(GameObject target)
		{
			if (target == null)
				return;
			var gurgleComponent = target.GetComponent<GurgleComponent>();
			if (gurgleComponent != null)
			{
				gurgleComponent.enabled = false;
				// Only this helper resets the scale; disabling the component directly stops the
				// pulse wherever the scale happens to be.
				target.transform.localScale = Vector3.one;
			}
		}

		private IEnumerator _coroutine;

		protected void OnEnable()
		{
			// The guard stops a second coroutine from starting while one is still stored.
			if (_coroutine != null) return;
			_coroutine = PlayGurgleAnimation();
			StartCoroutine(_coroutine);
		}

		void OnDisable()
		{
			if (_coroutine != null)
			{
				StopCoroutine(_coroutine);
				_coroutine = null;
			}
		}

		IEnumerator PlayGurgleAnimation()
		{
			// The animation always runs from scale one, whatever scale the object had before, and
			// z stays at 1.
			Vector3 original = Vector3.one;
			Vector3 scaled = new Vector3(OverscaleFactor, OverscaleFactor, 1);
			while (true)
			{
				yield return new WaitForSeconds(GurgleDelay);

				float currentDuration = GurgleDuration;
				while (currentDuration >= 0)
				{
					// Grows over 0.25 s with squared easing. At the halfway point t is 0.5, so the
					// lerp factor is 0.25 and the scale is about 1.025.
					float t = 1 - currentDuration / GurgleDuration;
					transform.localScale = Vector3.Lerp(original, scaled, t * t);

					currentDuration -= Time.deltaTime;
					yield return null;
				}

				currentDuration = GurgleDuration;
				while (currentDuration >= 0)
				{
					// Shrinks back with square-root easing. Halfway through, t is 0.5, so the
					// factor is about 0.707 and the scale about 1.071. With the 0.5 s waits on
					// both sides, one cycle lasts about 1.5 s.
					float t = currentDuration / GurgleDuration;
					transform.localScale = Vector3.Lerp(original, scaled, Mathf.Sqrt(t));

					currentDuration -= Time.deltaTime;
					yield return null;
				}

				yield return new WaitForSeconds(GurgleDelay);
			}
		}
	}
}
