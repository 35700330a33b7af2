/*
 * Destroys its own GameObject on the first Update after the Init target is gone, or at once if
 * Init was never called.
 */
using UnityEngine;

namespace Sh.Lottery
{
	public class DestroyOnTargetDestroyed : MonoBehaviour {

		GameObject _target;

		public void Init(GameObject target)
		{
			_target = target;
		}

		public void Update()
		{
			if(_target == null)
			{
				Destroy(gameObject);
			}
		}
	}
}
