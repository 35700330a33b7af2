/*
 * Drives the gemstone progress-head animation. StartAnimation shows the object and replays the
 * state at speed 1.6, SetSlowAnimation drops the speed to 1, and StopAnimation freezes and hides
 * it.
 */
#region

using UnityEngine;

#endregion

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeGemstones
{
	public class GemstoneAnimatedProgress : MonoBehaviour
	{
		[SerializeField]
		private Animator _animator;

		private const string AnimationName = "progresshead_a1";

		public void StartAnimation()
		{
			gameObject.SetActive(true);
			_animator.Rebind();
			_animator.speed = 1.6f;

			_animator.Play(AnimationName, -1);
		}

		public void StopAnimation()
		{
			_animator.Rebind();
			_animator.speed = 0;

			gameObject.SetActive(false);
		}

		/// <summary>
		/// Sets one trigger and resets the other, so only one of the two is pending at a time.
		/// </summary>
		public void SetInterruptTreigger()
		{
			_animator.SetTrigger("Interrupt");
			_animator.ResetTrigger("restart");
		}

		public void SetRestartTrigger()
		{
			_animator.SetTrigger("restart");
			_animator.ResetTrigger("Interrupt");
		}

		public void SetSlowAnimation()
		{
			_animator.speed = 1;
		}
	}
}
