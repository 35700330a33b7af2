using Sh.Animations;
using UnityEngine;

namespace Sh.Units
{
	/// <summary>
	/// A unit waiting at the gate to be accepted just stands there.
	/// </summary>
	public class NotAcceptedAi : UnitMovementAI
	{
		private void Start()
		{
			Init(GetComponent<Unit>());
			if (_unit != null)
				PlayAnimation(AnimationData.IDLE);
		}
	}
}
