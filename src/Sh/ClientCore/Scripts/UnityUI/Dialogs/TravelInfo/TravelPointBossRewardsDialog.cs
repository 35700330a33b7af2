/*
 * Dialog that lists a boss's rewards. Init loads the chest icon and reveals it only when loading
 * calls back, then creates one description slot per reward and parents each to the container in
 * list order.
 */
using System.Collections.Generic;
using Sh.ClientCore.Scripts.Rewards;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.TravelInfo
{
	public class TravelPointBossRewardsDialog : BaseDialog
	{
		[SerializeField] private RectTransform _rewardsContainer;
		[SerializeField] private Image _chestIcon;

		public void Init(IList<RewardInfoFromDescription> bossRewardList)
		{
			RawIconLoader.GetOrCreate(_chestIcon.gameObject).Load(_chestIcon, () =>
			{
				_chestIcon.gameObject.SetActive(true);
			}, "chestGrade4");
			foreach (var bossReward in bossRewardList)
			{
				var rewardSlot = RewardDescriptionSlotGenerator.Create(bossReward);
				rewardSlot.transform.SetParent(_rewardsContainer, false);
			}
		}
	}
}
