/*
 * Tooltip listing resources: for each value it instantiates the reward prefab, sets its type and
 * amount, and parents it to the layout with its local layout kept. Children already there are not
 * removed first.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.UnityUI
{
	public class FriendsGiftsTooltip : BaseTooltip
	{
		[SerializeField] private Transform _resourcesLayoutTransform;
		[SerializeField] private GameObject _resourceRewardPrefab;

		public void Init(Sh.Settings.Resources resources)
		{
			foreach (var resValue in resources.ValuesList)
			{
				GameObject rewardsView = Instantiate(_resourceRewardPrefab);
				var resourceReward = rewardsView.GetComponent<ResourceReward>();
				resourceReward.Init(resValue.Type, resValue.Value);
				resourceReward.transform.SetParent(_resourcesLayoutTransform, false);
			}
		}
	}
}
