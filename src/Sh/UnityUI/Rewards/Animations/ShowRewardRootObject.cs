/*
 * Exposes the serialized container under which reward animations place their slots.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Rewards.Animations
{
	public class ShowRewardRootObject : MonoBehaviour
	{
		[SerializeField]
		private Transform _rewardsContainer;

		public Transform RewardsContainer => _rewardsContainer;
	}
}
