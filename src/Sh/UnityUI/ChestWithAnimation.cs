/*
 * Collects every Animator under this object in Awake, inactive ones included, so SetAnimationSpeed
 * can change all their speeds together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
	public class ChestWithAnimation : MonoBehaviour
	{
		private readonly List<Animator> _animators = new List<Animator>();

		protected void Awake()
		{
			_animators.AddRange(GetComponentsInChildren<Animator>(true));
		}

		public void SetAnimationSpeed(float speed)
		{
			foreach (var animator in _animators)
			{
				if (animator != null)
				{
					animator.speed = speed;
				}
			}
		}
	}
}
