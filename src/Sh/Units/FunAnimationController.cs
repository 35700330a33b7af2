using Sh.Animations;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// Livens up a standing unit: while enabled and the unit is idle, it plays one of its clips now
	/// and then, falling back to idle after each. By default that is the fun clip every 5 to 10
	/// seconds; custom clips come with their own pause, and a pause of 0 plays them back to back.
	/// </summary>
	public class FunAnimationController : MonoBehaviour
	{
		private const float MinPause = 5f;
		private const float MaxPause = 10f;

		private Unit _unit;
		private string[] _animations = { AnimationData.FUN.Name };
		private float _pause = -1f;
		private float _timeLeft;

		private void Awake()
		{
			_unit = GetComponent<Unit>();
			_timeLeft = NextPause();
		}

		public void InitWithCustomAnimations(string[] animations, float pause)
		{
			_animations = animations;
			_pause = pause;
			_timeLeft = 0f;
		}

		private float NextPause()
		{
			return _pause >= 0f ? _pause : Random.Range(MinPause, MaxPause);
		}

		private void Update()
		{
			if (_unit == null)
				return;

			var current = _unit.SkeletonAnimation.GetCurrentAnimationData();
			if (current != null && current.Name != AnimationData.IDLE.Name)
				return;

			_timeLeft -= Time.deltaTime;
			if (_timeLeft > 0f)
				return;

			_timeLeft = NextPause();
			var name = _animations[Random.Range(0, _animations.Length)];
			_unit.SkeletonAnimation.SetAnimation(new AnimationData(name, AnimationData.IDLE));
		}
	}
}
