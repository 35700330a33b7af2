/*
 * Stops the parent unit's movement for the length of the skeleton animation "deb" plus 0.2
 * seconds, then restarts movement and removes this component.
 */
using System.Collections;
using UnityEngine;

namespace Sh.Units
{
	public class DubFunAnimationComponent : MonoBehaviour
	{
		private Unit _unit;

		protected void Awake()
		{
			_unit = GetComponentInParent<Unit>();
			_unit.GetMovement().StopMoving();

			var duration = _unit.SkeletonAnimation.GetAnimationDuration("deb");
			StartCoroutine(DelayDestroy(duration));
		}

        private IEnumerator DelayDestroy(float delay)
        {
            yield return new WaitForSeconds(delay + 0.2f);
            _unit.GetMovement().Move();
            Destroy(this);
        }
    }
}
