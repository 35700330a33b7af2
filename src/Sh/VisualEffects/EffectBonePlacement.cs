/*
 * Each frame, moves this object to the world position of a named bone in a skeleton animation;
 * Init must run before the first Update.
 */
using UnityEngine;
using Sh.Animations;

namespace Sh.VisualEffects
{
	public class EffectBonePlacement : MonoBehaviour 
	{
		SkeletonAnimationComponent _animation;
		string _boneName;

		public void Init(SkeletonAnimationComponent animation, string boneName)
		{
			_animation = animation;
			_boneName = boneName;
		}

		protected void Update()
		{
			transform.position = _animation.GetBoneWorldPosition(_boneName);
		}
	}
}
